/*
 * Plain data classes for user profiles; the id is wrapped in MassID, and each level of inheritance
 * adds fields.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Mass.Core;
using Mass.Protocol;
namespace Mass
{
    /// <summary>
    /// GetString returns null until AssignStr is called.
    /// </summary>
    public class MassID
    {
        string content;
        public MassID ()
        {
        }

        public void AssignStr (String from_str)
        {
            content = from_str;
        }

        public String GetString ()
        {
            return content;
        }
    }

    public class MassUserBase
    {

        /// <summary>
        /// Created with each instance, so id is never null and its string can be assigned later.
        /// </summary>
        public MassID id = new MassID ();
        public string name;
        public string icon;
        public string gender;
        public string nation;
    }

    public class MassUserProfile : MassUserBase
    {
        public int fansCount;
        public int followsCount;
        public int friendsCount;
        public string intro;
        public Dictionary<string,bool> config;
    }

    public class MassMyProfile : MassUserProfile
    {
    }

    public class MassStatusBase
    {
        public string teamId;
        public string gameId;
    }
}
