// Stand-in for the AndroidNativeFunctions plugin: the game's Android activity (ads, Flurry stats, notifications: services not rebuilt) and device/app info from this machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class AndroidNativeFunctions
{
    static readonly GameActivity activity = new GameActivity();

    // The game's Android activity: records and prints every call (as OpenURL prints its address), runs runOnUiThread runnables at once, and answers
    // StartShowVideo with "no video" (RewardVideoCompleted("false") to the RewardVideoManager object), as the Android side does.
    public static GameActivity currentActivity { get { return activity; } }

    public class GameActivity : AndroidJavaObject
    {
        public readonly List<(string method, object[] args)> Calls = new List<(string method, object[] args)>();

        public GameActivity() : base("com.unity3d.player.UnityPlayerActivity") { }

        public override void Call(string methodName, params object[] args)
        {
            object[] recorded = args ?? new object[0];
            Calls.Add((methodName, recorded));
            Console.WriteLine("Android: " + methodName + string.Concat(recorded.Select(a => " " + (a is Array ? string.Join(" ", ((Array)a).Cast<object>()) : a))));
            if (methodName == "runOnUiThread" && args != null && args.Length == 1 && args[0] is AndroidJavaRunnable)
                ((AndroidJavaRunnable)args[0])();
            else if (methodName == "StartShowVideo")
            {
                GameObject manager = GameObject.Find("RewardVideoManager");
                if (manager != null) manager.SendMessage("RewardVideoCompleted", "false");
            }
        }

        public override T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return default(T);
        }
    }

    // This machine as an Android device: SDK level 28, RELEASE from the OS version.
    public static DeviceInfo GetDeviceInfo()
    {
        Version v = Environment.OSVersion.Version;
        return new DeviceInfo { CODENAME = "REL", INCREMENTAL = v.Build.ToString(), RELEASE = v.Major + "." + v.Minor, SDK = 28 };
    }

    // The game's package: its name, and version and install times from the game's assembly.
    public static PackageInfo GetAppInfo()
    {
        Assembly game = typeof(AndroidNativeFunctions).Assembly;
        Version v = game.GetName().Version ?? new Version(1, 0);
        string file = game.Location;
        DateTime created = File.Exists(file) ? File.GetCreationTimeUtc(file) : DateTime.UtcNow;
        DateTime written = File.Exists(file) ? File.GetLastWriteTimeUtc(file) : DateTime.UtcNow;
        return new PackageInfo
        {
            packageName = "com.lanredor.hiddenobject",
            versionCode = v.Major * 100 + v.Minor,
            versionName = v.Major + "." + v.Minor,
            firstInstallTime = new DateTimeOffset(created).ToUnixTimeMilliseconds(),
            lastUpdateTime = new DateTimeOffset(written).ToUnixTimeMilliseconds()
        };
    }
}
