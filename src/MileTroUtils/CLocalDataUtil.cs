/*
 * Exposes LocalDataUtil's profile and file storage to CLua scripts and forwards each call
 * unchanged. Profile entries live in PlayerPrefs under a key. Local entries live in files under
 * the LocalData folder, stored either as text or as a serialized Dbase.
 */
using MileTroUtils;
using Swift;
using Swift.Lib;

namespace MileTroUtils
{
    /// <summary>
    /// 提供给CLua调用的LocalData工具集
    /// </summary>
    public static class CLocalDataUtil
    {
        // Profile
        public static void ClearProfile()
        {
            LocalDataUtil.ClearProfile();
        }

        public static void SaveProfile(string key, string value)
        {
            LocalDataUtil.SaveProfile(key, value);
        }

        public static void SaveProfile(string key, Dbase db)
        {
            LocalDataUtil.SaveProfile(key, db);
        }

        public static string  ReadProfile(string key)
        {
            return LocalDataUtil.ReadProfile(key);
        }

        public static Dbase ReadProfileDb(string key)
        {
            return LocalDataUtil.ReadProfileDb(key);
        }

        // 本地
        public static void ClearLocal()
        {
            LocalDataUtil.ClearLocal();
        }

        /// <summary>
        /// A file saved with enctrypt set must be read back with desEnctrypt set; otherwise the
        /// stored encrypted text is returned as is.
        /// </summary>
        public static void SaveToLocal(string fileName, string content, bool enctrypt = false)
        {
            LocalDataUtil.SaveToLocal(fileName, content, enctrypt);
        }

        public static string ReadFromLocal(string fileName, bool desEnctrypt = false)
        {
            return LocalDataUtil.ReadFromLocal(fileName, desEnctrypt);
        }

        /// <summary>
        /// The Dbase overload shares file names with the text overload, so a Dbase entry and a text
        /// entry with the same name overwrite each other.
        /// </summary>
        public static void SaveToLocal(string fileName, Dbase db, bool enctrypt = false)
        {
            LocalDataUtil.SaveToLocal(fileName, db, enctrypt);
        }

        public static Dbase ReadLocalDb(string fileName, bool desEnctrypt = false)
        {
            return LocalDataUtil.ReadLocalDb(fileName, desEnctrypt);
        }
    }
}
