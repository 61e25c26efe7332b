// Stand-in for the Unity engine: just the members that the scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {
    public class GameObject {
        public string name;
        public Transform transform = new Transform();
        readonly List<Component> components = new List<Component>();

        public GameObject(string name) {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component, new() {
            // Unity runs Awake on a newly added MonoBehaviour; this stub runs nothing, so the
            // example sends Start itself.
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the method of that name, private or public, on each component that has one.
        public void SendMessage(string methodName) {
            foreach (Component component in components) {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
                // A component without the method is skipped silently, whereas Unity by default
                // logs an error when no component receives the message.
                method?.Invoke(component, null);
            }
        }
    }

    public class Component {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component {
        public static void print(object message) {
            Console.WriteLine(message);
        }
    }

    public class Transform {
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Sprite { }

    // Kept in PlayerPrefs.txt in the working folder, a "key<TAB>value" line each: read on first use
    // and written when the program ends, as the engine saves on quit.
    public static class PlayerPrefs {
        const string file = "PlayerPrefs.txt";
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        static PlayerPrefs() {
            if (File.Exists(file)) {
                foreach (string[] pair in File.ReadAllLines(file).Select(line => line.Split('\t', 2))) {
                    values[pair[0]] = pair[1];
                }
            }
            AppDomain.CurrentDomain.ProcessExit += (sender, args) =>
                File.WriteAllLines(file, values.Select(pair => pair.Key + "\t" + pair.Value));
        }

        public static int GetInt(string key) {
            return int.TryParse(GetString(key), out int value) ? value : 0;
        }

        public static void SetInt(string key, int value) {
            values[key] = value.ToString();
        }

        public static string GetString(string key) {
            return values.TryGetValue(key, out string value) ? value : "";
        }

        public static void SetString(string key, string value) {
            values[key] = value;
        }

        public static void DeleteAll() {
            values.Clear();
        }
    }

    public static class Social {
        /// <summary>
        /// Null until something assigns it, so Social calls made before PlayGamesPlatform.Activate
        /// throw here; in Unity the active platform defaults to a built-in local one.
        /// </summary>
        public static ISocialPlatform Active;

        public static ILocalUser localUser => Active.localUser;

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) {
            Active.ReportProgress(achievementID, progress, callback);
        }

        public static void ReportScore(long score, string board, Action<bool> callback) {
            Active.ReportScore(score, board, callback);
        }

        public static void ShowAchievementsUI() {
            Active.ShowAchievementsUI();
        }

        public static void ShowLeaderboardUI() {
            Active.ShowLeaderboardUI();
        }
    }
}

namespace UnityEngine.UI {
    public class Text : Component {
        public string text;
    }

    public class Image : Component {
        public Sprite sprite;
    }
}

namespace UnityEngine.SocialPlatforms {
    public interface ISocialPlatform {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
    }

    public interface ILocalUser {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine.SceneManagement { }
