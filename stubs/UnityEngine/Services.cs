// Stand-in for the Unity engine (not Unity): scene loading, Unity Ads, and the Android bridge that
// answers from a device whose only state is its list of installed packages.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.Load(sceneName);
        }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    /// <summary>An ad network whose every video plays to the end.</summary>
    public static class Advertisement
    {
        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Advertisement.Show: " + placementId);
            // The callback runs at once, inside Show, where Unity Ads reports only after the ad
            // closes.
            options.resultCallback(ShowResult.Finished);
        }
    }
}

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        /// <summary>The device's installed package names; empty at start, the host adds to it.</summary>
        public static readonly List<string> installedPackages = new List<string>();
        readonly object value;

        public AndroidJavaObject(string className)
        {
            value = className;
        }

        AndroidJavaObject(object value, bool wrap)
        {
            this.value = value;
        }

        public T Call<T>(string methodName, params object[] args)
        {
            switch (methodName)
            {
                case "getPackageManager":
                    return (T)(object)new AndroidJavaObject("android.content.pm.PackageManager");
                case "getInstalledPackages":
                    return (T)(object)new AndroidJavaObject(new List<string>(installedPackages), true);
                case "size":
                    return (T)(object)((List<string>)value).Count;
                case "get":
                    return (T)(object)new AndroidJavaObject(((List<string>)value)[(int)args[0]], true);
            }
            // This is a plain Exception whose message names AndroidJavaException, not Unity's
            // AndroidJavaException type.
            throw new Exception("AndroidJavaException: java.lang.NoSuchMethodError: " + methodName);
        }

        public T Get<T>(string fieldName)
        {
            if (fieldName != "packageName")
            {
                throw new Exception("AndroidJavaException: java.lang.NoSuchFieldError: " + fieldName);
            }
            return (T)value;
        }

        public T GetStatic<T>(string fieldName)
        {
            if (fieldName != "currentActivity")
            {
                throw new Exception("AndroidJavaException: java.lang.NoSuchFieldError: " + fieldName);
            }
            return (T)(object)new AndroidJavaObject("android.app.Activity");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
