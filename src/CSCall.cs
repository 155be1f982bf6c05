/*
 * A static facade that exposes scene, map-editor, file, HTTP, UI and device/SDK operations as
 * single calls. Local custom maps live as folders under persistentDataPath/CustomLevels, and
 * LoadLevel, SetHome and CheckHome all build their paths from that same root. The HTTP helpers
 * only start coroutines on a host MonoBehaviour and report results through the caller's callback,
 * so they return before any transfer finishes. UnLoadLevel and SetCurLevelState both act on
 * WorkshopLevelManager.current_map_parent and do nothing when it is null.
 */
using System;
using System.IO;
using DG.Tweening;
using GameFramework.Resource;
using GameRuntime;
using LevelEditor;
using BrivoRix.Unity3d;
using UnityEngine;
using UnityEngine.UI;
using Utility;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class CSCall
{
    /// <summary>
    /// Passed through to UIEvent.AddListener to choose which pointer event fires the listener.
    /// </summary>
    public enum EventType
    {
        kPointDown,
        kPointUp,
        kPointClick,
    }

    private static LoadAssetFailureCallback _callback;
    /// <summary>
    /// 获取截图保存文件
    /// </summary>
    /// <returns></returns>
    public static byte[] GetImageData(string path)
    {
        // The path is appended to Application.dataPath with no separator, so it must begin with
        // "/"; File.ReadAllBytes throws if the file does not exist.
        return File.ReadAllBytes(Application.dataPath + path);
    }
    
    public static Texture2D CaptureScreenshot()
    {
        return ScreenshotHandler.Instance.CaptureScreenshot();
    }

    public static void AddPointEvent(GameObject gameObject,UnityEngine.Events.UnityAction function,EventType event_type= EventType.kPointDown)
    {
        // A new UIEvent component is added on every call, so calling this repeatedly on one object
        // stacks several components, each with its own listener.
        UIEvent uiEvent = gameObject.AddComponent<UIEvent>();
        uiEvent.AddListener(function,event_type);
    }

    /// <summary>
    /// 释放所有资源
    /// </summary>
    public static void ReleaseAllUnused()
    {
        var objectPool = GameComponentManager.GetComponent<ObjectPoolComponent>();
        // When no ObjectPoolComponent is registered, the call is a no-op.
        if (objectPool != null)
        {
            objectPool.ReleaseAllUnused();
        }
    }

    /// <summary>
    /// 加载自定义地图
    /// </summary>
    /// <param name="level_name"></param>
    public static void LoadLevel(string level_name)
    {
        MapWrapper wrapper = new MapWrapper();
        // The same CustomLevels folder is used by SetHome for uploads and by CheckHome for the
        // existence test.
        wrapper.path = Application.persistentDataPath + "/CustomLevels/" +level_name;
        wrapper.MapType = (byte)MapType.CustomLocal;
        GameManager.Instance.LoadMapCourotine(wrapper, true);
    }

    /// <summary>
    /// 卸载自定义地图
    /// </summary>
    public static void UnLoadLevel()
    {
        GameObject map_parent=WorkshopLevelManager.current_map_parent;
        if (map_parent != null)
        {
            // Unity performs the destruction at the end of the frame, so current_map_parent can
            // still be non-null for the rest of this frame.
            UnityEngine.Object.DestroyObject(map_parent);
        }
    }

    /// <summary>
    /// 清除自定义地图
    /// </summary>
    public static void ClearLevel()
    {
        WorkshopLevelManager.DestoryMap();
    }
    /// <summary>
    /// 设置当前地图状态
    /// </summary>
    /// <param name="state"></param>
    public static void SetCurLevelState(bool state)
    {
        GameObject map_parent = WorkshopLevelManager.current_map_parent;
        if (map_parent != null)
        {
            // This only hides or shows the map root, so its objects and their state survive; use
            // UnLoadLevel or ClearLevel to remove them.
            map_parent.SetActive(state);
        }
    }
    
    /// <summary>
    /// 上传文件
    /// </summary>
    /// <param name="https_url"></param>
    /// <param name="map_name"></param>
    /// <param name="token"></param>
    /// <param name="callback"></param>
    public static void SetHome(string https_url, string map_name,string token, Action<string,long,string> callback)
    {
        // The coroutine runs on the ResourcesManager instance, so it stops if that object is
        // disabled or destroyed; the result arrives later through the callback.
        ResourcesManager.Instance.StartCoroutine(HttpClient.PostFiles(https_url,Application.persistentDataPath + "/CustomLevels/" + map_name,token, callback));
    }
    
    /// <summary>
    /// 下载文件
    /// </summary>
    /// <param name="url"></param>
    /// <param name="map_name"></param>
    public static void DownLoadFile(string url, string map_name,string sub_folder,Action<string,long> callback)
    {
        // Unlike the upload path, the target folder comes from sub_folder, giving
        // persistentDataPath/sub_folder/map_name.
        ResourcesManager.Instance.StartCoroutine(HttpClient.DownLoadFile(url,Application.persistentDataPath + "/"+ sub_folder+"/" + map_name,callback));
    }
    /// <summary>
    /// 删除文件
    /// </summary>
    /// <param name="url"></param>
    /// <param name="token"></param>
    
    public static void DeleteFile(string url, string token,Action<string,long> callback=null)
    {
        ResourcesManager.Instance.StartCoroutine(HttpClient.DeleteFile(url,token, callback));
    }
    
    public static void DeleteOnlineMap()
    {
        HttpClient.DeleteOnLineFile();
    }
    
    /// <summary>
    /// 下载文件
    /// </summary>
    /// <param name="url"></param>
    public static void DownLoadNotice(string url, Action<string> callback=null)
    {
        // Unlike the other HTTP helpers, this one runs on GameEntry.Lua rather than
        // ResourcesManager.
        GameEntry.Lua.StartCoroutine(HttpClient.DownLoadNotice(url, callback));
    }
    
    /// <summary>
    /// 判断有没有地图
    /// </summary>
    public static bool CheckHome(string map_name)
    {
        // A map counts as present when its folder exists; the folder's contents are not checked.
        return Directory.Exists(Application.persistentDataPath + "/CustomLevels/" + map_name);
    }
    
    /// <summary>
    /// 重置地图编辑器状态
    /// </summary>
    public static void ResetMapEditorState()
    {
        if (LevelCreator.Instance != null)
        {
            LevelCreator.Instance.ResetMapEditorState();
        }
    }
    
    public static void SetDefaultHome(bool is_load_home=true)
    {
        // The load is asynchronous. On success the prefab is instantiated under ResourcesManager,
        // its LevelEditorHome runs SetDefaultHome, and the instance is destroyed at once, so the
        // prefab serves only to carry that logic.
        GameEntry.Resource.LoadAsset("Assets/game/artist/level_editor/home/LevelEditorHome.prefab", null,
            0,
            new LoadAssetCallbacks((asset_name, asset, duration, user_data) =>
            {
                GameObject obj = GameObject.Instantiate(asset as GameObject,ResourcesManager.Instance.transform);
                obj.GetComponent<LevelEditorHome>().SetDefaultHome(is_load_home);
                GameObject.DestroyObject(obj);
            }, (asset_name, status, error_message, user_data) =>
            {
                // On failure only a warning is logged, and no default home is set.
                GameFramework.Log.Warning("Load prefab fail {0} {1} {2}", asset_name, error_message,status);
            }));
    }

    public static void OnlinePlayerUIInit()
    {
        OnlinePlayerUI.instance.Init();
    }
    
    public static void SetEmoticonNode(int id,GameObject gameObject)
    {
        if (OnlinePlayerUI.instance != null && gameObject != null)
            {
                // If an emoticon is already showing for this player slot, the new object is left
                // unparented and untouched.
                if (OnlinePlayerUI.instance.isShowing(id))
                {
                    return;
                }

                // The child name is built from id + 1, so id 0 looks up "Player1groud".
                var node = OnlinePlayerUI.instance.transform.Find("Player" + (id + 1) + "groud").transform;
                // Assigning Transform.parent keeps the world position; the scale and rotation that
                // follow are then set relative to the slot node.
                gameObject.transform.parent = node;
                gameObject.transform.localScale = new Vector3(2,2,2);
                gameObject.transform.localEulerAngles = Vector3.zero;
                // Registering the target is what makes isShowing(id) report this slot as busy on
                // later calls.
                OnlinePlayerUI.instance.SetTarget(gameObject.transform,id);
            }
    }
    
    /// <summary>
    /// 上报日志
    /// </summary>
    /// <param name="json"></param>
    public static void DrpfLog(string json)
    {
        BrivoRix.Unity3d.SdkU3d.DrpfLog(json);
    }
    
    /// <summary>
    /// 获取本机ip
    /// </summary>
    /// <returns></returns>
    public static string GetIp()
    {
        // Resolves the addresses registered for this machine's own host name.
        System.Net.IPAddress[] addresses = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());

        // Returns the first IPv4 or IPv6 address in the order DNS lists them, so an IPv6 address
        // listed first wins over a later IPv4 one.
        foreach (var ip in addresses)
        {
            if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
            {
                return ip.ToString();
            }
            else if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
            {
                return ip.ToString();
            }

        }

        // Returned only when no IPv4 or IPv6 address was found.
        return "0.0.0.0";
    }

    /// <summary>
    /// 获得udid
    /// </summary>
    /// <returns></returns>
    public static string GetUdid()
    {
        return BrivoRix.Unity3d.SdkU3d.getUdid();
    }
    
    /// <summary>
    /// 获得sdk版本号
    /// </summary>
    /// <returns></returns>
    public static string GetSdkVersion()
    {
        // The version is looked up for the current app channel.
        return BrivoRix.Unity3d.SdkU3d.getSDKVersion(BrivoRix.Unity3d.SdkU3d.getChannel());
    }
    /// <summary>
    /// 通过sdk获得app渠道
    /// </summary>
    /// <returns></returns>
    public static string GetAppChannel()
    {
        return BrivoRix.Unity3d.SdkU3d.getChannel();
    }
    /// <summary>
    /// 获得Mac地址
    /// </summary>
    /// <returns></returns>
    public static string GetMacAddress()
    {
        return BrivoRix.Unity3d.SdkU3d.GetMacAddress();
    }
    
    /// <summary>
    /// 获得当前网络状态
    /// </summary>
    /// <returns></returns>
    public static string GetNetworkState()
    {
        return BrivoRix.Unity3d.SdkU3d.GetNetworkState();
    }
    /// <summary>
    /// 获得Idfa
    /// </summary>
    /// <returns></returns>
    public static string GetIdfa()
    {
        return BrivoRix.Unity3d.SdkU3d.GetIdfa();
    }
    
    public static string GetBundleId()
    {
        return Application.identifier;
    }
    
    /// <summary>
    /// 获得操作系统的版本
    /// </summary>
    /// <returns></returns>
    public static string GetSysVersion()
    {
        // Removes the family name and leaves a space in its place, e.g. "Windows 10 (10.0.0)
        // 64bit" with family Windows becomes " 10 (10.0.0) 64bit".
        return SystemInfo.operatingSystem.Replace(SystemInfo.operatingSystemFamily.ToString()," ");
    }
    
    /// <summary>
    /// 获得通过sdk获得账户类型
    /// </summary>
    /// <returns></returns>
    public static string GetSdkInfo()
    {
        return BrivoRix.Unity3d.SdkU3d.getPropStr("SAUTH_JSON");
    }
    
    public static void LoadImage(Texture2D texture2D,byte[] data)
    {
        // Texture2D.LoadImage decodes PNG or JPG bytes and resizes the texture to fit; its success
        // flag is discarded here.
        texture2D.LoadImage(data);
    }
    
    /// <summary>
    /// 手机信息获得IMIE
    /// </summary>
    /// <returns></returns>
    public static string GetIMEI()
    {
        return SdkU3d.GetIMEI();
    }
    /// <summary>
    /// 获得网络运营商信息（MCC+MNC）
    /// </summary>
    /// <returns></returns>
    public static string GetISP()
    {
        return SdkU3d.GetISP();
    }

    public static bool IsRoot()
    {
        return SdkU3d.IsRoot();
    }

    public static bool isShowingEmoticon(int id)
    {
        return OnlinePlayerUI.instance.isShowing(id);
    }
    
    public static string getNativeLanguage()
    {
        return Application.systemLanguage.ToString();
    }

}
