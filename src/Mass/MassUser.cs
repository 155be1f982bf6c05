/*
 * Keeps the signed-in player's profile and its change event. OnRpcAuthReply logs the server's
 * client info, copies it into the single MassMyProfile through UpdateMyProfileFromClientInfo and
 * then asks the manager's friend object to request relations. The profile object is created once
 * and changed in place.
 */
namespace Mass
{
  using System;
  using System.Collections.Generic;
  using UnityEngine;
  using Mass.Core;
  using Mass.Protocol;
  using Mass.Interface;

  public class MassUser:IMassUser
  {
    //Callback
    public event Action ActionProfileUpdate;

    MassManager manager_ = null;

    /// <summary>
    /// GetMyProfile hands out this same instance, so holders see later updates without fetching it
    /// again.
    /// </summary>
    MassMyProfile my_profile_ = new MassMyProfile ();

    public MassUser (MassManager manager)
    {
      this.manager_ = manager;
    }

    public MassMyProfile GetMyProfile ()
    {
      return my_profile_;
    }

    /// <summary>
    /// Config is assigned by reference, so the profile shares the reply's dictionary rather than
    /// holding its own copy.
    /// </summary>
    public void UpdateMyProfileFromClientInfo (ClientInfo replyClientInfo)
    {
      this.my_profile_.id.AssignStr (replyClientInfo.id);
      this.my_profile_.name = replyClientInfo.name;
      this.my_profile_.icon = replyClientInfo.icon;
      this.my_profile_.fansCount = replyClientInfo.fans_count;
      this.my_profile_.followsCount = replyClientInfo.follow_count;
      this.my_profile_.friendsCount = replyClientInfo.friends_count;
      this.my_profile_.nation = replyClientInfo.national_area;
      this.my_profile_.intro = replyClientInfo.intro;
      this.my_profile_.config = replyClientInfo.config;
      this.my_profile_.gender = replyClientInfo.gender;
    }

    #region rpc method
    /// <summary>
    /// A null client_info or config throws in the logging, before the profile is updated.
    /// </summary>
    public void OnRpcAuthReply (SAuthReply reply)
    {
      MassLogger.LogDebug ("OnAuthReply:" + reply.account + "||" + reply.auth_result + "||" + reply.client_info.id);
      MassLogger.LogDebug ("fan-follow-friend:" + reply.client_info.fans_count.ToString () + "||" + reply.client_info.follow_count.ToString () + "||" + reply.client_info.friends_count.ToString ());
      MassLogger.LogDebug ("nation: [" + reply.client_info.national_area + "]");
      MassLogger.LogDebug ("info: [" + reply.client_info.intro + "]");
      MassLogger.LogDebug ("gender: [" + reply.client_info.gender + "]");
      MassLogger.LogDebug ("icon: [" + reply.client_info.icon + "]");
      foreach (KeyValuePair<string,bool> pair in reply.client_info.config) {
        MassLogger.LogDebug ("key value:" + pair.ToString ());
      }
      UpdateMyProfileFromClientInfo (reply.client_info);
      // The relation request runs only after the profile is filled in.
      this.manager_.MassFriend ().RpcRequestRelation ();
    }
    #endregion

    public string GetMyPlayerID ()
    {
      // Returns null until an auth reply has assigned the id.
      return my_profile_.id.GetString ();
    }

    /// <summary>
    /// Nothing in this class raises the event after a profile update, so callers must invoke this
    /// themselves.
    /// </summary>
    public void UpdateProfileAction ()
    {
      if (ActionProfileUpdate != null) {
        ActionProfileUpdate ();
      }
    }


  }
}
