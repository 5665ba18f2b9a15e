// Stand-in for Unity's PlayerPrefs: whole numbers kept in the file PlayerPrefs.txt in the working
// folder, read when first used and written on every change, so a save outlives the program.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;
        static string path;

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            Load();
            return values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Load();
            values[key] = value;
            File.WriteAllLines(path, values.Select(pair => pair.Key + " " + pair.Value));
        }

        // A new start of the program reads the file again, from the working folder it has then.
        internal static void Reload()
        {
            values = null;
        }

        static void Load()
        {
            if (values != null)
                return;
            path = Path.GetFullPath("PlayerPrefs.txt");
            values = new Dictionary<string, int>();
            if (!File.Exists(path))
                return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] pair = line.Split(' ');
                values[pair[0]] = int.Parse(pair[1]);
            }
        }
    }
}
