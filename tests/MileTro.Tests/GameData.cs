using System;
using System.IO;
using UnityEngine;

namespace MileTro.Tests
{
    /// <summary>
    /// The game's data as Prepare and InitStage load it (GlobalConst, languages, config tables),
    /// read from the package that the build packs beside the tests.
    /// </summary>
    static class GameData
    {
        public static void Load()
        {
            PlayerLoop.Reset();
            Application.dataPath = Path.Combine(AppContext.BaseDirectory, "assets.zip");
            Application.persistentDataPath = NewFolder();
            ResourceMgr.Instance.InitApk();
            Ixvera.Common.GlobalConst.LoadConstDb();
            LanguageMgr.Instance = new LanguageMgr();
            LanguageMgr.Instance.Init();
            ConfigMgr.Instance = new ConfigMgr();
            ConfigMgr.Instance.Init();
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "miletro-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
