/*
 * Holds the local player's team: a member list and a team id, rebuilt whenever the server pushes
 * team data. OnRpcUpdateTeamData stores the id, replaces the whole member list through
 * SetTeammateData and then raises ReplyActionTeamData. Lookups by id or index read that shared
 * list and return null when nothing matches.
 */
namespace Mass {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using UnityEngine;
  using Mass.Core;
  using Mass.Protocol;

  /// <summary>
  /// The constructor leaves isFollow and isFriend at false, and SetTeammateData never sets them.
  /// </summary>
  public class TeammateData {
    public string ID;
    public string Name;
    public string Icon;
    public bool isFollow;
    public bool isFriend;

    public TeammateData(string id, string name, string icon) {
      this.ID = id;
      this.Name = name;
      this.Icon = icon;
    }
  }

  public class MassTeam {
    public List<TeammateData> ListTeammateData;
    public event Action ReplyActionTeamData;
    MassManager manager_ = null;
    string teamId_;
    public MassTeam(MassManager manager) { 
      this.manager_ = manager;
      ListTeammateData = new List<TeammateData>();
    }

    /// <summary>
    /// Membership is judged by the list alone, so a team id with an empty member list still reports
    /// no team.
    /// </summary>
    public bool HasTeam() {
      return ListTeammateData.Count > 0;
    }

    /// <summary>
    /// The list is cleared before the loop, so a null dataList throws after the old members are
    /// already gone.
    /// </summary>
    public void SetTeammateData(List<TeammateProfile> dataList) {
      this.ListTeammateData.Clear();
      foreach (TeammateProfile v in dataList) {
        TeammateData data =  new TeammateData (v.id, v.name, v.icon);
        this.ListTeammateData.Add (data);
      }
    }

    public string GetTeamId() {
        return teamId_;
    }

    // 根据id寻找队伍成员
    public TeammateData GetTeammateData(string id) {
      foreach (TeammateData input in this.ListTeammateData) {
        if(String.Equals(id, input.ID)) {
          return input;
        }
      }

      return null;
    }

    //## rpc methods ##//
    public void OnRpcUpdateTeamData(STeamData reply) {
      MassLogger.LogDebug("OnRpcUpdateTeamData ID");
      TeammateProfile[] profiles = new TeammateProfile[reply.teammateDatas.Count];
      for (int i = 0; i < reply.teammateDatas.Count; i ++) {
        MassLogger.LogDebug("Name  " + reply.teammateDatas[i].name);
        profiles[i] = reply.teammateDatas[i];
      }

      // The id and the member list are both set before the event fires, so handlers see matching
      // state.
      this.teamId_ = reply.teamId;
      MassLogger.LogDebug("ID   " + this.teamId_ );
      this.SetTeammateData(new List<TeammateProfile>(profiles));
      if (ReplyActionTeamData != null) {
        ReplyActionTeamData.Invoke();
      }
    }

    public void OnRpcTeamInviteData(TeammateInviteData reply) {
      MassLogger.LogDebug(String.Format("OnRpcTeamInviteData {0}, {1}, {2}, {3}", reply.gameId, reply.teamId, reply.inviterId, reply.inviteTime));
    }

    public void OnRpcTeamRequestData(TeamRequestData reply) {
      MassLogger.LogDebug(String.Format("OnRpcTeamRequestData {0}, {1}, {2}", reply.teamId, reply.requesterId, reply.requestTime));
    }


    /// <summary>
    /// Out-of-range input returns null rather than throwing; with three members, index 3 or -1
    /// gives null.
    /// </summary>
    public TeammateData GetTeammateDataByIndex(int index) {
      if (index < 0 || index >= ListTeammateData.Count) {
        return null;
      }
      return ListTeammateData[index];
    }
  }
}
