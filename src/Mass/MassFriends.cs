/*
 * Keeps a client-side cache of a player's social relations (fans, follows and mutual friends) and
 * of name-search results. Server RPC replies fill this cache, and callers read it through getters
 * and ID lookups. Each reply handler rebuilds or patches the lists, then raises the matching event
 * so listeners can read the new state. Whether a fan, follow or search hit is a friend is worked
 * out by looking it up in the friends list, so that list must be current before the others are
 * built. Outgoing requests go through the manager's CallRpc.
 */
using System;
using System.Collections.Generic;
using Mass.Protocol;
using Mass.Interface;
using Mass.Core;
using UnityEngine;

namespace Mass
{
    public class MassFriends : IMassFriend
    {
        private MassManager manager_;
        /// <summary>
        /// Each list holds its own PlayerRelation objects, so a player who is both a fan and a
        /// friend appears as two entries that are updated separately.
        /// </summary>
        private List<PlayerRelation> ListFansData = new List<PlayerRelation>();
        private List<PlayerRelation> ListFollowsData = new List<PlayerRelation>();
        private List<PlayerRelation> ListFriendsData = new List<PlayerRelation>();
        private List<PlayerSearch> ListSearchData = new List<PlayerSearch>();
        /// <summary>
        /// Only read and written through SearchResultCount; the search reply handler never sets it,
        /// so GetSearchDataCount is what reflects the number of stored results.
        /// </summary>
        private int _searchResultCount;
        /// <summary>
        /// RpcServerFriendSearchByName overwrites this before each search request.
        /// </summary>
        private string _searchKeyWord = "Mass";

        public void SetPlayerPlayState(string id)
        {

        }

        #region Property
        /// <summary>
        /// Handlers take no arguments; they read the updated state back through this class's
        /// getters after the event fires.
        /// </summary>
        public event Action ReplyActionFriendSearch;

        public event Action ReplyActionRelationUpdate;

        public event Action ReplyActionUserStatusChange;

        public event Action ReplyActionUserDataChange;

        public int SearchResultCount
        {
            get { return _searchResultCount; }
            set { _searchResultCount = value; }
        }

        public string SearchKeyWord
        {
            get { return _searchKeyWord; }
            set { _searchKeyWord = value; }
        }


        #endregion

        #region Get Data
        public MassFriends(MassManager manager)
        {
            manager_ = manager;
        }

        /// <summary>
        /// Returns the live list rather than a copy, so changes made by a caller alter the cache,
        /// and the next SetFansData clears the list the caller holds.
        /// </summary>
        public List<PlayerRelation> GetFansData()
        {
            return ListFansData;
        }

        public List<PlayerRelation> GetFollowData()
        {
            return ListFollowsData;
        }
        #endregion

        #region Set Data
        /// <summary>
        /// Rebuilds the fan list from scratch; a fan is marked as followed and as a friend only if
        /// the same ID is already in ListFriendsData when this runs. Game ID is reset to empty here
        /// and is filled in later only by OnRpcUpdateRelationData.
        /// </summary>
        public void SetFansData(List<RelationData> dataList)
        {
            ListFansData.Clear();
            foreach (RelationData each in dataList)
            {
                PlayerRelation eachData = new PlayerRelation(each.id, each.name, each.icon);
                eachData.SetNation(each.flag);
                if (CheckFanIsFriend(eachData.ID))
                {
                    eachData.isFollow = true;
                    eachData.isFriend = true;
                }
                eachData.SetGameId(string.Empty);
                eachData.SetTeamId(each.team_id);
                ListFansData.Add(eachData);
            }
        }

        /// <summary>
        /// Every followed player gets isFollow; isFriend is set only when the ID is also in the
        /// current friends list.
        /// </summary>
        public void SetFollowsData(List<RelationData> dataList)
        {
            ListFollowsData.Clear();
            foreach (RelationData each in dataList)
            {
                PlayerRelation eachData = new PlayerRelation(each.id, each.name, each.icon);
                eachData.SetNation(each.flag);
                eachData.isFollow = true;
                if (CheckFanIsFriend(eachData.ID))
                {
                    eachData.isFriend = true;
                }
                eachData.SetGameId(string.Empty);
                eachData.SetTeamId(each.team_id);
                ListFollowsData.Add(eachData);
            }
        }

        /// <summary>
        /// Friends are mutual follows, so both flags are set for every entry without any lookup.
        /// </summary>
        public void SetFriendsData(List<RelationData> dataList)
        {
            ListFriendsData.Clear();
            foreach (RelationData each in dataList)
            {
                PlayerRelation eachData = new PlayerRelation(each.id, each.name, each.icon);
                eachData.SetNation(each.flag);
                eachData.isFollow = true;
                eachData.isFriend = true;
                eachData.SetGameId(string.Empty);
                eachData.SetTeamId(each.team_id);
                ListFriendsData.Add(eachData);
            }
        }
        #endregion

        #region Condition
        /// <summary>
        /// Linear scan with ordinal string equality; an unknown or null ID yields false. Also used
        /// when building follows and search results.
        /// </summary>
        public bool CheckFanIsFriend(string id)
        {
            foreach (PlayerRelation eachFriend in ListFriendsData)
            {
                if (string.Equals(eachFriend.ID, id))
                {
                    return true;
                }
            }
            return false;
        }

        public bool CheckFollow(string id)
        {
            foreach (PlayerRelation eachFollow in ListFollowsData)
            {
                if (string.Equals(eachFollow.ID, id))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Searches friends, then follows, then fans, and returns the first match, so for a player
        /// in several lists the friend entry is returned; gives null when no list holds the ID.
        /// </summary>
        public PlayerRelation GetPlayerData(string id)
        {
            foreach (PlayerRelation eachFriend in ListFriendsData)
            {
                if (string.Equals(id, eachFriend.ID))
                {
                    return eachFriend;
                }
            }
            foreach (PlayerRelation eachFollow in ListFollowsData)
            {
                if (string.Equals(id, eachFollow.ID))
                {
                    return eachFollow;
                }
            }
            foreach (PlayerRelation eachFan in ListFansData)
            {
                if (string.Equals(id, eachFan.ID))
                {
                    return eachFan;
                }
            }
            return null;
        }
        #endregion

        #region Search Data
        /// <summary>
        /// A friend is always marked as followed too; otherwise the follow list alone decides
        /// isFollow. The flags reflect the relation lists as they stand when results arrive and are
        /// not refreshed by later relation updates.
        /// </summary>
        public void SetSearchData(List<UserBaseData> dataList)
        {
            ListSearchData.Clear();
            foreach (UserBaseData each in dataList)
            {
                PlayerSearch eachData = new PlayerSearch(each.id, each.name, each.icon);
                eachData.SetNation(each.flag);
                if (CheckFanIsFriend(eachData.ID))
                {
                    eachData.isFriend=true;
                    eachData.isFollow = true;
                }
                else if (CheckFollow(eachData.ID))
                {
                    eachData.isFollow = true;
                }
                ListSearchData.Add(eachData);
            }
        }

        public int GetSearchDataCount()
        {
            return ListSearchData.Count;
        }

        /// <summary>
        /// Out-of-range indexes return null instead of throwing: with 3 stored results, index 3 or
        /// -1 gives null.
        /// </summary>
        public PlayerSearch GetSearchDataAtIndex(int index)
        {
            if (index >= ListSearchData.Count || index < 0)
            {
                return null;
            }
            return ListSearchData[index];
        }

        #endregion

        #region RPC Reply Event
        public void OnRpcFriendSearchReply(SSearchReply reply)
        {
            MassLogger.LogDebug("OnRpcFriendSearchReply:" + reply.count + "||result:" + reply.results);
            // reply.count is only logged; the stored results come from reply.results, copied into
            // a new list so the cache does not share the reply's collection.
            UserBaseData[] resultList = new UserBaseData[reply.results.Count];
            for (int i = 0; i < reply.results.Count; i++)
            {
                resultList[i] = reply.results[i];
            }
            SetSearchData(new List<UserBaseData>(resultList));
            // Raised after the list is rebuilt so handlers see the new results.
            if (ReplyActionFriendSearch != null)
            {
                ReplyActionFriendSearch();
            }
        }

        public void OnRpcRelationUpdate(SRelationUpdate reply)
        {
            MassLogger.LogDebug("---------------  OnRpcRelationUpdate");

            // Friends are applied first because SetFansData and SetFollowsData consult
            // ListFriendsData to set isFriend. A null list leaves that cache unchanged, while an
            // empty list clears it.
            if (reply.bi_follow != null)
            {
                foreach (RelationData each in reply.bi_follow)
                {
                    MassLogger.LogDebug("friend name is " + each.name + "  friend ID is " + each.id + "  team id  " + each.team_id + "  nation is  " + each.flag);
                }
                SetFriendsData(reply.bi_follow);
            }
            if (reply.fans != null)
            {
                foreach (RelationData each in reply.fans)
                {
                    MassLogger.LogDebug("fan name is " + each.name + "  fan ID is " + each.id + "  team id  " + each.team_id + "  nation is  " + each.flag);

                }
                SetFansData(reply.fans);

            }
            if (reply.follow != null)
            {
                foreach (RelationData each in reply.follow)
                {
                    MassLogger.LogDebug("follow name is " + each.name + "  follow ID is " + each.id + "  team id  " + each.team_id + "  nation is  " + each.flag);
                }
            
                SetFollowsData(reply.follow);
            }

            // Raised once after all three lists are handled, even if the reply carried no lists.
            if (ReplyActionRelationUpdate != null)
            {
                ReplyActionRelationUpdate();
            }
        }

        /// <summary>
        /// Patches existing entries only: an ID found in no list is ignored, and a player is
        /// updated in every list where it appears, since each list holds a separate object.
        /// </summary>
        public void OnRpcUpdateRelationData(SUpdateRelationData reply)
        {
            MassLogger.LogDebug("OnRpcUpdateRelationData");
            foreach (RelationData each in reply.data_list)
            {
                MassLogger.LogDebug("name is " + each.name + "  ID is " + each.id + "  team id  " + each.team_id);
                MassLogger.LogDebug("gameid[" + each.game_id + "]");
                foreach (PlayerRelation eachFans in ListFansData)
                {
                    if (eachFans.ID == each.id)
                    {
                        TryUpdateOldRelation(eachFans, each);
                        // Stops at the first match in this list, so a later duplicate of the same
                        // ID in the fan list keeps its old data.
                        break;
                    }
                }
                foreach (PlayerRelation eachFollow in ListFollowsData)
                {
                    if (eachFollow.ID == each.id)
                    {
                        TryUpdateOldRelation(eachFollow, each);
                        break;
                    }
                }
                foreach (PlayerRelation eachFriend in ListFriendsData)
                {
                    if (eachFriend.ID == each.id)
                    {
                        TryUpdateOldRelation(eachFriend, each);
                        break;
                    }
                }
            }

            // Raised even when no incoming entry matched a cached player.
            if (ReplyActionUserDataChange != null)
            {
                ReplyActionUserDataChange();
            }
        }

        /// <summary>
        /// A null field in newData means no change, which allows partial updates: an entry with
        /// only game_id set updates the game ID and keeps the existing name, icon, nation and team.
        /// </summary>
        private void TryUpdateOldRelation(PlayerRelation oldRelation, RelationData newData)
        {
            if (newData.name != null)
            {
                oldRelation.SetName(newData.name);
            }

            if (newData.icon != null)
            {
                oldRelation.SetIcon(newData.icon);
            }

            if (newData.flag != null)
            {
                oldRelation.SetNation(newData.flag);
            }

            if (newData.game_id != null)
            {
                oldRelation.SetGameId(newData.game_id);
            }

            if (newData.team_id != null)
            {
                oldRelation.SetTeamId(newData.team_id);
            }
        }


        public void OnRpcAddFollowReply(SAddFollowResult result)
        {
            MassLogger.LogDebug("OnRpcAddFollowReply:" + result.ret_code);
        }

        public void OnRpcUserStatusChange(SUserStatusChange reply)
        {
            MassLogger.LogDebug("OnRPCFriendStatusChange:" + reply.entity_id);
            SetPlayerPlayState(reply.entity_id);

            if (ReplyActionUserStatusChange != null)
            {
                ReplyActionUserStatusChange();
            }
        }

        public void RpcRequestRelation()
        {
            manager_.CallRpc("RequestRelation");
        }

        public void RpcServerFriendSearchByName(string name)
        {
            // The keyword is stored before the request is sent, so it is already set by the time
            // search results come back.
            SearchKeyWord = name;
            manager_.CallRpc("FriendSearchByName", name);
        }

        #endregion
    }
}
