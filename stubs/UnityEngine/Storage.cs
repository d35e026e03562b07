// Stand-in for the Unity engine's PlayerPrefs, Application, Resources and Debug. PlayerPrefs are
// kept on disk in the persistent data folder, which the PERSISTENT_DATA_PATH environment variable
// names (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DragonIsland");
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>The player stops at the end of the current frame.</summary>
        public static void Quit()
        {
            Engine.QuitRequested = true;
        }
    }

    /// <summary>One value per key, with its type: a Get of another type gives the default.</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> values;
        private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, string>();
                }
                return values;
            }
        }

        private static string Get(string key, string type)
        {
            return Values.TryGetValue(key, out string stored) && stored.StartsWith(type) ? stored.Substring(type.Length) : null;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            string value = Get(key, "i:");
            return value == null ? defaultValue : int.Parse(value, CultureInfo.InvariantCulture);
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            string value = Get(key, "f:");
            return value == null ? defaultValue : float.Parse(value, CultureInfo.InvariantCulture);
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Get(key, "s:") ?? defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = "i:" + value.ToString(CultureInfo.InvariantCulture);
        }

        public static void SetFloat(string key, float value)
        {
            Values[key] = "f:" + value.ToString("R", CultureInfo.InvariantCulture);
        }

        public static void SetString(string key, string value)
        {
            Values[key] = "s:" + value;
        }

        public static void Save()
        {
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }

        /// <summary>Forgets what is in memory; the next read loads the file again.</summary>
        internal static void Unload()
        {
            values = null;
        }
    }

    public static class Resources
    {
        /// <summary>This project ships no Resources folder, so nothing is found.</summary>
        public static T Load<T>(string path) where T : Object
        {
            return null;
        }
    }

    /// <summary>The player's log: a file in the persistent data folder, never the screen.</summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            File.AppendAllText(Path.Combine(Application.persistentDataPath, "log.txt"), message + Environment.NewLine);
        }

        public static void LogException(Exception exception)
        {
            Log(exception);
        }
    }
}
