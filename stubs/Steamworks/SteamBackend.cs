// Stand-in for Steam: the service behind the Steamworks calls, kept in memory. It holds the user
// signed in on this process, persona names, lobbies (members, the first of them the owner, data
// and whether others may join) and P2P packets queued by recipient and channel. A test, or a peer
// in the same process, acts as another user through it.
using System.Collections.Generic;

namespace Steamworks
{
    public static class SteamBackend
    {
        internal sealed class Lobby
        {
            public readonly List<CSteamID> Members = new List<CSteamID>();
            public readonly Dictionary<string, string> Data = new Dictionary<string, string>();
            public bool Joinable = true;
        }

        private const ulong k_FirstLobbyID = 109775240917975040;

        private static readonly Dictionary<CSteamID, Lobby> s_Lobbies = new Dictionary<CSteamID, Lobby>();
        private static readonly Dictionary<(CSteamID, int), Queue<(CSteamID, byte[])>> s_Packets = new Dictionary<(CSteamID, int), Queue<(CSteamID, byte[])>>();
        private static readonly HashSet<(CSteamID, CSteamID)> s_Sessions = new HashSet<(CSteamID, CSteamID)>();

        /// <summary>The user signed in on this process.</summary>
        public static CSteamID User { get; set; } = new CSteamID(76561197960265729);

        public static readonly Dictionary<CSteamID, string> Names = new Dictionary<CSteamID, string>();

        internal static Lobby Find(CSteamID lobby)
        {
            s_Lobbies.TryGetValue(lobby, out Lobby found);
            return found;
        }

        /// <summary>A new lobby with the owner as its only member.</summary>
        public static CSteamID CreateLobby(CSteamID owner)
        {
            CSteamID id = new CSteamID(k_FirstLobbyID + (ulong)s_Lobbies.Count);
            s_Lobbies[id] = new Lobby();
            s_Lobbies[id].Members.Add(owner);
            return id;
        }

        /// <summary>Fails when the lobby is gone or not joinable.</summary>
        public static bool JoinLobby(CSteamID lobby, CSteamID user)
        {
            Lobby found = Find(lobby);
            if (found == null || !found.Joinable)
            {
                return false;
            }
            if (!found.Members.Contains(user))
            {
                found.Members.Add(user);
            }
            return true;
        }

        /// <summary>The next member becomes owner when the owner leaves.</summary>
        public static void LeaveLobby(CSteamID lobby, CSteamID user)
        {
            Find(lobby)?.Members.Remove(user);
        }

        public static void Send(CSteamID from, CSteamID to, byte[] data, int channel)
        {
            if (!s_Packets.TryGetValue((to, channel), out var queue))
            {
                queue = s_Packets[(to, channel)] = new Queue<(CSteamID, byte[])>();
            }
            queue.Enqueue((from, (byte[])data.Clone()));
            s_Sessions.Add((from, to));
            s_Sessions.Add((to, from));
        }

        internal static byte[] Peek(CSteamID to, int channel)
        {
            return s_Packets.TryGetValue((to, channel), out var queue) && queue.Count > 0 ? queue.Peek().Item2 : null;
        }

        /// <summary>The oldest packet to the user on the channel, if any.</summary>
        public static bool Receive(CSteamID to, int channel, out CSteamID from, out byte[] data)
        {
            from = CSteamID.Nil;
            data = null;
            if (Peek(to, channel) == null)
            {
                return false;
            }
            (from, data) = s_Packets[(to, channel)].Dequeue();
            return true;
        }

        internal static bool HasSession(CSteamID a, CSteamID b)
        {
            return s_Sessions.Contains((a, b));
        }

        internal static bool CloseSession(CSteamID a, CSteamID b)
        {
            s_Sessions.Remove((b, a));
            return s_Sessions.Remove((a, b));
        }

        public static void Reset()
        {
            s_Lobbies.Clear();
            s_Packets.Clear();
            s_Sessions.Clear();
            Names.Clear();
        }
    }
}
