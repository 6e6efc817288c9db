// Stand-in for the Unity engine (UnityEngine.PlayerPrefs): saved key/value settings, kept in PlayerPrefs.txt under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine {
    // File format: one entry a line, "<i|f|s>\t<key>\t<value>", with '\\', tab and newlines escaped.
    // The file is read on first use (again after persistentDataPath changes) and rewritten on every change.
    // Without a persistentDataPath the values live in memory only.
    public static class PlayerPrefs {
        const string FileName = "PlayerPrefs.txt";

        struct Entry {
            internal char type;
            internal string value;
        }

        static Dictionary<string, Entry> s_Values;

        internal static void Unload() {
            s_Values = null;
        }

        static string FilePath() {
            string dir = Application.persistentDataPath;
            return string.IsNullOrEmpty(dir) ? null : Path.Combine(dir, FileName);
        }

        static Dictionary<string, Entry> Values() {
            if (s_Values != null) return s_Values;
            s_Values = new Dictionary<string, Entry>();
            string path = FilePath();
            if (path != null && File.Exists(path)) {
                foreach (string line in File.ReadAllLines(path, Encoding.UTF8)) {
                    string[] parts = line.Split('\t');
                    if (parts.Length != 3 || parts[0].Length != 1) continue;
                    Entry e;
                    e.type = parts[0][0];
                    e.value = Unescape(parts[2]);
                    s_Values[Unescape(parts[1])] = e;
                }
            }
            return s_Values;
        }

        public static void Save() {
            string path = FilePath();
            if (path == null) return;
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, Entry> pair in Values()) {
                sb.Append(pair.Value.type).Append('\t').Append(Escape(pair.Key)).Append('\t').Append(Escape(pair.Value.value)).Append('\n');
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }

        static string Escape(string s) {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s) {
            if (s.IndexOf('\\') < 0) return s;
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++) {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length) {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                } else {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        static void Set(string key, char type, string value) {
            Entry e;
            e.type = type;
            e.value = value;
            Values()[key] = e;
            // Every change rewrites the whole file at once, unlike Unity, which keeps changes in
            // memory until Save is called or the application quits; DeleteKey and DeleteAll save
            // the same way.
            Save();
        }

        static bool TryGet(string key, char type, out string value) {
            Entry e;
            if (key != null && Values().TryGetValue(key, out e) && e.type == type) {
                value = e.value;
                return true;
            }
            value = null;
            return false;
        }

        public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue) {
            string s;
            return TryGet(key, 'i', out s) ? int.Parse(s, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }

        public static float GetFloat(string key) { return GetFloat(key, 0f); }

        public static float GetFloat(string key, float defaultValue) {
            string s;
            return TryGet(key, 'f', out s) ? float.Parse(s, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetString(string key, string value) { Set(key, 's', value ?? ""); }

        public static string GetString(string key) { return GetString(key, ""); }

        public static string GetString(string key, string defaultValue) {
            string s;
            return TryGet(key, 's', out s) ? s : defaultValue;
        }

        public static bool HasKey(string key) { return key != null && Values().ContainsKey(key); }

        public static void DeleteKey(string key) {
            if (key != null && Values().Remove(key)) Save();
        }

        public static void DeleteAll() {
            Values().Clear();
            Save();
        }
    }
}
