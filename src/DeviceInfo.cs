/// <summary>
/// 提供设备的相关信息，用来适配不同的设备做相应的修改
/// </summary>

using System.Collections.Generic;
using BrivoRix.Unity3d;
using UnityEngine;

public class DeviceInfo
{
    /// <summary>
    /// Tri-state cache: -1 means not yet checked, 1 means notch, 0 means no notch. The first read
    /// of isNotchscreen runs CheckIfNotchScreen once, and later reads reuse the cached result.
    /// </summary>
    private static int s_notchScreen = -1;
    /// <summary>
    /// 是否是刘海屏，异形屏
    /// </summary>
    public static bool isNotchscreen
    {
        get
        {
            if (-1 == s_notchScreen)
            {

                var isNotch = CheckIfNotchScreen();
                s_notchScreen = isNotch ? 1 : 0;
            }
            return 1 == s_notchScreen;
        }
    }

    private const string String_Unknown = "unknown";
    /// <summary>
    /// Filled lazily by the brand getter on first read; being public, it can also be set from
    /// outside before that read.
    /// </summary>
    public static string s_brand;
    /// <summary>
    /// 品牌
    /// </summary>
    public static string brand
    {
        get
        {
            if (s_brand == null)
            {
                // GetBrand returns "unknown" when Build.BRAND can't be read.
                s_brand = GetBrand();
            }
            return s_brand;
        }
    }

    public static string s_deviceName;
    public static string deviceName
    {
        get
        {
            if (null == s_deviceName)
            {
                // The device model is read once and cached for later calls.
                s_deviceName = SystemInfo.deviceModel;
            }
            return s_deviceName;
        }
    }

    /// <summary>
    /// 长宽方向
    /// </summary>
    public static int screenWidth
    {
        get
        {
            // Returns the longer side whatever the orientation: a 1080x2340 portrait screen gives
            // 2340.
            return Screen.width > Screen.height ? Screen.width : Screen.height;
        }
    }
    public static int screenHeight
    {
        get
        {
            // Returns the shorter side, so screenWidth / screenHeight is always at least 1;
            // CheckIfNotchScreen relies on this for its aspect test.
            return Screen.height < Screen.width ? Screen.height : Screen.width;
        }
    }

    /// <summary>
    /// 检测是否是刘海屏
    /// 目前刘海屏辨识方法
    /// 1， 判断品牌机型是否是华为荣耀 走方法 hasNotchInScreen
    /// 2， 小米走 FtFeature.isFeatureSupport(0x00000020)
    /// 3， 模拟器机型 行不通
    /// 4， 安卓9.0 开始是UnityPlayer 提供的getDisplayCutout 方法
    /// 5， OPPO 走标签: "com.oppo.feature.screen.heteromorphism"
    /// </summary>
    /// <returns></returns>
    public static bool CheckIfNotchScreen()
    {
        bool isNotch = false;
        // Any interop failure inside this block is caught by the outer handler, and the method
        // then returns whatever isNotch held when the exception was thrown.
        try
        {
            AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaClass BuildVERSION = new AndroidJavaClass("android.os.Build$VERSION");
            if (null == activity || null == BuildVERSION)
            {
                return false;
            }
            int sdkInt = BuildVERSION.GetStatic<int>("SDK_INT");
            // Android 9 and later report cutouts through the platform API; older versions fall
            // back to the probe list below.
            if (sdkInt >= 28) // 28就是 PlatformSDK 9.0 
            {
                //android 9.0  
                AndroidJavaObject displayCutout = activity.Call<AndroidJavaObject>("getWindow").Call<AndroidJavaObject>("getDecorView").Call<AndroidJavaObject>("getRootWindowInsets").Call<AndroidJavaObject>("getDisplayCutout");
                // The cutout is reached through window, decor view and root window insets; a
                // nonzero safe inset on any side means the display reserves area.
                int left = displayCutout.Call<int>("getSafeInsetLeft");
                int right = displayCutout.Call<int>("getSafeInsetRight");
                int top = displayCutout.Call<int>("getSafeInsetTop");
                int bottom = displayCutout.Call<int>("getSafeInsetBottom");
                if (left != 0 || right != 0 || top != 0 || bottom != 0)
                {
                    isNotch = true;
                    Debug.LogFormat("CheckNotchScreen use Android System P Api to find out brand:{0} deviceName:{1} is notch screen", brand, deviceName);
                }
            }
            else
            {
                // Static Java methods are tried in order; a null methodParams means the method is
                // called with no arguments.
                List<JavaClassMethodCallInfo> classFearues = new List<JavaClassMethodCallInfo>() {
                    new JavaClassMethodCallInfo() {className = "com.huawei.android.util.HwNotchSizeUtil",methodName= "hasNotchInScreen",methodParams=null},
                    new JavaClassMethodCallInfo() {className = "android.util.FtFeature", methodName="isFeatureSupport",methodParams=new object[] {0x00000020}},
                    new JavaClassMethodCallInfo() {className = "android.os.SystemProperties", methodName="getInt",methodParams = new object[] {"ro.miui.notch", 0} }
                };
                foreach (var classMehtos in classFearues)
                {
                    AndroidJavaClass javaClass = null;
                    try
                    {
                        // A class missing on this device throws here, and the throw is swallowed,
                        // so that entry is simply skipped.
                        javaClass = new AndroidJavaClass(classMehtos.className);
                    }
                    catch (System.Exception)
                    {
                    }
                    if (null != javaClass)
                    {
                        try
                        {
                            if (null != classMehtos.methodParams)
                            {
                                // Each probe overwrites isNotch, but the loop breaks at the first
                                // true, so false persists only if every probe fails or returns
                                // false.
                                isNotch = javaClass.CallStatic<bool>(classMehtos.methodName, classMehtos.methodParams);
                            }
                            else
                            {
                                isNotch = javaClass.CallStatic<bool>(classMehtos.methodName);
                            }
                        }
                        catch (System.Exception e)
                        {
                            // A method that exists but throws is logged and leaves isNotch false,
                            // and the next probe is tried.
                            Debug.LogException(e);
                        }
                        if (isNotch)
                        {
                            Debug.LogFormat("CheckNotchScreen use method {0}.{1} to find out brand:{2} deviceName:{3} is notch screen", classMehtos.className, classMehtos.methodName, brand, deviceName);
                            break;
                        }
                    }
                }
                if (!isNotch) //检测OPPO
                {
                    // Checks a system feature flag through the package manager.
                    var featureHeteromorphism = activity.Call<AndroidJavaObject>("getPackageManager").Call<bool>("hasSystemFeature", new object[] { "com.oppo.feature.screen.heteromorphism" });
                    if (featureHeteromorphism)
                    {
                        isNotch = true;
                        Debug.LogFormat("CheckNotchScreen oppo device brand:{0} deviceName:{1} isNotch:", brand, deviceName);
                    }
                }

                if (!isNotch) //通过长宽方向 -机型做特殊判断 哦
                {
                    // Brands matching the listed substrings are assumed to be covered by the
                    // probes above and get no aspect-ratio fallback.
                    var lowerBrand = brand.ToLower();
                    if (lowerBrand.Contains("huawei") || lowerBrand.Contains("honor")
                        || lowerBrand.Contains("vivo") || lowerBrand.Contains("miui")
                        || lowerBrand.Contains("xiaomi") || lowerBrand.Contains("oppo"))
                    {
                        //上面的都肯定就一定有通过上面的回去获取
                    }
                    else
                    {

                        // Float division: 2340 / 1080 ≈ 2.17 counts as a notch, while 1920 / 1080
                        // ≈ 1.78 does not.
                        if (((float)screenWidth / (float)screenHeight) >= 2f)
                        {
                            isNotch = true;
                            Debug.LogFormat("CheckNotchScreen use screenWidth/screenHeight find out brand:{0} deviceName:{1}  w:{2} h:{3} isNotch ", brand, deviceName, screenWidth, screenHeight);
                        }
                    }
                }
            }
        }
        catch (System.Exception e)
        {
            Debug.LogException(e);
        }
        // Logged on every call, including after a caught exception.
        Debug.LogFormat("CheckNotchScreen result: device is notch:{0}, brand:{1} deviceName:{2}  w:{3} h:{4}", isNotch ? "true" : "false", brand, deviceName, screenWidth, screenHeight);
        return isNotch;
    }

    /// <summary>
    /// Describes one probe: the Java class name, the static method name, and its arguments.
    /// </summary>
    private class JavaClassMethodCallInfo
    {
        public string className;
        public string methodName;
        public object[] methodParams;
    }

    private static string GetBrand()
    {
        string brand = String_Unknown;
        try
        {
            var buildClass = new AndroidJavaClass("android.os.Build");
            brand = buildClass.GetStatic<string>("BRAND");
        }
        catch (System.Exception e)
        {
            Debug.LogException(e);
        }

        return brand;
    }
}
