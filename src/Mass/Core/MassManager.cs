/*
 * Owns one client session for the game. Initialize builds the RPC client, the user, friends, team
 * and chat modules and the UI manager, registers which module handles each named server message,
 * and picks the sandbox or production server. Start saves the token and launches a worker thread
 * whose Run loop connects and then polls the socket until Shutdown clears the running flag. When
 * the connection is reported, OnClientConnected queues an Auth or debug FakeAuth call; every Rpc*
 * method likewise only queues a named call that the worker sends later. Incoming messages wait in
 * the client until Update hands them to the module handlers on the calling thread. The required
 * order is Initialize, then any server choice, then Start.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using System.IO;
using Mass.Protocol;
using MessagePack;
using Mass.Interface;

namespace Mass.Core
{
    public class MassManager : IMassManager
    {
        public MassManager()
        {
        }

        #region Field

        /// <summary>
        /// Game id passed to Initialize and sent with every Auth or FakeAuth call.
        /// </summary>
        private string game_id_;

        /// <summary>
        /// Set by Start; when it is null at connect time the debug FakeAuth path is tried instead.
        /// </summary>
        private String token_;

        /// <summary>
        /// Account used for FakeAuth; it can only be set through SetDebugParam while debug mode is
        /// on.
        /// </summary>
        private String debug_account_;

        private bool is_debug_mode_ = false;

        private bool is_sandbox_env_ = false;

        private bool is_initialized_ = false;

        /// <summary>
        /// Set by Start and cleared by Shutdown; the worker's Run loop polls only while it is true,
        /// and UpdateServer refuses to change servers once it is set.
        /// </summary>
        private bool is_running_ = false;

        /// <summary>
        /// Created in Initialize around Run and started by Start.
        /// </summary>
        private Thread work_thread_;

        /// <summary>
        /// Null until Initialize; every Rpc* method and the server option of SetDebugParam
        /// dereference it, so they need Initialize first.
        /// </summary>
        private MassRpcClient client_;

        private MassFriends friends_;

        private MassTeam team_;

        private MassUser user_;

        private MassUIManager ui_manager_;

        private MassChat chat_;

        #endregion

        #region Sub Module

        /// <summary>
        /// These accessors return null until Initialize creates the modules.
        /// </summary>
        public MassFriends MassFriend()
        {
            return friends_;
        }

        public MassUser MassUser()
        {
            return user_;
        }
        
        public MassTeam MassTeam()
        {
            return team_;
        }

        public MassChat MassChat()
        {
            return chat_;
        }
        
        #endregion

        #region Init

        /// <summary>
        /// Instance creates a bare manager on first use until Shutdown sets isDestroy. Initialize
        /// also stores itself here, so a manager created with new and then initialized becomes the
        /// one returned. After Shutdown the existing instance is still returned, but a null one is
        /// no longer replaced.
        /// </summary>
        private static MassManager instance_ = null;

        public static MassManager Instance
        {
            get
            {
                if (instance_ == null && isDestroy == false) instance_ = new MassManager();
                return instance_;
            }
        }

        /// <summary>
        /// Takes effect only before Start: after Initialize it rewrites the client's server list at
        /// once through UpdateServer, which refuses while running.
        /// </summary>
        public void SetSandboxEnv(bool is_sandbox)
        {
            is_sandbox_env_ = is_sandbox;
            // Before Initialize there is no client yet; Initialize applies the choice.
            if (client_ != null)
            {
                UpdateServer();
            }
        }

        /// <summary>
        /// Replaces the client's server list with the single sandbox or production entry. The list
        /// is read only by StartConnect on the worker thread, so a change after Start would have no
        /// effect; that is why a running manager is refused.
        /// </summary>
        private void UpdateServer()
        {
            if (is_running_)
            {
                MassLogger.LogError("Manager already start could not change server");
                return;
            }
            if (is_sandbox_env_)
            {
                client_.SetServer(new MassServer
                {
                    host = "203.0.113.10",
                    port = 58000
                });
            }
            else
            {
                client_.SetServer(new MassServer
                {
                    host = "203.0.113.20",
                    port = 58000
                });
            }
        }

        /// <summary>
        /// Gates SetDebugParam and the FakeAuth fallback in OnClientConnected.
        /// </summary>
        public void SetDebugMode(bool is_debug)
        {
            is_debug_mode_ = is_debug;
        }

        /// <summary>
        /// Recognises two keys and ignores any other. For "server", the part before the colon is
        /// the host and the part after it is parsed as the port, so a value ending in ":9000" gives
        /// port 9000. A value without a colon or with a non-numeric port throws. The host must be
        /// an IP literal, because ChoiceHostEndPoint parses it with IPAddress.Parse. It needs
        /// Initialize first, and it must come before Start for the worker to use it.
        /// </summary>
        public void SetDebugParam(string param_key, string param_val)
        {
            if (!is_debug_mode_)
            {
                MassLogger.LogError("Could not set debug param while not in debug mode");
                return;
            }
            switch(param_key)
            {
                case "account":
                    debug_account_ = param_val;
                    break;
                case "server":
                    {
                        string[] param_parts = param_val.Split(':');
                        client_.SetServer(new MassServer
                        {
                            host = param_parts[0],
                            port = int.Parse(param_parts[1])
                        });
                    }
                    break;
            }
        }

        /// <summary>
        /// Before Initialize this only logs, and if already running it does nothing. Otherwise it
        /// stores the token (null selects the debug login path) and starts the worker thread, which
        /// connects and polls.
        /// </summary>
        public void Start(string token)
        {
            if (!is_initialized_)
            {
                MassLogger.LogError("Please initialized before start");
                return;
            }

            if(is_running_)
            {
                return;
            }
            token_ = token;

            is_running_ = true;
            work_thread_.Start();
        }

        private static bool isDestroy = false;
        /// <summary>
        /// Stops the worker loop after its current Poll and marks the singleton destroyed; nothing
        /// here touches the socket.
        /// </summary>
        public void Shutdown()
        {
            isDestroy = true;
            is_running_ = false;
        }

        /// <summary>
        /// Only the main panel type is handled: it opens the blank panel and then the main panel,
        /// in that order. Other types do nothing.
        /// </summary>
        public void OpenUI(MassPanelType panel_type)
        {
            switch (panel_type)
            {
                case MassPanelType.MassPanelTypeMain:
                    ui_manager_.OpenPanel("BlankPanel", null);
                    ui_manager_.OpenPanel("MainPanel", null);
                    break;
            }
        }

        /// <summary>
        /// Raised from MassRpcClient.Poll, so it runs on the worker thread; it only queues calls,
        /// and CallRpc guards that queue with a mutex. is_success is only logged, and the login
        /// call is queued in both cases.
        /// </summary>
        private void OnClientConnected(object sender, ConnectedEventArgs e)
        {
            MassLogger.LogDebug("OnConnected, success:"+e.is_success);
            // send auth
            if (token_ == null)
            {
                if (is_debug_mode_ && debug_account_ != null)
                {
                    RpcServerFakeAuth(debug_account_, game_id_);
                }
                else
                {
                    MassLogger.LogError("Need token to login");
                }
            }
            else
            {
                RpcServerAuth(token_, game_id_);
            }
        }

        /// <summary>
        /// Like every Rpc* method below, this only adds the name and arguments to the client's
        /// pending queue. The worker encodes and sends it on a later writable poll, and any reply
        /// comes back through the handlers registered in Initialize.
        /// </summary>
        public void RpcServerAuth(String token, String game_id)
        {
            client_.CallRpc("Auth", token, game_id);
        }

        public void RpcServerFakeAuth(String account, String game_id)
        {
            client_.CallRpc("FakeAuth", account, game_id);
        }

        public void RpcServerAddFollow(String target_id)
        {
            client_.CallRpc("AddFollow", target_id);
        }

        public void RpcTeamInvite(String target_id)
        {
            client_.CallRpc("InviteJoinTeam", target_id);
            MassLogger.LogDebug(string.Format("InviteJoinTeam {0}", target_id));
        }

        public void RpcTeamRequest(String target_id)
        {
            client_.CallRpc("RequestJoinTeam", target_id);

            MassLogger.LogDebug(string.Format("RequestJoinTeam {0}", target_id));

        }

        public void RpcTeamInviteReply(String target_id, string team_id, int reply)
        {
            client_.CallRpc("InviteJoinTeamReply", target_id, team_id, reply);

            MassLogger.LogDebug(string.Format("InviteJoinTeamReply {0} {1} {2}", target_id, team_id, reply));

        }

        public void RpcTeamRequestReply(String target_id, string team_id, int reply)
        {
            client_.CallRpc("RequestJoinTeamReply", target_id, team_id, reply);

            MassLogger.LogDebug(string.Format("RequestJoinTeamReply {0} {1} {2}", target_id, team_id, reply));

        }


        public void RpcLeaveTeam()
        {
            client_.CallRpc("LeaveTeam");
            MassLogger.LogDebug("LeaveTeam");

        }

        public void RpcChangeSetting(string setting_key, bool isOpen)
        {
            
            client_.CallRpc("ChangeSetting", setting_key, isOpen);
            MassLogger.LogDebug("RpcChangeSetting");

        }

        public void RpcChangeName(string new_name)
        {
            client_.CallRpc("ChangeName", new_name);
            MassLogger.LogDebug("RpcChangeName");

        }

        public void RpcChangeIntro(string new_intro)
        {
            client_.CallRpc("ChangeIntro", new_intro);
            MassLogger.LogDebug("RpcChangeIntro");


        }

        public void RpcChangeNation(string new_nation)
        {
            client_.CallRpc("ChangeNation", new_nation);

            MassLogger.LogDebug(string.Format("RpcChangeNation {0}", new_nation));

        }

        public void RpcChangeGender(string new_gender)
        {

            MassLogger.LogDebug(string.Format("RpcChangeGender {0}", new_gender));
            client_.CallRpc("ChangeGender", new_gender);

        }

        public void RpcChangeIcon(string new_icon)
        {
            client_.CallRpc("ChangeIcon", new_icon);

            MassLogger.LogDebug(string.Format("RpcChangeIcon {0}", new_icon));


        }

        /// <summary>
        /// Generic entry for methods that have no wrapper; args become the argument array sent
        /// after the method name.
        /// </summary>
        public void CallRpc(string method, params object[] args)
        {
            client_.CallRpc(method, args);
        }

        #endregion

        #region Work Thread

        /// <summary>
        /// Body of the worker thread: it starts a non-blocking connect and then polls without
        /// sleeping until is_running_ is cleared. The connected event and all socket I/O therefore
        /// happen on this thread.
        /// </summary>
        private void Run()
        {
            client_.StartConnect();
            MassLogger.LogDebug("Enter loop");
            while(is_running_)
            {
                client_.Poll();
            }
            MassLogger.LogDebug("Exit loop");
        }

        #endregion
        
        /// <summary>
        /// Returns false on a second call. The handler table is filled before is_initialized_ is
        /// set, so Start cannot launch the worker first; the decoder on that thread looks up each
        /// incoming method name to choose the parameter type.
        /// </summary>
        public bool Initialize(String gid)
        {
            if (is_initialized_)
            {
                MassLogger.LogError("Duplicate initialize");
                return false;
            }
            // Makes this object the singleton even if it was created outside Instance.
            instance_ = this;
            game_id_ = gid;
            work_thread_ = new Thread(Run);
            client_ = new MassRpcClient();
            client_.connected += OnClientConnected;
            user_ = new MassUser(this);
            friends_ = new MassFriends(this);
            team_ = new MassTeam(this);
            chat_ = new MassChat(this);
            ui_manager_ = MassUIManager.Create();
            // RPC method register
            client_.RegisterRpcMethod<SAuthReply>("AuthReply", user_.OnRpcAuthReply);
            client_.RegisterRpcMethod<SSearchReply>("FriendSearchReply", friends_.OnRpcFriendSearchReply);
            client_.RegisterRpcMethod<SRelationUpdate>("RelationUpdate", friends_.OnRpcRelationUpdate);
            client_.RegisterRpcMethod<SAddFollowResult>("AddFollowReply", friends_.OnRpcAddFollowReply);
            client_.RegisterRpcMethod<SUserStatusChange>("StatusUpdate", friends_.OnRpcUserStatusChange);
            client_.RegisterRpcMethod<SChatMessage>("ChatMessage", chat_.OnRpcChatMessage);
            client_.RegisterRpcMethod<STeamData>("UpdateTeamData", team_.OnRpcUpdateTeamData);
            client_.RegisterRpcMethod<TeammateInviteData>("SendTeamInviteData", team_.OnRpcTeamInviteData);
            client_.RegisterRpcMethod<TeamRequestData>("SendTeamRequestData", team_.OnRpcTeamRequestData);
            client_.RegisterRpcMethod<SUpdateRelationData>("UpdateRelationData", friends_.OnRpcUpdateRelationData);

            // Applies the sandbox choice made before Initialize. The client starts with an empty
            // server list, and StartConnect uses its first entry.
            UpdateServer();

            is_initialized_ = true;
            return true;
        }

        /// <summary>
        /// Runs the queued message handlers on the calling thread, so module callbacks never run on
        /// the worker. It needs Initialize first.
        /// </summary>
        public void Update()
        {
            client_.DispatchRpcCall();
        }
        
    }
}
