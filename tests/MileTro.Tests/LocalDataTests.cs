/*
 * Tests LocalDataUtil against a temp folder that the constructor sets as persistentDataPath and
 * Dispose deletes with all its files. Each test starts with no saved data; the files land in a
 * LocalData folder there.
 */
using System;
using System.IO;
using MileTroUtils;
using Swift.Lib;
using UnityEngine;
using Xunit;

namespace MileTro.Tests
{
    // Local data saved in files (optionally encrypted) and loaded back.
    public class LocalDataTests : IDisposable
    {
        /// <summary>
        /// A new folder name per instance keeps tests from reading each other's files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "miletro-local-" + Guid.NewGuid().ToString("N"));

        public LocalDataTests()
        {
            Directory.CreateDirectory(dir);
            Application.persistentDataPath = dir;
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        static Dbase Sample()
        {
            var db = new Dbase();
            db["coins"] = 120;
            db["name"] = "guest";
            db["cards"] = new int[] { 3, 5, 8 };
            return db;
        }

        [Fact]
        public void SavesADbaseToAFileAndLoadsItBackPlainAndEncrypted()
        {
            LocalDataUtil.SaveToLocal("plain", Sample());
            LocalDataUtil.SaveToLocal("secret", Sample(), true);

            Dbase plain = LocalDataUtil.ReadLocalDb("plain");
            // The encrypted file is read back with the same true flag it was saved with.
            Dbase secret = LocalDataUtil.ReadLocalDb("secret", true);
            Assert.Equal(120, plain.QueryInt("coins"));
            Assert.Equal(new int[] { 3, 5, 8 }, plain.QueryIntArray("cards"));
            Assert.Equal("guest", secret.QueryString("name"));
            // The encrypted save is named secret.mer, and the saved name must not appear in its
            // text.
            Assert.DoesNotContain("guest", File.ReadAllText(Path.Combine(dir, "LocalData", "secret.mer")));
        }

        [Fact]
        public void AMissingOrClearedFileReadsAsEmpty()
        {
            LocalDataUtil.SaveToLocal("note", "hello");
            Assert.Equal("hello", LocalDataUtil.ReadFromLocal("note"));
            LocalDataUtil.ClearLocal();
            // After ClearLocal a missing file reads as an empty string, not null or an exception,
            // and a later save reads back as before.
            Assert.Equal(string.Empty, LocalDataUtil.ReadFromLocal("note"));
            LocalDataUtil.SaveToLocal("note", "again");
            Assert.Equal("again", LocalDataUtil.ReadFromLocal("note"));
        }

    }
}
