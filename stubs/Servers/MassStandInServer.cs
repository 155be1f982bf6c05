// Stand-in for the Mass social server: TCP on 127.0.0.1, each message a 4-byte length (host byte
// order) and a MessagePack body [method, args]. It keeps accounts, follows, teams and chats in
// memory and answers each request of the Mass client with the messages the client handles.
// An account's id is its login name. A team reply of 1 accepts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MessagePack;

namespace Servers
{
    public sealed class MassStandInServer : IDisposable
    {
        private sealed class Account
        {
            public string Id;
            public string Name;
            public string Icon = "";
            public string Nation = "";
            public string Intro = "";
            public string Gender = "Secret";
            public string TeamId = "";
            public string GameId = "";
            public Dictionary<string, bool> Config = new Dictionary<string, bool>();
            public HashSet<string> Follows = new HashSet<string>();
            public List<object[]> Inbox = new List<object[]>();
            public Socket Connection;
        }

        private readonly TcpListener listener_ = new TcpListener(IPAddress.Loopback, 0);
        private readonly object lock_ = new object();
        private readonly Dictionary<string, Account> accounts_ = new Dictionary<string, Account>();
        private readonly Dictionary<string, string> tokens_ = new Dictionary<string, string>();
        private readonly Dictionary<string, List<Account>> teams_ = new Dictionary<string, List<Account>>();
        private readonly List<Socket> sockets_ = new List<Socket>();
        private int team_count_;

        public MassStandInServer()
        {
            listener_.Start();
            Port = ((IPEndPoint)listener_.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port { get; private set; }

        /// <summary>A login token that Auth accepts for the account.</summary>
        public void AddToken(string token, string account)
        {
            lock (lock_)
            {
                tokens_[token] = account;
            }
        }

        public void Dispose()
        {
            listener_.Stop();
            lock (lock_)
            {
                sockets_.ForEach(socket => socket.Close());
            }
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    Socket socket = listener_.AcceptSocket();
                    lock (lock_)
                    {
                        sockets_.Add(socket);
                    }
                    new Thread(() => Serve(socket)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
        }

        private void Serve(Socket socket)
        {
            Account me = null;
            try
            {
                byte[] head = new byte[4];
                while (Read(socket, head))
                {
                    byte[] body = new byte[BitConverter.ToUInt32(head, 0)];
                    if (!Read(socket, body))
                    {
                        break;
                    }
                    object[] message = (object[])MessagePackSerializer.Deserialize<object>(body);
                    lock (lock_)
                    {
                        me = Handle(socket, me, (string)message[0], (object[])message[1]);
                    }
                }
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
            }
            lock (lock_)
            {
                if (me != null && me.Connection == socket)
                {
                    me.Connection = null;
                    me.GameId = "";
                    StatusChanged(me);
                }
            }
        }

        private static bool Read(Socket socket, byte[] buffer)
        {
            for (int read = 0; read < buffer.Length;)
            {
                int n = socket.Receive(buffer, read, buffer.Length - read, SocketFlags.None);
                if (n == 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }

        /// <summary>Handles one request and returns the account signed in on the connection.</summary>
        private Account Handle(Socket socket, Account me, string method, object[] args)
        {
            if (method == "FakeAuth" || method == "Auth")
            {
                string name = (string)args[0];
                if (method == "Auth" && !tokens_.TryGetValue(name, out name))
                {
                    Send(socket, "AuthReply", new object[] { "", 1, null });
                    return me;
                }
                return SignIn(socket, name, (string)args[1]);
            }
            if (me == null)
            {
                return null;
            }
            Account target = args.Length > 0 && args[0] is string id ? Find(id) : null;
            switch (method)
            {
                case "RequestRelation":
                    SendRelations(me);
                    break;
                case "FriendSearchByName":
                    List<object> results = accounts_.Values.Where(a => a != me && a.Name.IndexOf((string)args[0], StringComparison.OrdinalIgnoreCase) >= 0)
                        .Select(a => (object)new Dictionary<string, object> { { "id", a.Id }, { "name", a.Name }, { "icon", a.Icon }, { "national_area", a.Nation } }).ToList();
                    Send(me, "FriendSearchReply", new object[] { results.Count, results });
                    break;
                case "AddFollow":
                    Send(me, "AddFollowReply", new object[] { target == null || target == me ? 1 : 0 });
                    if (target != null && target != me && me.Follows.Add(target.Id))
                    {
                        SendRelations(me);
                        SendRelations(target);
                    }
                    break;
                case "SendChat":
                    Chat(me, target, 0, (string)args[1]);
                    break;
                case "InviteJoinTeam":
                    if (me.TeamId == "")
                    {
                        Join(me, "team" + ++team_count_);
                    }
                    Send(target, "SendTeamInviteData", new Dictionary<string, object> { { "gameId", me.GameId }, { "teamId", me.TeamId }, { "inviterId", me.Id }, { "inviteTime", Now() } });
                    Chat(me, target, 1, me.TeamId);
                    break;
                case "RequestJoinTeam":
                    if (target != null)
                    {
                        Send(target, "SendTeamRequestData", new Dictionary<string, object> { { "teamId", target.TeamId }, { "requesterId", me.Id }, { "requestTime", Now() } });
                        Chat(me, target, 2, target.TeamId);
                    }
                    break;
                case "InviteJoinTeamReply":
                case "RequestJoinTeamReply":
                    string team_id = (string)args[1];
                    Account joiner = method == "InviteJoinTeamReply" ? me : target;
                    if (Convert.ToInt32(args[2]) == 1 && teams_.ContainsKey(team_id) && joiner != null && joiner.TeamId == "")
                    {
                        Join(joiner, team_id);
                    }
                    break;
                case "LeaveTeam":
                    Join(me, "");
                    break;
                case "ChangeName":
                    me.Name = (string)args[0];
                    DataChanged(me);
                    break;
                case "ChangeIcon":
                    me.Icon = (string)args[0];
                    DataChanged(me);
                    break;
                case "ChangeNation":
                    me.Nation = (string)args[0];
                    DataChanged(me);
                    break;
                case "ChangeIntro":
                    me.Intro = (string)args[0];
                    break;
                case "ChangeGender":
                    me.Gender = (string)args[0];
                    break;
                case "ChangeSetting":
                    me.Config[(string)args[0]] = (bool)args[1];
                    break;
            }
            return me;
        }

        private Account Find(string id)
        {
            Account account;
            accounts_.TryGetValue(id, out account);
            return account;
        }

        private Account SignIn(Socket socket, string name, string game_id)
        {
            Account me = Find(name);
            if (me == null)
            {
                me = new Account { Id = name, Name = name };
                accounts_[name] = me;
            }
            me.Connection = socket;
            me.GameId = game_id ?? "";
            Send(me, "AuthReply", new object[] { name, 0, new Dictionary<string, object>
            {
                { "id", me.Id }, { "name", me.Name }, { "icon", me.Icon }, { "fans_count", Fans(me).Count() },
                { "follow_count", me.Follows.Count }, { "friends_count", Friends(me).Count() }, { "national_area", me.Nation },
                { "intro", me.Intro }, { "config", me.Config }, { "gender", me.Gender },
            } });
            me.Inbox.ForEach(chat => Send(me, "ChatMessage", chat));
            me.Inbox.Clear();
            if (me.TeamId != "")
            {
                Send(me, "UpdateTeamData", TeamData(me.TeamId));
            }
            StatusChanged(me);
            return me;
        }

        private IEnumerable<Account> Fans(Account me)
        {
            return accounts_.Values.Where(a => a.Follows.Contains(me.Id));
        }

        private IEnumerable<Account> Friends(Account me)
        {
            return Fans(me).Where(a => me.Follows.Contains(a.Id));
        }

        /// <summary>Everyone who holds the account in a relation list.</summary>
        private IEnumerable<Account> Related(Account me)
        {
            return accounts_.Values.Where(a => a != me && (a.Follows.Contains(me.Id) || me.Follows.Contains(a.Id)));
        }

        private static Dictionary<string, object> Relation(Account a)
        {
            return new Dictionary<string, object>
            {
                { "id", a.Id }, { "name", a.Name }, { "icon", a.Icon }, { "national_area", a.Nation },
                { "team_id", a.TeamId }, { "game_id", a.GameId },
            };
        }

        /// <summary>The relation lists, then the state of each related player, which they leave out.</summary>
        private void SendRelations(Account me)
        {
            Func<IEnumerable<Account>, List<object>> list = accounts => accounts.Select(a => (object)Relation(a)).ToList();
            Send(me, "RelationUpdate", new object[] { list(me.Follows.Select(Find)), list(Fans(me)), list(Friends(me)) });
            Send(me, "UpdateRelationData", new object[] { list(Related(me)) });
        }

        private void DataChanged(Account me)
        {
            foreach (Account other in Related(me))
            {
                Send(other, "UpdateRelationData", new object[] { new List<object> { Relation(me) } });
            }
        }

        private void StatusChanged(Account me)
        {
            foreach (Account other in Related(me))
            {
                Send(other, "StatusUpdate", new object[] { me.Id });
            }
            DataChanged(me);
        }

        /// <summary>Delivers a chat now, or when the receiver signs in.</summary>
        private void Chat(Account from, Account to, int type, string content)
        {
            object[] chat = { from.Id, from.Name, type, content, (uint)Now() };
            if (to != null && to.Connection != null)
            {
                Send(to, "ChatMessage", chat);
            }
            else if (to != null)
            {
                to.Inbox.Add(chat);
            }
        }

        /// <summary>Moves the account into the team (or out of any with ""), telling all members.</summary>
        private void Join(Account me, string team_id)
        {
            if (me.TeamId != "")
            {
                teams_[me.TeamId].Remove(me);
                Send(me, "UpdateTeamData", new object[] { new List<object>(), "" });
                teams_[me.TeamId].ForEach(member => Send(member, "UpdateTeamData", TeamData(me.TeamId)));
            }
            me.TeamId = team_id;
            if (team_id != "")
            {
                if (!teams_.ContainsKey(team_id))
                {
                    teams_[team_id] = new List<Account>();
                }
                teams_[team_id].Add(me);
                teams_[team_id].ForEach(member => Send(member, "UpdateTeamData", TeamData(team_id)));
            }
            DataChanged(me);
        }

        private object[] TeamData(string team_id)
        {
            return new object[]
            {
                teams_[team_id].Select(a => (object)new Dictionary<string, object> { { "id", a.Id }, { "name", a.Name }, { "icon", a.Icon } }).ToList(),
                team_id,
            };
        }

        private static int Now()
        {
            return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        private void Send(Account to, string method, object body)
        {
            if (to != null && to.Connection != null)
            {
                Send(to.Connection, method, body);
            }
        }

        private static void Send(Socket socket, string method, object body)
        {
            byte[] bytes = MessagePackSerializer.Serialize<object>(new object[] { method, body });
            try
            {
                socket.Send(BitConverter.GetBytes((uint)bytes.Length).Concat(bytes).ToArray());
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
            }
        }
    }
}
