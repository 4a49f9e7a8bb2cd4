// Part of the Unity engine stand-in: the application, the device's network, stored preferences, the log, scenes and Unity Ads.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum RuntimePlatform { Android }
    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static string persistentDataPath { get { return Host.DataPath; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static NetworkReachability internetReachability { get { return Host.Online ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; } }
        public static void OpenURL(string url) { Host.Out.WriteLine("OpenURL: " + url); }
        public static void Quit() { Host.QuitRequested = true; Host.Out.WriteLine("Quit"); }
    }

    public static class Debug
    {
        public static void Log(object message) { Host.Out.WriteLine(message); }
    }

    // Kept in "PlayerPrefs.txt" in the data folder, one "key<TAB>value" a line, written on each change.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        static string FilePath { get { return Path.Combine(Host.DataPath, "PlayerPrefs.txt"); } }
        internal static void Load()
        {
            ints.Clear();
            if (!File.Exists(FilePath)) return;
            foreach (var line in File.ReadAllLines(FilePath))
            {
                int tab = line.LastIndexOf('\t');
                if (tab > 0 && int.TryParse(line.Substring(tab + 1), out var v)) ints[line.Substring(0, tab)] = v;
            }
        }
        public static int GetInt(string key) { return ints.TryGetValue(key, out var v) ? v : 0; }
        public static void SetInt(string key, int value) { ints[key] = value; Save(); }
        public static void Save()
        {
            Directory.CreateDirectory(Host.DataPath);
            File.WriteAllLines(FilePath, ints.Select(p => p.Key + "\t" + p.Value));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Takes effect at the end of the frame: the scene's objects go, then the host builds the named scene.
        public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
    }
}

namespace UnityEngine.Advertisements
{
    // No ad network here: no video is ever ready.
    public static class Advertisement
    {
        public static bool IsReady() { return false; }
        public static bool IsReady(string placementId) { return false; }
        public static void Show(string placementId) { Host.Out.WriteLine("Advertisement shown: " + placementId); }
    }
}

namespace UnityEngine.EventSystems { class Namespace { } }
namespace UnityEngine.Networking { class Namespace { } }
