/*
 * Exercises the client's TCP connection layer through the Lua export table against a local test
 * server: connecting, failing to connect, shutting down, sending and receiving RPC frames, and
 * dropping bad input. Each test first calls Start, which resets the connection manager's static
 * instance and boots the game with a Lua patch whose connection callbacks record notes; Calls
 * reads those notes back joined by commas. Sending tests register RPC names with a type string and
 * compare the raw bytes the server receives. Receiving tests push bytes from the server and run a
 * few engine frames so the client can read and dispatch them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Servers;
using UnityEngine;
using Xunit;

public class NetworkTests
{
    /// <summary>
    /// Lua patch run at start: each connection callback records one note, with a failure's code as
    /// a second word, so Calls shows connects, failures and disconnects in order. StartGame comes
    /// after the tables it may use are defined.
    /// </summary>
    const string Prelude = GameRun.Note + @"
        Gac2GasConnection = {}
        function Gac2GasConnection:OnConnected() note('connected') end
        function Gac2GasConnection:OnConnectFailed(code) note('failed', code) end
        function Gac2GasConnection:OnDisConnected() note('disconnected') end
        ModuleManager = {}
        function ModuleManager:Update() end
        Export = CS.Lua.GacExport
        CS.GameEntry.Lua:StartGame()";

    /// <summary>The start, with the connection manager of a new process; connected when a server is given.</summary>
    static void Start(GameServer server = null)
    {
        // Clears the static instance by reflection; without this, a manager and its state from an
        // earlier test would carry over into this one.
        typeof(Network.CGac2GasConnMgr).GetField("connMgrInstance_", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        string data = GameRun.NewFolder();
        GameRun.WritePatch(data, new Dictionary<string, string> { { "patch/patch_main", Prelude } });
        GameRun.Start(data);
        if (server != null)
        {
            // Connnet returns true only when the connection is made; the server's port is spliced
            // into the Lua source as a number.
            Assert.True(Lua<bool>("return Export.Connnet('127.0.0.1', " + server.Port + ")"));
        }
    }

    static T Lua<T>(string code)
    {
        object[] results = GameRun.Env.DoString(code);
        // DoString gives every value the chunk returns, and a chunk that returns nothing yields
        // default(T). The cast unboxes, so T must match the boxed type of the first result.
        return results == null || results.Length == 0 ? default(T) : (T)results[0];
    }

    static string Calls()
    {
        return Lua<string>("return table.concat(calls, ',')");
    }

    static void Frames()
    {
        // Three frames, each after a 20 ms pause, give bytes in flight on the socket time to
        // arrive before a frame handles them; one call lasts at least 60 ms.
        for (int i = 0; i < 3; i++)
        {
            Thread.Sleep(20);
            EngineLoop.Frame();
        }
    }

    static byte[] Payload(Action<BinaryWriter> write)
    {
        // BinaryWriter writes little-endian with no padding, so the bytes follow the write calls
        // exactly.
        MemoryStream stream = new MemoryStream();
        write(new BinaryWriter(stream));
        return stream.ToArray();
    }

    /// <summary>The body of message id 0: a one-byte length, then the payload.</summary>
    static byte[] Small(byte[] payload)
    {
        // Example: the payload [7, 0] becomes [2, 7, 0]. The byte cast keeps only the low eight
        // bits of the length, so the payloads given here are all under 256 bytes.
        return [(byte)payload.Length, .. payload];
    }

    /// <summary>
    /// The payload of RPC 1 called with the types 'bcChHiIdsS': the RPC id as a ushort, then bool,
    /// char, byte, short, ushort, int, uint and double. Type 's' is a one-byte length with UTF-8
    /// bytes ('hé' is 3 bytes), and 'S' is a ushort length with its bytes. Total:
    /// 2+1+1+1+2+2+4+4+8+(1+3)+(2+4) = 35 bytes.
    /// </summary>
    static readonly byte[] All = Payload(w =>
    {
        w.Write((ushort)1);
        w.Write(true);
        w.Write('A');
        w.Write((byte)200);
        w.Write((short)-2);
        w.Write((ushort)60000);
        w.Write(-5);
        w.Write(4000000000u);
        w.Write(1.5);
        w.Write((byte)3);
        w.Write("hé"u8);
        w.Write((ushort)4);
        w.Write("long"u8);
    });

    [Fact]
    public void ConnnetCallsOnConnectedAndShutDownOnDisConnected()
    {
        using GameServer server = new GameServer();
        Start(server);
        // Frames run before the check so the connect result has been handled.
        Frames();
        Assert.Equal("connected", Calls());

        // ShutDown reports the disconnect within the call: no frame runs before the second check.
        Lua<object>("Export.ShutDown()");
        Assert.Equal("connected,disconnected", Calls());
    }

    [Fact]
    public void ConnnetToAPortWhereNothingListensCallsOnConnectFailed()
    {
        // Port 0 lets the system pick a free port; stopping the listener leaves that port with
        // nothing listening.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        // Started without a server, so no connection exists before the attempt below.
        Start();

        // The failure is reported within the call, with no frames run: Connnet returns false and
        // the note holds a positive error code.
        Assert.False(Lua<bool>("return Export.Connnet('127.0.0.1', " + port + ")"));
        Assert.Matches("^failed [1-9][0-9]*$", Calls());
    }

    [Fact]
    public void SendTableCallsReachTheServerPackedByTheirTypes()
    {
        using GameServer server = new GameServer();
        Start(server);
        // RPC ids follow registration order: Hello 0, All 1, Long 2. Each call's first argument is
        // the connect id, and the rest are packed by the type string.
        Lua<object>(@"
            Export.SetSendRpcTable('T')
            Export.AddSendRpcLuaFunc('Hello', '')
            Export.AddSendRpcLuaFunc('All', 'bcChHiIdsS')
            Export.AddSendRpcLuaFunc('Long', 'SS')
            T.Hello(0)
            T.All(0, true, 65, 200, -2, 60000, -5, 4000000000, 1.5, 'hé', 'long')
            T.Long(0, string.rep('a', 300), '')
            T.Long(0, string.rep('a', 40000), string.rep('b', 40000))");

        // Each frame starts with a message id and its complement (0 with 0xFF). Id 0 carries a
        // one-byte length: Hello's body is just RPC id 0 as a ushort, so the frame is length 2,
        // then 0, 0.
        Assert.Equal([0, 0xFF, 2, 0, 0], server.Receive());
        // All's 35-byte payload fits one length byte, so it also goes as id 0.
        Assert.Equal([0, 0xFF, .. Small(All)], server.Receive());
        byte[] middle = server.Receive();
        // 300 characters push the body past one byte, so id 1 (check 0xFE) with a little-endian
        // ushort length is used: 2 + (2 + 300) + (2 + 0) = 306 = 50 + 1×256. RPC id 2 follows.
        Assert.Equal([1, 0xFE, 50, 1, 2, 0], middle[..6]);
        byte[] big = server.Receive();
        // 2 + 2×(2 + 40000) = 80006 bytes exceeds a ushort, so id 2 (check 0xFD) carries a
        // four-byte length: 0x00013886, written as 0x86, 0x38, 1, 0.
        Assert.Equal([2, 0xFD, 0x86, 0x38, 1, 0, 2, 0], big[..8]);
    }

    [Fact]
    public void ANilOrMistypedArgumentSendsNothingAndLogsWhich()
    {
        using GameServer server = new GameServer();
        Start(server);
        Lua<object>(@"
            Export.SetSendRpcTable('T')
            Export.AddSendRpcLuaFunc('Two', 'ii')
            T.Two(0, nil, 1)
            T.Two(0, 1, 'x')
            T.Two(0, 3, 4)");

        // Only the third call is sent: RPC 0 with two ints, 2 + 4 + 4 = 10 bytes. The indexes in
        // the log count the Lua arguments from 1, with the connect id as index 1.
        Assert.Equal([0, 0xFF, 10, 0, 0, 3, 0, 0, 0, 4, 0, 0, 0], server.Receive());
        Assert.True(GameRun.Logged("T.Two faild! index 2 param is nil."));
        Assert.True(GameRun.Logged("T.Two index 3 param is not number."));
    }

    [Fact]
    public void ASendCallReadsItsArgumentsFromTheFirst()
    {
        using GameServer server = new GameServer();
        Start(server);
        Lua<object>(@"
            Export.SetSendRpcTable('T')
            Export.AddSendRpcLuaFunc('Two', 'bi')
            T:Two(0, false, 1)
            T.Two(0, false, 3, 4)");

        // The colon call passes T itself as the connect id, so nothing is sent. The second call's
        // extra argument is ignored: RPC 0, then bool false as 0, then int 3, giving 2 + 1 + 4 = 7
        // bytes.
        Assert.Equal([0, 0xFF, 7, 0, 0, 0, 3, 0, 0, 0], server.Receive());
        Assert.True(GameRun.Logged("T.Two faild! Connect ID is not number."));
    }

    [Fact]
    public void AFullSendBufferKeepsTheConnection()
    {
        using GameServer server = new GameServer();
        Start(server);
        // 300 messages of about 65000 bytes each, roughly 19.5 MB, are queued while the server
        // reads nothing. No disconnect may be reported afterwards.
        Lua<object>(@"
            Export.SetSendRpcTable('T')
            Export.AddSendRpcLuaFunc('Long', 'S')
            local s = string.rep('a', 65000)
            for i = 1, 300 do T.Long(0, s) end");

        Assert.Equal("connected", Calls());
    }

    [Fact]
    public void ReceivedFramesCallTheRecvTableOnceWhole()
    {
        using GameServer server = new GameServer();
        Start(server);
        Lua<object>(@"
            Export.SetRecvRpcTable('R')
            function R.Hello(...) note('Hello', ...) end
            function R.All(...) note('All', ...) end
            Export.AddRecvRpcLuaFunc('Hello', '')
            Export.AddRecvRpcLuaFunc('All', 'bcChHiIdsS')");

        // Split after 9 bytes, the 3-byte header arrives with only part of the body, and the
        // callback must not run until the rest comes. Lua receives numbers as floats, shown as
        // 65.0 and so on, and the connect id 0 comes first.
        byte[] frame = [0, 0xFF, .. Small(All)];
        server.Send(frame[..9]);
        Frames();
        server.Send(frame[9..]);
        Frames();

        Assert.Equal("connected,All 0.0 true 65.0 200.0 -2.0 60000.0 -5.0 4000000000.0 1.5 hé long", Calls());
    }

    [Fact]
    public void AnUnknownRpcIsSkippedAndABadHeaderDropsTheConnection()
    {
        using GameServer server = new GameServer();
        Start(server);
        Lua<object>(@"
            Export.SetRecvRpcTable('R')
            function R.Hello(...) note('Hello', ...) end
            Export.AddRecvRpcLuaFunc('Hello', '')");

        // RPC 7 is unknown because only one RPC is registered, so it is logged and skipped. The
        // Hello after it in the stream is still dispatched.
        server.Send(0, Small([7, 0]));
        server.Send(0, Small([0, 0]));
        Frames();
        Assert.True(GameRun.Logged("Rpc ID error! Connect: 0 RpcID: 7 / 1"));
        Assert.Equal("connected,Hello 0.0", Calls());

        // Message id 0 with check byte 0 instead of 0xFF fails the header check, and the
        // connection is dropped.
        server.Send([0, 0, 0, 0]);
        Frames();
        Assert.True(GameRun.Logged("msg_id Error! msg_id = 0 check_id = 0"));
        Assert.Equal("connected,Hello 0.0,disconnected", Calls());
    }

    [Fact]
    public void APingKeepsTheConnectionUntilTheServerCloses()
    {
        // This server is not in a using block because it is disposed midway to close the
        // connection.
        GameServer server = new GameServer();
        Start(server);

        // Sent in two parts, the ping is waited for.
        server.Send([3, 0xFC]);
        Frames();
        // The four-byte body completes the ping (id 3, check 0xFC). Only the server's close below
        // brings the disconnect.
        server.Send(BitConverter.GetBytes(1234u));
        Frames();
        Assert.Equal("connected", Calls());

        server.Dispose();
        Frames();
        Assert.Equal("connected,disconnected", Calls());
    }

    [Fact]
    public void AMessageLargerThanTheBufferDisconnects()
    {
        using GameServer server = new GameServer();
        Start(server);
        // Id 2 declares 300000 body bytes, more than the client's buffer takes. The send runs on a
        // task so the test can run frames while the write is still in progress.
        Task.Run(() => server.Send(2, [.. BitConverter.GetBytes(300000u), .. new byte[300000]]));
        // The buffer fills over as many reads as the socket hands it.
        for (int i = 0; i < 20 && Calls() == "connected"; i++)
        {
            Frames();
        }

        Assert.Equal("connected,disconnected", Calls());
    }

    [Fact]
    public void InitCSharpLuaRpcBindsTheGac2gasTable()
    {
        Start();
        Lua<object>(@"
            gac2gas = {}
            function gac2gas:EnterReadyRoom(...) note('EnterReadyRoom', ...) end
            function gac2gas:MapChange(...) note('MapChange', ...) end
            Export.InitCSharpLuaRpc()");

        // The gac2gas functions are colon-defined, so the bound calls pass self; the notes hold
        // only the arguments given here.
        Gac2GasRpc.Instance.lua_rpc.EnterReadyRoom(0);
        Gac2GasRpc.Instance.lua_rpc.MapChange(0, 1, 2, 3, "maps/a", "A");

        Assert.Equal("EnterReadyRoom 0,MapChange 0 1 2 3 maps/a A", Calls());
    }

    [Fact]
    public void DeviceAndPlatformReachLua()
    {
        Start();
        // The device ID passes through unchanged, and this run reports Android and not iOS.
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, Lua<string>("return Export.GetDeviceID()"));
        Assert.True(Lua<bool>("return Export.IsAndroid() and not Export.IsIOS()"));
    }
}
