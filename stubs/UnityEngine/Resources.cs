// Stand-in for the Unity engine (UnityEngine.Resources): loads the game's own assets from the package Application.dataPath names.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine {
    public static class Resources {
        static readonly string[] s_Extensions = { ".txt", ".json", ".bytes", ".csv", "" };

        // Art the game has no files for: asking for it gives a blank object named after the asset.
        static readonly string[] s_ArtTypes = {
            "UnityEngine.Sprite", "UnityEngine.Texture", "UnityEngine.AudioClip", "UnityEngine.Material", "UnityEngine.Font", "UnityEngine.Shader"
        };

        public static Object Load(string path) {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object {
            return (T)Load(path, typeof(T));
        }

        // A view ("assets/<path>.json" holding a prefab's GameObject tree, see ViewLoader) gives its template
        // GameObject when a GameObject (or any Object) is asked for; an art placeholder ("assets/<path>.json" holding
        // {"asset": "UnityEngine.AudioClip"}, an art type) gives a blank asset of that type when any Object is asked
        // for; a text file ("assets/<path>.txt|.json|.bytes|.csv" or without extension) gives a TextAsset; art asked
        // for by its type gives a blank placeholder; missing assets give null.
        public static Object Load(string path, Type systemTypeInstance) {
            if (path == null || systemTypeInstance == null) return null;
            string assetName = path.Substring(path.LastIndexOf('/') + 1);
            if (IsArt(systemTypeInstance)) {
                Object art = (Object)Activator.CreateInstance(systemTypeInstance, true);
                art.name = assetName;
                return art;
            }
            if (systemTypeInstance.IsAssignableFrom(typeof(GameObject))) {
                GameObject view = ViewLoader.Load(path);
                if (view != null) return view;
                Type placeholder = ViewLoader.PlaceholderType(path);
                if (placeholder != null && IsArt(placeholder) && systemTypeInstance.IsAssignableFrom(placeholder)) {
                    Object art = (Object)Activator.CreateInstance(placeholder, true);
                    art.name = assetName;
                    return art;
                }
            }
            if (!systemTypeInstance.IsAssignableFrom(typeof(TextAsset))) return null;
            byte[] bytes = ReadAsset(path, s_Extensions);
            if (bytes == null) return null;
            TextAsset asset = new TextAsset(bytes);
            asset.name = assetName;
            return asset;
        }

        // Loaded at once; the request reports done on the next frame.
        public static ResourceRequest LoadAsync(string path, Type type) {
            ResourceRequest request = new ResourceRequest();
            request.m_Asset = Load(path, type);
            return request;
        }

        public static AsyncOperation UnloadUnusedAssets() {
            return new AsyncOperation();
        }

        static bool IsArt(Type type) {
            for (Type t = type; t != null; t = t.BaseType) {
                if (Array.IndexOf(s_ArtTypes, t.FullName) >= 0) return true;
            }
            return false;
        }

        // The bytes of the first of "assets/<path><extension>" found in the package.
        internal static byte[] ReadAsset(string path, params string[] extensions) {
            string dataPath = Application.dataPath;
            if (string.IsNullOrEmpty(dataPath)) return null;
            if (File.Exists(dataPath)) {
                using (ZipArchive zip = ZipFile.OpenRead(dataPath)) {
                    foreach (string ext in extensions) {
                        ZipArchiveEntry entry = zip.GetEntry("assets/" + path + ext);
                        if (entry == null || entry.FullName.EndsWith("/")) continue;
                        using (Stream s = entry.Open()) {
                            MemoryStream ms = new MemoryStream();
                            s.CopyTo(ms);
                            return ms.ToArray();
                        }
                    }
                }
                return null;
            }
            foreach (string ext in extensions) {
                string file = Path.Combine(dataPath, "assets", path + ext);
                if (File.Exists(file)) return File.ReadAllBytes(file);
            }
            return null;
        }
    }

    // A text or binary asset.
    public class TextAsset : Object {
        readonly byte[] m_Bytes;

        internal TextAsset(byte[] bytes) {
            m_Bytes = bytes;
        }

        public byte[] bytes { get { return m_Bytes; } }

        // The bytes as UTF-8 (a byte order mark is dropped).
        public string text {
            get {
                int skip = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return System.Text.Encoding.UTF8.GetString(m_Bytes, skip, m_Bytes.Length - skip);
            }
        }

        public override string ToString() { return text; }
    }
}
