/*
 * Bridges the C# resource and hot-update pipeline to procedure objects held in the Lua
 * environment. Lua drives the flow by calling the public methods here, which start work on
 * GameEntry.Resource; the private callbacks then forward each result back into the Lua procedure
 * manager, the check-version procedure or the resource updater. Each of these three Lua objects is
 * looked up by its global name when first needed and cached in a field. Per-frame Lua ticking runs
 * from Unity's Update only after SetUpdateLuaProcedure(true), and resource-update events are
 * subscribed only for the span of one UpdateResources run.
 */
using GameFramework;
using GameFramework.Resource;
using Loader;
using UnityEngine;

namespace GameRuntime
{
    /// <summary>
    /// 流程组件
    /// </summary>
    [DisallowMultipleComponent]
    public class ProcedureComponent : GameComponent
    {
        /// <summary>
        /// Gates the per-frame Lua tick in Update; while false, the Lua procedure manager is
        /// neither fetched nor updated.
        /// </summary>
        private bool need_update_lua_procedure_ = false;                        //是否需要更新Lua流程类
        /// <summary>
        /// Assigned only inside Update, so InitResources, LoadLuaBundleSuccess and the permission
        /// callback rely on at least one Update having run with the flag set.
        /// </summary>
        private ILuaProcedureManager lua_procedure_manager_ = null;             //Lua流程管理器
        /// <summary>
        /// Built once on first UpdateVersionList and reused, so every version-list request reports
        /// through the same success and failure handlers.
        /// </summary>
        private UpdateVersionListCallbacks update_version_list_cbs_ = null;     //更新版本列表回调

        private ILuaCheckVersionProcedure lua_check_version_procedure_ = null; //Lua检查版本过程类
        private ILuaResourceUpdater lua_resource_updater_ = null;                 //Lua资源更新器

        #region public

        /// <summary>
        /// 设置是否需要更新Lua流程
        /// </summary>
        /// <param name="b"></param>
        public void SetUpdateLuaProcedure(bool b)
        {
            need_update_lua_procedure_ = b;
        }

        /// <summary>
        /// Unity calls this once per frame on the enabled component.
        /// </summary>
        private void Update()
        {
            if (need_update_lua_procedure_)
            {
                // The lookup repeats every frame while the field is still null, so a
                // ProcedureManager global that appears later in Lua is picked up on the next
                // frame.
                if (null == lua_procedure_manager_)
                {
                    lua_procedure_manager_ = GameEntry.Lua.GetLuaEnv().Global.Get<ILuaProcedureManager>("ProcedureManager");
                }

                if (null != lua_procedure_manager_)
                {
                    // Passes both scaled and unscaled frame time so Lua code can choose whether
                    // pauses or time scaling affect it.
                    lua_procedure_manager_.Update(Time.deltaTime, Time.unscaledDeltaTime);
                }
            }
        }
        /// <summary>
        /// 更新版本列表
        /// </summary>
        /// <param name="version_list_length">版本列表长度</param>
        /// <param name="version_list_hash_code">版本列表哈希</param>
        /// <param name="version_list_zip_length">版本列表Zip长度</param>
        /// <param name="version_list_zip_hash_code">版本列表Zip哈希</param>
        public void UpdateVersionList(int version_list_length, int version_list_hash_code, int version_list_zip_length, int version_list_zip_hash_code)
        {
            if (null == update_version_list_cbs_)
            {
                update_version_list_cbs_ = new UpdateVersionListCallbacks(UpdateVersionListSuccessCallback, UpdateVersionListFailureCallback);
            }

            // Completion comes back asynchronously through UpdateVersionListSuccessCallback or
            // UpdateVersionListFailureCallback, which forward to the Lua check-version procedure.
            GameEntry.Resource.UpdateVersionList(version_list_length, version_list_hash_code, version_list_zip_length, version_list_zip_hash_code, update_version_list_cbs_);
        }

        /// <summary>
        /// 初始化资源
        /// </summary>
        public void InitResources()
        {
            // The Lua manager's own method is the completion callback, so Lua learns directly when
            // resource initialisation has finished.
            GameEntry.Resource.InitResources(lua_procedure_manager_.OnInitResources);
        }

        /// <summary>
        /// 检查资源，开始热更
        /// </summary>
        public void CheckResources()
        {
            // Completion goes straight to the Lua check-version procedure, which is fetched and
            // cached here on first use.
            GameEntry.Resource.CheckResources(GetLuaCheckVersionProcedure().CheckResourcesCompleteCallback);
        }

        /// <summary>
        /// 更新资源
        /// </summary>
        public void UpdateResources()
        {
            // The four progress events are subscribed just before the update starts and removed in
            // UpdateResourcesCompleteCallback, so Lua receives progress only during one update
            // run.
            IResourceManager resource_manager = GameEntry.Resource.GetResourceManager();
            resource_manager.ResourceUpdateStart += ResourceUpdateStart;
            resource_manager.ResourceUpdateChanged += ResourceUpdateChanged;
            resource_manager.ResourceUpdateSuccess += ResourceUpdateSuccess;
            resource_manager.ResourceUpdateFailure += ResourceUpdateFailure;
            GameEntry.Resource.UpdateResources(UpdateResourcesCompleteCallback);
        }

        /// <summary>
        /// 检查资源修复
        /// </summary>
        public void CheckResourceFix()
        {
            GameEntry.Resource.CheckResourceFix(GetLuaCheckVersionProcedure().CheckResourcesFixCallback);
        }

        /// <summary>
        /// 确认资源修复完成
        /// </summary>
        /// <returns></returns>
        public bool ConfirmResourceOK()
        {
            return GameEntry.Resource.ConfirmResourceOK();
        }

        /// <summary>
        /// 加载Lua热更新资源
        /// </summary>
        public void LoadLuaBundle()
        {
            // The success and failure callbacks are given, and the two remaining callback slots
            // and the user data are left null.
            GameEntry.Resource.LoadResource(GameEntry.Lua.GetLuaBundleName(), 0, new LoadResourceCallbacks(LoadLuaBundleSuccess, LoadLuaBundleFailure, null, null), null);
        }

        #endregion

        #region private
        /// <summary>
        /// Caches the Lua global on first successful lookup; if the lookup yields null, the next
        /// call tries again.
        /// </summary>
        private ILuaCheckVersionProcedure GetLuaCheckVersionProcedure()
        {
            if (null == lua_check_version_procedure_)
            {
                lua_check_version_procedure_ = GameEntry.Lua.GetLuaEnv().Global.Get<ILuaCheckVersionProcedure>("CheckVersionProcedure");
            }
            return lua_check_version_procedure_;
        }

        /// <summary>
        /// Same lazy caching as GetLuaCheckVersionProcedure, for the Lua object that receives
        /// per-file download progress.
        /// </summary>
        private ILuaResourceUpdater GetLuaResourceUpdater()
        {
            if (null == lua_resource_updater_)
            {
                lua_resource_updater_ = GameEntry.Lua.GetLuaEnv().Global.Get<ILuaResourceUpdater>("ResourceUpdater");
            }

            return lua_resource_updater_;
        }

        /// <summary>
        /// 更新版本列表成功回调
        /// </summary>
        /// <param name="download_path">下载路径</param>
        /// <param name="download_uri">下载URL</param>
        private void UpdateVersionListSuccessCallback(string download_path, string download_uri)
        {
            GetLuaCheckVersionProcedure().UpdateVersionListSuccessCallback(download_path, download_uri);
        }

        /// <summary>
        /// 更新版本列表失败回调
        /// </summary>
        /// <param name="download_uri">下载URL</param>
        /// <param name="error_message">错误信息</param>
        private void UpdateVersionListFailureCallback(string download_uri, string error_message)
        {
            GetLuaCheckVersionProcedure().UpdateVersionListFailureCallback(download_uri, error_message);
        }

        private void ResourceUpdateStart(object sender, ResourceUpdateStartEventArgs e)
        {
            // Unpacks the event arguments into plain values so the Lua side receives the download
            // name, paths, lengths and retry count.
            GetLuaResourceUpdater().ResourceUpdateStart(e.Name, e.DownloadPath, e.DownloadUri, e.CurrentLength, e.ZipLength, e.RetryCount);
        }

        private void ResourceUpdateChanged(object sender, ResourceUpdateChangedEventArgs e)
        {
            GetLuaResourceUpdater().ResourceUpdateChanged(e.Name, e.DownloadPath, e.DownloadUri, e.CurrentLength, e.ZipLength);
        }

        private void ResourceUpdateSuccess(object sender, ResourceUpdateSuccessEventArgs e)
        {
            GetLuaResourceUpdater().ResourceUpdateSuccess(e.Name, e.DownloadPath, e.DownloadUri, e.Length, e.ZipLength);
        }

        private void ResourceUpdateFailure(object sender, ResourceUpdateFailureEventArgs e)
        {
            // RetryCount and TotalRetryCount are both passed, letting Lua compare the retries so
            // far against the overall limit.
            GetLuaResourceUpdater().ResourceUpdateFailure(e.Name, e.DownloadUri, e.RetryCount, e.TotalRetryCount, e.ErrorMessage);
        }

        /// <summary>
        /// Runs once when the whole update finishes and undoes the four subscriptions made in
        /// UpdateResources before notifying Lua.
        /// </summary>
        private void UpdateResourcesCompleteCallback()
        {
            IResourceManager resource_manager = GameEntry.Resource.GetResourceManager();
            resource_manager.ResourceUpdateStart -= ResourceUpdateStart;
            resource_manager.ResourceUpdateChanged -= ResourceUpdateChanged;
            resource_manager.ResourceUpdateSuccess -= ResourceUpdateSuccess;
            resource_manager.ResourceUpdateFailure -= ResourceUpdateFailure;
            GetLuaResourceUpdater().UpdateResourcesCompleteCallback();
        }

        /// <summary>
        /// 加载Lua热更新资源成功回调
        /// </summary>
        /// <param name="bundle_name">资源包名</param>
        /// <param name="duration">加载时长</param>
        /// <param name="user_data">用户数据</param>
        private void LoadLuaBundleSuccess(string bundle_name, float duration, object user_data)
        {
            Log.Info("Load lua bundle sucess.");
            // Signals Lua that the hot-update bundle is now loaded, letting the Lua flow continue
            // past the load.
            lua_procedure_manager_.OnLuaBundleLoaded();
        }

        /// <summary>
        /// 加载Lua热更新资源失败回调
        /// </summary>
        /// <param name="bundle_name">资源包名</param>
        /// <param name="status">资源状态</param>
        /// <param name="error_message">错误信息</param>
        /// <param name="user_data">用户数据</param>
        private void LoadLuaBundleFailure(string bundle_name, LoadResourceStatus status, string error_message, object user_data)
        {
            Log.Warning("[LuaComponent] load lua bundle : " + bundle_name + " failed");
            // The failure is logged as fatal with the load status and error text; nothing here
            // notifies Lua.
            Log.Fatal(status + " " + error_message);
        }

        #endregion

        #region interface

        /// <summary>
        /// 读取StreamingAssets文本
        /// </summary>
        /// <param name="file_path"></param>
        /// <returns></returns>
        public string ReadTextFromStreamingAssetsPath(string file_path)
        {
            // Resolves the caller's relative path under the resource read-only path before reading
            // it through the Android helper.
            file_path = Utility.Path.GetCombinePath(GameEntry.Resource.ReadOnlyPath, file_path);
            return AndroidHelper.ReadTextFromStreamingAssetsPath(file_path);
        }

        /// <summary>
        /// 请求权限授权回调
        /// </summary>
        /// <param name="ret"></param>
        private void OnPermissionGrantCallBack(bool ret)
        {
            // Unsubscribing first makes the handler one-shot, so each GrantPermission call
            // produces at most one notification to Lua from this subscription.
            AndroidPerssionGranter.PermissionRequestCallback -= OnPermissionGrantCallBack;
            // Lua receives an integer rather than a bool, for example true becomes 1 and false
            // becomes 0.
            lua_procedure_manager_.OnPermissionGrantCallBack(ret ? 1 : 0);
        }

        /// <summary>
        /// 申请指定权限
        /// </summary>
        /// <param name="permission"></param>
        public void GrantPermission(int permission)
        {
            // The integer from Lua must match the numeric value of an AndroidPermission member,
            // since it is cast directly to the enum.
            AndroidPerssionGranter.AndroidPermission android_perm = (AndroidPerssionGranter.AndroidPermission)permission;
            // Subscribing before the request ensures the result is caught even if the granter
            // raises its callback during GrantPermission itself.
            AndroidPerssionGranter.PermissionRequestCallback += OnPermissionGrantCallBack;
            AndroidPerssionGranter.GrantPermission(android_perm);
        }

        #endregion
    }
}
