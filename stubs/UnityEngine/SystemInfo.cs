// Stand-in for the Unity engine (UnityEngine.SystemInfo): facts about the device the player runs on.
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine {
    public static class SystemInfo {
        static string s_UniqueIdentifier;

        public static string deviceModel { get { return "Linux " + RuntimeInformation.OSArchitecture; } }

        public static string deviceName { get { return Environment.MachineName; } }

        // Stable for a machine: a hash of its name.
        public static string deviceUniqueIdentifier {
            get {
                if (s_UniqueIdentifier == null) {
                    using (SHA1 sha = SHA1.Create()) {
                        byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName));
                        StringBuilder sb = new StringBuilder();
                        foreach (byte b in hash) sb.Append(b.ToString("x2"));
                        s_UniqueIdentifier = sb.ToString();
                    }
                }
                return s_UniqueIdentifier;
            }
        }

        public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
    }
}
