/*
 * Static facade in which each method forwards its call to the Mass.Core.MassManager singleton.
 * Callers reach the manager, its user and friend interfaces, and its start, update, environment,
 * debug and shutdown calls without touching Mass.Core. The class has no access modifier, so it is
 * internal to its assembly.
 */
using System;
using Mass.Protocol;
using UnityEngine;
using Mass.Core;
using Mass.Interface;
using Mass.StaticData;
namespace Mass.Interface
{
  static class MassAPI
  {
    public static void Initialize(string gid) {
      Mass.Core.MassManager.Instance.Initialize(gid);
    }

    public static IMassManager MassManager() {
      return Mass.Core.MassManager.Instance;
    }

    public static IMassUser MassUser() {
      return Mass.Core.MassManager.Instance.MassUser();
    }

    public static IMassFriend MassFriend() {
      return Mass.Core.MassManager.Instance.MassFriend();
    }

    // APIs
    public static void Start(String account) {
      Mass.Core.MassManager.Instance.Start(account);
    }

    public static void Update() {
      Mass.Core.MassManager.Instance.Update();
    }

    /// <summary>
    /// This and SetDebugMode always pass true, so this facade can switch those settings on but
    /// never off.
    /// </summary>
    public static void SetSandboxEnv() {
      Mass.Core.MassManager.Instance.SetSandboxEnv(true);
    }

    public static void SetDebugMode() {
      Mass.Core.MassManager.Instance.SetDebugMode(true);
    }

    public static void SetDebugParam(string key, string val) {
      Mass.Core.MassManager.Instance.SetDebugParam(key, val);
    }      

    public static void Shutdown() {
      Mass.Core.MassManager.Instance.Shutdown();
    }
  }
}
