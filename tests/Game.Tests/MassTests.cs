/*
 * Tests the Mass social module against a MassStandInServer listening on this machine. xUnit builds
 * one test class per test, so each test gets its own server. MassPeer connections play the other
 * accounts: they sign up, follow, chat, invite and read what the server pushes to them. MassRun
 * signs alice in through the real component, runs frames until a condition holds, and works the
 * panels by finding buttons and toggles by path. Dispose stops the module and waits for its work
 * thread, turns the static EnableMass flag off again, and closes the server.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Mass;
using Mass.Core;
using MessagePack;
using Servers;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MassTests : IDisposable
{
    readonly MassStandInServer server = new MassStandInServer();

    public void Dispose()
    {
        // MassRun.Stop waits for the work thread, so no client from this test outlives it.
        MassRun.Stop();
        // One test turns this static flag on, and resetting it keeps the next test starting with
        // Mass disabled.
        Mass.GlobalSetting.EnableMass = false;
        server.Dispose();
    }

    [Fact]
    public void StartSignsInAndFillsTheRelations()
    {
        using (MassPeer alice = new MassPeer(server.Port, "alice"))
        using (MassPeer bob = new MassPeer(server.Port, "bob"))
        using (MassPeer carol = new MassPeer(server.Port, "carol"))
        {
            // Waiting for both AddFollowReply answers makes sure the follows exist on the server
            // before alice signs in. She then has bob as her only fan and carol as her only
            // follow.
            bob.Call("AddFollow", "alice");
            alice.Call("AddFollow", "carol");
            bob.Receive("AddFollowReply");
            alice.Receive("AddFollowReply");
        }

        MassRun.Login(server.Port, "alice");

        // Fans arrive after sign-in, so the test waits for the count of 1 before reading the
        // profile and lists.
        MassRun.Until(() => MassRun.Manager.MassFriend().GetFansData().Count == 1);
        Assert.Equal("alice", MassRun.Manager.MassUser().GetMyProfile().name);
        Assert.Equal(1, MassRun.Manager.MassUser().GetMyProfile().fansCount);
        Assert.Equal("carol", MassRun.Manager.MassFriend().GetFollowData().Single().ID);
        Assert.Equal("bob", MassRun.Manager.MassFriend().GetFansData().Single().ID);
        Assert.Same(GameObject.Find("MassManager").GetComponent<Mass.Unity.MassComponent>(), GameEntry.Mass);
    }

    [Fact]
    public void StartWithATokenSignsInWithAuth()
    {
        server.AddToken("token-1", "dora");

        // With a token and no account, no debug account is set. The server maps token-1 to dora,
        // and that name must come back as the profile.
        MassRun.Login(server.Port, null, "token-1");

        Assert.Equal("dora", MassRun.Manager.MassUser().GetMyProfile().name);
    }

    [Fact]
    public void TheSandboxChosenBeforeTheComponentStartsStillSignsIn()
    {
        // The early action runs after StartUnity but before the first frame starts the component.
        // A sandbox choice made at that point must still allow the sign-in.
        MassRun.Login(server.Port, "alice", early: Mass.Interface.MassAPI.SetSandboxEnv);

        Assert.Equal("alice", MassRun.Manager.MassUser().GetMyProfile().name);
    }

    [Fact]
    public void AClosedOrResetConnectionIsSeenAndLaterCallsWait()
    {
        // A raw listener on port 0 gets a free port. It replaces the server so the test controls
        // how the connection ends.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        foreach (bool reset in new[] { false, true })
        {
            MassRun.Login(((IPEndPoint)listener.LocalEndpoint).Port, "alice", wait: false);
            using (Socket socket = listener.AcceptSocket())
            using (NetworkStream stream = new NetworkStream(socket))
            {
                // One framed message is read first: a 4-byte length, then that many body bytes.
                // This way the client has sent its first request before the socket closes.
                byte[] head = new byte[4];
                stream.ReadExactly(head);
                stream.ReadExactly(new byte[BitConverter.ToUInt32(head, 0)]);
                // With linger on and a zero timeout, the close sends a reset and gives
                // "Disconnected:ConnectionReset". Without it, a normal close gives "Disconnected".
                socket.LingerState = new LingerOption(reset, 0);
            }
            // Login clears the captured log, so the second pass cannot match the line from the
            // first one.
            MassRun.Until(() => GameRun.Logged(reset ? "Disconnected:ConnectionReset" : "Disconnected"));
            MassRun.Manager.RpcServerAddFollow("bob");
            System.Threading.Thread.Sleep(100);
            // After the disconnect, the follow request must wait in the client's pending queue as
            // its one entry instead of being sent.
            Assert.Single((System.Collections.IList)MassRun.Field("pending_msg_", MassRun.Field("client_", MassRun.Manager)));
        }
        listener.Stop();
    }

    [Fact]
    public void RpcMessagesWrittenByTheFormatterReadBackInsideAnArray()
    {
        new MassRpcClient();
        MassRpcMessage hello = new MassRpcMessage { MethodName = "Hello", MethodParameters = new object[] { "a", 1 } };
        MassRpcMessage bye = new MassRpcMessage { MethodName = "Bye", MethodParameters = "b" };

        // An array of two messages goes through a full serialize and deserialize. Parameters given
        // as an array and as a single string both come back, with "b" still a string.
        MassRpcMessage[] back = MessagePackSerializer.Deserialize<MassRpcMessage[]>(MessagePackSerializer.Serialize(new[] { hello, bye }));

        Assert.Equal(new[] { "Hello", "Bye" }, back.Select(message => message.MethodName));
        Assert.Equal("b", back[1].MethodParameters);
    }

    [Fact]
    public void ARefusedConnectIsLoggedOnceAndTheClientStaysUsable()
    {
        int port = server.Port;
        // The port is freed before sign-in, so the connect is refused.
        server.Dispose();

        MassRun.Login(port, "alice", wait: false);
        MassRun.Until(() => GameRun.Logged("OnConnected, success:False"));
        // Twenty more frames give any repeated failure report time to show, so the single
        // OnConnected line below means the failure was logged once.
        for (int i = 0; i < 20; i++)
        {
            System.Threading.Thread.Sleep(5);
            EngineLoop.Frame();
        }

        lock (GameRun.Log)
        {
            Assert.Single(GameRun.Log, line => line.Contains("OnConnected"));
        }
        // The sign-in request stays queued as the single pending entry, and the UI still opens
        // afterwards.
        Assert.Single((System.Collections.IList)MassRun.Field("pending_msg_", MassRun.Field("client_", MassRun.Manager)));
        MassRun.Manager.OpenUI(Mass.Interface.MassPanelType.MassPanelTypeMain);
        Assert.NotNull(MassRun.Panel("MainPanel"));
    }

    [Fact]
    public void FollowingFromTheMessagePanelChangesTheListsAndRows()
    {
        new MassPeer(server.Port, "alice").Dispose();
        MassRun.Login(server.Port, "alice");
        Transform friends = MassRun.OpenMain().Find("bg/middle/friendlist_group");
        Transform list = friends.Find("list_Scroll View");

        using (MassPeer bob = new MassPeer(server.Port, "bob"))
        {
            bob.Call("AddFollow", "alice");
            // The fans tab must show bob once his follow of alice arrives from the server.
            friends.Find("togglegroup/toggle_fans").GetComponent<Toggle>().isOn = true;
            MassRun.Until(() => MassRun.Texts(MassRun.Rows(list)).SequenceEqual(new[] { "bob" }));

            MassRun.Rows(list)[0].GetComponent<Toggle>().isOn = true;
            Transform message = MassRun.Panel("MessagePanel");
            Assert.Equal("bob", message.Find("top/name").GetComponent<Text>().text);
            // Here bob is a fan but not yet a friend, and this button follows him back. That makes
            // CheckFanIsFriend true and puts him on the following tab.
            MassRun.Click(message, "top/btn_operate");

            MassRun.Until(() => MassRun.Manager.MassFriend().CheckFanIsFriend("bob"));
            friends.Find("togglegroup/toggle_following").GetComponent<Toggle>().isOn = true;
            MassRun.Until(() => MassRun.Texts(MassRun.Rows(list)).SequenceEqual(new[] { "bob" }));
        }
    }

    [Fact]
    public void SearchListsTheMatchingAccountsToFollow()
    {
        new MassPeer(server.Port, "bob").Dispose();
        new MassPeer(server.Port, "bobby").Dispose();
        new MassPeer(server.Port, "carol").Dispose();
        MassRun.Login(server.Port, "alice");
        Transform main = MassRun.OpenMain();
        Transform search = main.Find("bg/middle/search_group");

        main.Find("bg/bottom/toggle_discover").GetComponent<Toggle>().isOn = true;
        EngineLoop.Frame();
        search.Find("title/InputField").GetComponent<InputField>().text = "bob";
        MassRun.Click(search, "title/btn_search");

        Transform list = search.Find("list_Scroll View");
        // A search for "bob" must list bob and bobby, in that order, and leave carol out. Every
        // row shows its follow button.
        MassRun.Until(() => MassRun.Texts(MassRun.Rows(list)).SequenceEqual(new[] { "bob", "bobby" }));
        Assert.All(MassRun.Rows(list), row => Assert.True(row.Find("btn_follow").gameObject.activeSelf));
        // Row index 1 is bobby, so the follow must land on bobby.
        MassRun.Click(MassRun.Rows(list)[1], "btn_follow");
        MassRun.Until(() => MassRun.Manager.MassFriend().CheckFollow("bobby"));
    }

    [Fact]
    public void ChatGoesBothWaysThroughTheServer()
    {
        using (MassPeer bob = new MassPeer(server.Port, "bob"))
        {
            new MassPeer(server.Port, "alice").Dispose();
            bob.Call("AddFollow", "alice");
            bob.Receive("AddFollowReply");
            MassRun.Login(server.Port, "alice");
            MassRun.Until(() => MassRun.Manager.MassFriend().GetFansData().Count == 1);

            MassUIManager.Instance.OpenPanel("MessagePanel", "bob");
            Transform message = MassRun.Panel("MessagePanel");
            message.Find("btm/InputField").GetComponent<InputField>().text = "hello bob";
            MassRun.Click(message, "btm/btn_send");
            object[] chat = (object[])bob.Receive("ChatMessage");
            // MessagePack can return small integers as narrower integral types. Converting
            // non-strings to int lets the 0 compare equal.
            Assert.Equal(new object[] { "alice", "alice", 0, "hello bob" }, chat.Take(4).Select(v => v is string ? v : Convert.ToInt32(v)));

            bob.Call("SendChat", "alice", "hello alice");
            Transform talk = message.Find("mid/talk_scrollview");
            MassRun.Until(() => MassRun.Texts(MassRun.Rows(talk, "chatpopo_1"), "Text").SequenceEqual(new[] { "hello alice" }));
            // Incoming text is shown in chatpopo_1 clones and alice's own text in chatpopo_my
            // clones. The conversation keeps both messages in the order they were sent.
            Assert.Equal(new[] { "hello bob" }, MassRun.Texts(MassRun.Rows(talk, "chatpopo_my"), "Text"));
            Assert.Equal(new[] { "hello bob", "hello alice" }, MassRun.Manager.MassChat().GetConversation("bob").GetMessageList().Select(m => m.content));

            MassUIManager.Instance.OpenPanel("MessagePanel", "bob");
            EngineLoop.Frame();
            // Opening the panel a second time for the same partner must still show two items, not
            // duplicates.
            Assert.Equal(2, UnityEngine.Object.FindObjectsOfType<Mass.Unity.UI.MessageScrollViewItem>().Length);
            message.GetComponent<Mass.Unity.UI.MessagePanel>().Close();
            bob.Call("SendChat", "alice", "bye alice");
            // A message that arrives after the panel has closed must still reach the conversation,
            // taking it to 3, without any exception being logged.
            MassRun.Until(() => MassRun.Manager.MassChat().GetConversation("bob").GetMessageList().Count == 3);
            Assert.False(GameRun.Logged("Exception"));
        }
    }

    /// <summary>Alice and bob follow each other; bob stays signed in.</summary>
    MassPeer Friends()
    {
        // Bob stays connected so he can receive the invite or request that alice's button sends.
        MassPeer bob = new MassPeer(server.Port, "bob");
        using (MassPeer alice = new MassPeer(server.Port, "alice"))
        {
            // Alice's side is done and disposed before bob follows back, so each follow is
            // confirmed by its own reply.
            alice.Call("AddFollow", "bob");
            alice.Receive("AddFollowReply");
        }
        bob.Call("AddFollow", "alice");
        bob.Receive("AddFollowReply");
        return bob;
    }

    [Fact]
    public void AnAcceptedInviteFillsTheTeamList()
    {
        using (MassPeer bob = Friends())
        {
            MassRun.Login(server.Port, "alice");
            MassRun.Until(() => MassRun.Manager.MassFriend().CheckFanIsFriend("bob"));
            MassRun.OpenMain();

            MassUIManager.Instance.OpenPanel("MessagePanel", "bob");
            // Alice and bob are already friends, and bob has no team, so this button sends bob a
            // team invite carrying inviterId alice.
            MassRun.Click(MassRun.Panel("MessagePanel"), "top/btn_operate");
            System.Collections.IDictionary invite = (System.Collections.IDictionary)bob.Receive("SendTeamInviteData");
            Assert.Equal("alice", invite["inviterId"]);
            // Bob accepts with 1 on the invite's team id. The team tab then lists alice and bob.
            bob.Call("InviteJoinTeamReply", "alice", invite["teamId"], 1);

            Transform main = MassRun.Panel("MainPanel");
            main.Find("bg/bottom/toggle_team").GetComponent<Toggle>().isOn = true;
            MassRun.Until(() => MassRun.Texts(MassRun.Rows(main.Find("bg/middle/team_group/list_Scroll View"))).SequenceEqual(new[] { "alice", "bob" }));
        }
    }

    [Fact]
    public void AJoinRequestReachesTheFriendWithATeam()
    {
        using (MassPeer bob = Friends())
        {
            // Bob forms a team by inviting carol, and UpdateTeamData confirms it. With bob in a
            // team, the same button sends alice's join request instead of an invite.
            bob.Call("InviteJoinTeam", "carol");
            bob.Receive("UpdateTeamData");
            MassRun.Login(server.Port, "alice");
            MassRun.Until(() => MassRun.Manager.MassFriend().CheckFanIsFriend("bob"));

            MassUIManager.Instance.OpenPanel("MessagePanel", "bob");
            MassRun.Click(MassRun.Panel("MessagePanel"), "top/btn_operate");

            Assert.Equal("alice", ((System.Collections.IDictionary)bob.Receive("SendTeamRequestData"))["requesterId"]);
        }
    }

    [Fact]
    public void ANewPhotoIsSentAndShownInTheHeader()
    {
        using (MassPeer bob = new MassPeer(server.Port, "bob"))
        {
            new MassPeer(server.Port, "alice").Dispose();
            bob.Call("AddFollow", "alice");
            MassRun.Login(server.Port, "alice");
            Transform main = MassRun.OpenMain();

            MassRun.Click(main, "bg/upper/head_bg/head");
            EngineLoop.Frame();
            EngineLoop.Frame();
            Transform personal = MassRun.Panel("PersonalPanel");
            MassRun.Click(personal, "info/btn_setting");
            EngineLoop.Frame();
            MassRun.Click(personal, "setting/btn_photo");
            EngineLoop.Frame();
            Transform photos = personal.Find("setting_profile_photo/Scroll View/Viewport/Content");
            // The photo picker offers ten choices. Child index 2, the third one, is expected as
            // img_touxiang3.
            Assert.Equal(10, photos.childCount);
            photos.GetChild(2).GetComponent<Toggle>().isOn = true;
            MassRun.Click(personal, "setting_profile_photo/btn_ok");

            // Confirming must change the header image at once, before any frame runs.
            Assert.Equal("img_touxiang3", main.Find("bg/upper/head_bg/head").GetComponent<Image>().sprite.texture.name);
            // Bob reads UpdateRelationData pushes until one carries the new icon. If none comes,
            // the peer's 5000 ms receive timeout makes Receive throw, which ends the loop.
            while ((string)((System.Collections.IDictionary)((object[])((object[])bob.Receive("UpdateRelationData"))[0])[0])["icon"] != "img_touxiang3")
            {
            }
        }
    }

    [Fact]
    public void TheOpenButtonOpensThePanelsOnlyWhenMassIsEnabled()
    {
        MassRun.Login(server.Port, "alice");
        GameObject open = new GameObject("OpenMass", typeof(Mass.OpenMassUI));
        EngineLoop.Frame();
        // While EnableMass is false, a click only hides the open button and opens no panel.
        open.GetComponent<Button>().onClick.Invoke();
        Assert.False(open.activeSelf);
        Assert.Null(MassRun.Panel("MainPanel"));

        Mass.GlobalSetting.EnableMass = true;
        open = new GameObject("OpenMass", typeof(Mass.OpenMassUI));
        EngineLoop.Frame();
        open.GetComponent<Button>().onClick.Invoke();
        // With Mass enabled, the click shows BlankPanel at once, and MainPanel appears after one
        // frame with the friend list group shown.
        Assert.NotNull(MassRun.Panel("BlankPanel"));
        EngineLoop.Frame();
        Transform main = MassRun.Panel("MainPanel");
        Assert.True(main.Find("bg/middle/friendlist_group").gameObject.activeSelf);
        main.Find("bg/bottom/toggle_team").GetComponent<Toggle>().isOn = true;
        EngineLoop.Frame();
        // Selecting the team tab must leave only the team group active and clear the friend-list
        // checkmark.
        Assert.Equal(new[] { false, true, false }, new[] { "friendlist", "team", "search" }.Select(f => main.Find("bg/middle/" + f + "_group").gameObject.activeSelf));
        Assert.False(main.Find("bg/bottom/toggle_friendlist/Background/Checkmark").gameObject.activeSelf);
        main.Find("bg/bottom/toggle_discover").GetComponent<Toggle>().isOn = true;
        // The discover tab shows the search group without waiting for a frame.
        Assert.True(main.Find("bg/middle/search_group").gameObject.activeSelf);

        MassRun.Click(main, "bg/upper/head_bg/head");
        EngineLoop.Frame();
        MassRun.Click(MassRun.Panel("PersonalPanel"), "btn_close");
        Assert.Null(MassRun.Panel("PersonalPanel"));
        // Closing the main panel must also remove BlankPanel and clear the team's
        // ReplyActionTeamData.
        MassRun.Click(main, "btn_close");
        Assert.Null(MassRun.Panel("MainPanel"));
        Assert.Null(MassRun.Panel("BlankPanel"));
        Assert.Null(MassRun.Field("ReplyActionTeamData", MassRun.Manager.MassTeam()));

        open.GetComponent<Button>().onClick.Invoke();
        EngineLoop.Frame();
        // A click on the blank backdrop must close both panels as well.
        MassRun.Panel("BlankPanel").GetComponent<Button>().onClick.Invoke();
        Assert.Null(MassRun.Panel("MainPanel"));
        Assert.Null(MassRun.Panel("BlankPanel"));
    }

    [Fact]
    public void AnInvitePopUpReusedAfterAResetCountsDownAgainAndIgnoreFreesIt()
    {
        GameObject popup = new GameObject("InviteMessagePanel", typeof(Animator));
        popup.transform.SetParent(new GameObject("MessageHintPanel", typeof(MessageHintPanel)).transform);
        (string, Type)[] parts =
        {
            ("bg", typeof(RectTransform)), ("bg/progress", typeof(RectTransform)), ("bg/progress/progressfilled", typeof(Image)),
            ("bg/text", typeof(Text)), ("bg/text/gameico", typeof(Image)), ("bg/btn_yes", typeof(Button)), ("bg/btn_no", typeof(Button)),
        };
        // Each path's last segment becomes a new object under the object at the path's prefix. The
        // list has parents before children, so Find always succeeds.
        foreach ((string path, Type type) in parts)
        {
            int slash = path.LastIndexOf('/');
            new GameObject(path.Substring(slash + 1), type).transform.SetParent(slash < 0 ? popup.transform : popup.transform.Find(path.Substring(0, slash)));
        }
        InviteMessagePanel panel = popup.AddComponent<InviteMessagePanel>();

        // The panel is reset and given data before the frames run, as happens when a used popup is
        // shown again.
        panel.ResetPanel(false);
        panel.SetMsgData(new ChatMessageData());
        for (int i = 0; i < 60; i++)
        {
            EngineLoop.Frame();
        }

        // After 60 frames the progress fill must have counted down into the 0.1 to 0.3 range.
        Assert.InRange(panel.ProgressImage.fillAmount, 0.1f, 0.3f);
        MassRun.Click(popup.transform, "bg/btn_no");
        // Ignoring through btn_no must drop the message data.
        Assert.Null(panel.MsgData);
    }

    [Fact]
    public void EveryLanguageOfTheTeamMessagesTakesThePlayerName()
    {
        foreach (string key in new[] { "%s同意了您的入队申请", "请求加入%s队伍", "您邀请了%s加入队伍" })
        {
            Mass.StaticData.Lang.LangItem item = Mass.StaticData.Lang.Lang.Data[key];
            // Every language field of each of the three team messages must keep the %s slot that
            // the player name fills.
            Assert.All(typeof(Mass.StaticData.Lang.LangItem).GetFields(), field => Assert.Contains("%s", (string)field.GetValue(item)));
        }
    }

    [Fact]
    public void AQuitEndsTheWorkThread()
    {
        MassRun.Login(server.Port, "alice");
        System.Threading.Thread thread = MassRun.WorkThread;

        Application.Quit();
        // After the quit, the work thread must end within five seconds of these frames.
        EngineLoop.Run(10);

        Assert.True(thread.Join(5000));
    }
}
