/*
 * Requests one Android permission per call and reports the result through the static
 * PermissionRequestCallback event. A single hidden component, created on the first call, runs the
 * request coroutines. The enum name is appended to "android.permission.", so CAMERA asks for
 * "android.permission.CAMERA".
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Android;

namespace Loader
{
    /// <summary>
    /// Asks Android for a permission and reports once whether it is granted. The answer comes
    /// after the permission dialog has closed, a frame after the request.
    /// </summary>
    public class AndroidPerssionGranter : MonoBehaviour
    {
        public enum AndroidPermission
        {
            WRITE_EXTERNAL_STORAGE,
            READ_EXTERNAL_STORAGE,
            READ_PHONE_STATE,
            RECORD_AUDIO,
            CAMERA,
            ACCESS_FINE_LOCATION,
        }

        public static event Action<bool> PermissionRequestCallback;

        private static AndroidPerssionGranter instance_;

        public static void GrantPermission(AndroidPermission permission)
        {
            // Created once and kept across scene loads, so every later request runs on the same
            // object.
            if (instance_ == null)
            {
                instance_ = new GameObject("AndroidPerssionGranter").AddComponent<AndroidPerssionGranter>();
                DontDestroyOnLoad(instance_.gameObject);
            }
            instance_.StartCoroutine(instance_.Request("android.permission." + permission));
        }

        private IEnumerator Request(string permission)
        {
            if (!Permission.HasUserAuthorizedPermission(permission))
            {
                Permission.RequestUserPermission(permission);
                // Waits one frame before checking again; a permission already granted skips the
                // wait and reports true in the same frame.
                yield return null;
            }
            if (PermissionRequestCallback != null)
            {
                PermissionRequestCallback(Permission.HasUserAuthorizedPermission(permission));
            }
        }
    }
}
