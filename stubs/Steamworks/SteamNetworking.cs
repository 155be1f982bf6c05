// Stand-in for Steam (Steamworks.NET): P2P packets between the signed-in user and others, by
// channel; a session with a user opens with the first packet either way.
using System;

namespace Steamworks
{
    public static class SteamNetworking
    {
        /// <summary>
        /// Always returns true and ignores the send type, whereas Steam refuses a packet that is
        /// too large for its send type or addressed to an invalid id.
        /// </summary>
        public static bool SendP2PPacket(CSteamID steamIDRemote, byte[] pubData, uint cubData, EP2PSend eP2PSendType, int nChannel = 0)
        {
            SteamBackend.Send(SteamBackend.User, steamIDRemote, pubData.AsSpan(0, (int)cubData).ToArray(), nChannel);
            return true;
        }

        public static bool IsP2PPacketAvailable(out uint pcubMsgSize, int nChannel = 0)
        {
            byte[] next = SteamBackend.Peek(SteamBackend.User, nChannel);
            pcubMsgSize = next == null ? 0 : (uint)next.Length;
            return next != null;
        }

        public static bool ReadP2PPacket(byte[] pubDest, uint cubDest, out uint pcubMsgSize, out CSteamID psteamIDRemote, int nChannel = 0)
        {
            pcubMsgSize = 0;
            byte[] next = SteamBackend.Peek(SteamBackend.User, nChannel);
            if (next == null || next.Length > cubDest)
            {
                psteamIDRemote = CSteamID.Nil;
                return false;
            }
            SteamBackend.Receive(SteamBackend.User, nChannel, out psteamIDRemote, out next);
            next.CopyTo(pubDest, 0);
            pcubMsgSize = (uint)next.Length;
            return true;
        }

        public static bool CloseP2PSessionWithUser(CSteamID steamIDRemote)
        {
            return SteamBackend.CloseSession(SteamBackend.User, steamIDRemote);
        }

        public static bool GetP2PSessionState(CSteamID steamIDRemote, out P2PSessionState_t pConnectionState)
        {
            bool active = SteamBackend.HasSession(SteamBackend.User, steamIDRemote);
            pConnectionState = new P2PSessionState_t { m_bConnectionActive = (byte)(active ? 1 : 0) };
            return active;
        }
    }
}
