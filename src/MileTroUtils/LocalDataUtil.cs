/*
 * Stores small values in two places. Profile entries are PlayerPrefs strings. Local entries are
 * UTF-8 files in a LocalData folder under the external persistence path, named after the caller's
 * name plus the .mer suffix. A Dbase is turned into a string with SerializeUtil before it goes to
 * either store. Local text can pass through EnctryptUtil.DesEncrypt on the way out and
 * EnctryptUtil.DesDecrypt on the way in.
 */
using System.IO;
using System.Text;
using UnityEngine;
using Swift;
using Swift.Lib;

namespace MileTroUtils
{
    public static class LocalDataUtil
    {
        /// <summary>
        /// The folder name is added after the persistence path with slashes on both sides. For
        /// example, fileName "save" becomes &lt;persistence path&gt;/LocalData/save.mer.
        /// </summary>
        const string LocalRoot = "/LocalData/";
        const string Suffix = ".mer";

        const string EncptyKey = "";

        static string GetLocalRoot()
        {
            return SystemInfoEx.GetExternalPersistencePath() + LocalRoot;
        }

        static string GetLocalPath(string fileName)
        {
            return SystemInfoEx.GetExternalPersistencePath() + LocalRoot + fileName;
        }

        // Profile
        public static void ClearProfile()
        {
            // Deletes every PlayerPrefs key, including keys written outside this class.
            PlayerPrefs.DeleteAll();
        }

        public static void SaveProfile(string key, string value)
        {
            PlayerPrefs.SetString(key, value);
            // Save writes the preferences to disk right away instead of waiting for the
            // application to quit.
            PlayerPrefs.Save();
        }

        public static void SaveProfile(string key, Dbase db)
        {
            string value = SerializeUtil.Serialize(db);
            PlayerPrefs.SetString(key, value);
            PlayerPrefs.Save();
        }
        public static string ReadProfile(string key)
        {
            // A missing key yields an empty string.
            return PlayerPrefs.GetString(key);
        }

        public static Dbase ReadProfileDb(string key)
        {
            string value = ReadProfile(key);
            return SerializeUtil.Deserialize<Dbase>(value);
        }

        // 本地
        public static void ClearLocal()
        {
            string dir = GetLocalRoot();
            if (Directory.Exists(dir))
            {
                // The delete is recursive, so every saved file and subfolder is removed with the
                // folder.
                Directory.Delete(dir, true);
            }
        }

        public static void SaveToLocal(string fileName, string content, bool enctrypt = false)
        {
            string dir = GetLocalRoot();
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            // Callers pass the name without the suffix; .mer is appended here and in
            // ReadFromLocal.
            string path = GetLocalPath(fileName + Suffix);

            if (enctrypt)
            {
                content = EnctryptUtil.DesEncrypt(content);
            }

            // Overwrites any existing file of the same name.
            File.WriteAllText(path, content, Encoding.UTF8);
        }

        public static string ReadFromLocal(string fileName, bool desEnctrypt = false)
        {
            string path = GetLocalPath(fileName + Suffix);
            if (!File.Exists(path))
            {
                // A missing file reads as an empty string instead of throwing. In that case
                // decryption is skipped even when desEnctrypt is set.
                return string.Empty;
            }

            string content = File.ReadAllText(path, Encoding.UTF8);

            if (desEnctrypt)
            {
                content = EnctryptUtil.DesDecrypt(content);
            }

            return content;
        }

        public static void SaveToLocal(string fileName, Dbase db, bool enctrypt = false)
        {
            string content = SerializeUtil.Serialize(db);
            SaveToLocal(fileName, content, enctrypt);
        }

        public static Dbase ReadLocalDb(string fileName, bool desEnctrypt = false)
        {
            string content = ReadFromLocal(fileName, desEnctrypt);
            return SerializeUtil.Deserialize<Dbase>(content);
        }
    }
}
