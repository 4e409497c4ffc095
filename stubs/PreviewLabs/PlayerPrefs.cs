// Stand-in for PreviewLabs' PlayerPrefs (the asset isn't available here): a typed key/value store kept
// in memory and in one file, playerprefs.txt, under Application.persistentDataPath. It is read on first
// access (and again whenever persistentDataPath has changed); Flush writes it. One entry per line:
// type tag (i, f, s, b), key and value, tab-separated, with \ tab and line breaks escaped.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace PreviewLabs
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string loadedFrom;
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        static string FilePath => Path.Combine(UnityEngine.Application.persistentDataPath ?? "", "playerprefs.txt");

        static Dictionary<string, object> Store
        {
            get
            {
                string path = FilePath;
                if (path == loadedFrom) return values;
                values.Clear();
                loadedFrom = path;
                if (!File.Exists(path)) return values;
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] p = line.Split('\t');
                    if (p.Length != 3) continue;
                    string v = Unescape(p[2]);
                    values[Unescape(p[1])] = p[0] == "i" ? int.Parse(v, Inv) : p[0] == "f" ? float.Parse(v, Inv) : p[0] == "b" ? v == "1" : (object)v;
                }
                return values;
            }
        }

        static T Get<T>(string key, T defaultValue) => Store.TryGetValue(key, out object v) && v is T t ? t : defaultValue;

        public static void SetInt(string key, int value) => Store[key] = value;
        public static void SetFloat(string key, float value) => Store[key] = value;
        public static void SetString(string key, string value) => Store[key] = value ?? "";
        public static void SetBool(string key, bool value) => Store[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0f) => Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static bool GetBool(string key, bool defaultValue = false) => Get(key, defaultValue);
        public static bool HasKey(string key) => Store.ContainsKey(key);
        public static void DeleteKey(string key) => Store.Remove(key);
        public static void DeleteAll() => Store.Clear();

        public static void Flush()
        {
            var sb = new StringBuilder();
            foreach (var kv in Store)
            {
                object v = kv.Value;
                string tag = v is int ? "i" : v is float ? "f" : v is bool ? "b" : "s";
                string text = v is float f ? f.ToString("R", Inv) : v is bool b ? (b ? "1" : "0") : System.Convert.ToString(v, Inv);
                sb.Append(tag).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(text)).Append('\n');
            }
            string dir = Path.GetDirectoryName(loadedFrom);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(loadedFrom, sb.ToString());
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");

        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    c = n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
