// Stand-in for the Unity engine: the Java side of the stand-in Android device. It holds the few
// classes the game asks for: android.os.Build (BRAND), android.os.Build$VERSION (SDK_INT 28) and
// UnityPlayer's current activity, whose window has no display cutout. Any other class is not
// found, as on a device without that vendor's classes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message)
        {
        }
    }

    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Static fields by class, and results of calls by "class.method": a string names the class of the object returned.</summary>
        private static readonly Dictionary<string, object> s_Device = new Dictionary<string, object>
        {
            { "android.os.Build.BRAND", "standin" },
            { "android.os.Build$VERSION.SDK_INT", 28 },
            { "com.unity3d.player.UnityPlayer.currentActivity", "android.app.Activity" },
            { "android.app.Activity.getWindow", "android.view.Window" },
            { "android.app.Activity.getPackageManager", "android.content.pm.PackageManager" },
            { "android.content.pm.PackageManager.hasSystemFeature", false },
            { "android.view.Window.getDecorView", "android.view.View" },
            { "android.view.View.getRootWindowInsets", "android.view.WindowInsets" },
            { "android.view.WindowInsets.getDisplayCutout", "android.view.DisplayCutout" },
            { "android.view.DisplayCutout.getSafeInsetLeft", 0 },
            { "android.view.DisplayCutout.getSafeInsetRight", 0 },
            { "android.view.DisplayCutout.getSafeInsetTop", 0 },
            { "android.view.DisplayCutout.getSafeInsetBottom", 0 },
        };

        private readonly string m_ClassName;

        public AndroidJavaObject(string className, params object[] args)
        {
            m_ClassName = className;
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Answer<T>(methodName, "java.lang.NoSuchMethodError: ");
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Answer<T>(methodName, "java.lang.NoSuchMethodError: ");
        }

        public T GetStatic<T>(string fieldName)
        {
            return Answer<T>(fieldName, "java.lang.NoSuchFieldError: ");
        }

        public void Dispose()
        {
        }

        internal static bool IsKnownClass(string className)
        {
            foreach (string key in s_Device.Keys)
            {
                if (key.StartsWith(className + ".", StringComparison.Ordinal))
                {
                    return true;
                }
            }
            return false;
        }

        private T Answer<T>(string member, string error)
        {
            object value;
            if (!s_Device.TryGetValue(m_ClassName + "." + member, out value))
            {
                throw new AndroidJavaException(error + m_ClassName + "." + member);
            }
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject((string)value);
            }
            return (T)value;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
            if (!IsKnownClass(className))
            {
                throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
            }
        }
    }
}
