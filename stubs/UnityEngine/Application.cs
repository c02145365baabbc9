// Stand-in for Unity's Application, PlayerPrefs and LayerMask: the data folder, opening a URL
// (printed), player settings kept in a file, and layer numbers from the project's layer list.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        private static string dataPath = Path.Combine(AppContext.BaseDirectory, "PersistentData");

        /// <summary>A run or a test may point this at its own folder.</summary>
        public static string persistentDataPath
        {
            get { return dataPath; }
            set { dataPath = value; PlayerPrefs.Reload(); }
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("[OpenURL] " + url);
            Debug.Log("OpenURL " + url);
        }
    }

    /// <summary>
    /// Key/value settings kept in PlayerPrefs.txt under Application.persistentDataPath, one
    /// "key=value" a line; Save writes the file.
    /// </summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> values;

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string line in File.ReadAllLines(FilePath))
                        {
                            int eq = line.IndexOf('=');
                            if (eq > 0)
                                values[line.Substring(0, eq)] = line.Substring(eq + 1);
                        }
                    }
                }
                return values;
            }
        }

        internal static void Reload()
        {
            values = null;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            string value;
            return Values.TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value.ToString();
        }

        public static string GetString(string key, string defaultValue = "")
        {
            string value;
            return Values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value.Replace("\n", " ");
        }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in Values)
                lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(FilePath, lines);
        }
    }

    public static class LayerMask
    {
        /// <summary>
        /// The layer number from the project's layer list (Resources/Layers.txt, "number name" a
        /// line), or -1 when the name is not there.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            TextAsset list = Resources.Load("Layers") as TextAsset;
            if (list == null)
                return -1;
            foreach (string line in list.text.Split('\n'))
            {
                string[] parts = line.Trim().Split(' ');
                if (parts.Length == 2 && parts[1] == layerName)
                    return int.Parse(parts[0]);
            }
            return -1;
        }
    }
}
