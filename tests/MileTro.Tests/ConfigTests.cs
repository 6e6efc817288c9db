/*
 * Checks that the same loading steps the program runs at start give the values the game's getters
 * read, and that the table loaders keep their rules. xUnit builds a new ConfigTests for each test,
 * so each test starts from a fresh GameData.Load in the constructor and ends in Dispose, which
 * removes any patch and loads again. A test that patches a table writes the file with WritePatch
 * first and only then rebuilds ConfigMgr or calls GlobalConst.LoadConstDb, because a patch is only
 * seen when its table is read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json.Nodes;
using Ixvera.Common;
using MileTroUtils;
using Swift;
using Xunit;

namespace MileTro.Tests
{
    // The start's config step (GlobalConst, languages, the client and shared tables) and the rules of
    // the loaders: the local patch folder over the package, CSV comments and row filters, missing
    // keys and tables.
    public class ConfigTests : IDisposable
    {
        /// <summary>
        /// Load also points persistentDataPath at a new empty temp folder before reading the
        /// package.
        /// </summary>
        public ConfigTests()
        {
            GameData.Load();
        }

        // The patches and the changed constants are not left to the tests that follow.
        public void Dispose()
        {
            // The folder only exists if a test wrote a patch, and Directory.Delete throws on a
            // missing folder, hence the check; true removes everything under it.
            if (Directory.Exists(ResourcePathUtil.LocalPatchPath))
            {
                Directory.Delete(ResourcePathUtil.LocalPatchPath, true);
            }
            // The delete must come before this reload, so the reload reads the packaged tables and
            // not the patch.
            GameData.Load();
        }

        [Fact]
        public void LoadsTheConfigAsTheProgramDoesAndReadsItThroughTheGameGetters()
        {
            // Each assert reads a different table through its getter, so a failure points at the
            // table whose load went wrong.
            Assert.Equal("1.0.0", GlobalConst.Client_Ver);
            Assert.Equal(SoundType.Music, ConfigMgr.Instance.GetSound("prepare").type);
            Assert.Equal("GameTip1", ConfigMgr.Instance.GetGameTip(1).tip);
            Assert.NotEmpty(ConfigMgr.Instance.GetPool("Common").set);
            Assert.Equal(1001, ConfigMgr.Instance.GetStage(1001).id);
            Assert.Equal("en", LanguageMgr.Instance.Language);  // the system language, nothing saved
            // With en as the language, the key Confirm reads OK from that language's table.
            Assert.Equal("OK", LanguageMgr.Instance.GetValue("Confirm"));
        }

        [Fact]
        public void AMissingKeyGivesNothingAndAnUntranslatedTextShowsItsKey()
        {
            // Lookups by an unknown, null or empty name, or by a negative id, give null instead of
            // throwing.
            Assert.Null(ConfigMgr.Instance.GetPool("NoSuchPool"));
            Assert.Null(ConfigMgr.Instance.GetPool(null));
            Assert.Null(ConfigMgr.Instance.GetSound(""));
            Assert.Null(ConfigMgr.Instance.GetGameTip(-1));
            Assert.Null(ConfigMgr.Instance.GetStage(-1));
            // A second argument outside the table also gives null.
            Assert.Null(ConfigMgr.Instance.GetTalent(1, 99));

            // GetValue falls back to the key itself, so an untranslated text still shows
            // something, while FormatValue gives an empty string for the same key.
            Assert.Equal("NoSuchText", LanguageMgr.Instance.GetValue("NoSuchText"));
            Assert.Equal(string.Empty, LanguageMgr.Instance.FormatValue("NoSuchText", 1));
            // The response is split on $: the first part is the text key and the rest, 5 and 2,
            // fill its placeholders in order.
            Assert.Equal("Spend 5 gems for 2 hearts?", LanguageMgr.Instance.GetResponseDesc("BuyHeartTip$5$2"));
            Assert.Equal(string.Empty, LanguageMgr.Instance.GetResponseDesc(null));
        }

        [Fact]
        public void AMissingTableThrowsNamingIt()
        {
            // Any exception type passes, but its message must name the missing table.
            Exception json = Assert.ThrowsAny<Exception>(() => JsonHelper.ReadConfig<LanguageInfo>("NoSuch_json"));
            Assert.Contains("NoSuch_json", json.Message);
            Exception csv = Assert.ThrowsAny<Exception>(() => CsvHelper.ReadIntCsv<GameTipInfo>("NoSuch_csv"));
            Assert.Contains("NoSuch_csv", csv.Message);
        }

        /// <summary>
        /// Row is the row type for ReadStringCsv: the header's column names map onto its
        /// properties, and the first column becomes the dictionary key.
        /// </summary>
        class Row
        {
            public int level { get; set; }
            public string name { get; set; }

            // The row filter: a row whose Init gives false is left out of the table.
            public bool Init()
            {
                return name != "dropped";
            }
        }

        [Fact]
        public void ACsvSkipsCommentAndBlankLinesAndDropsTheRowsItsInitRefuses()
        {
            // Two # lines and a blank line are skipped, the header has spaces around level that
            // must be trimmed, row b has an empty level cell, and row c is refused by Init.
            string text = "# key, level, name\r\nkey, level ,name\r\n# a comment between rows\r\n\r\na,3,first\r\nb,,second\r\nc,1,dropped\r\n";

            Dictionary<string, Row> rows = CsvHelper.ReadStringCsv<Row>(Encoding.UTF8.GetBytes(text));

            // The test expects the keys in file order, a then b, with c gone.
            Assert.Equal(new[] { "a", "b" }, rows.Keys);
            Assert.Equal(3, rows["a"].level);
            Assert.Equal("first", rows["a"].name);
            Assert.Equal(0, rows["b"].level);  // an empty int cell
            // A key seen twice, a here, makes the read throw rather than keep either row; this
            // text also uses bare \n line ends.
            Assert.ThrowsAny<Exception>(() => CsvHelper.ReadStringCsv<Row>(Encoding.UTF8.GetBytes("key,level\na,1\na,2\n")));
        }

        [Fact]
        public void AFileInTheLocalPatchFolderReplacesThePackagedOne()
        {
            // A patched table, saved with a byte order mark, as an update writes it.
            WritePatch("Configs/GameTip_csv.csv", "\uFEFF# patched\r\nid,tip\r\n1,PatchedTip\r\n");

            // A new ConfigMgr is needed because the one made in the constructor read its tables
            // before the patch existed.
            ConfigMgr.Instance = new ConfigMgr();
            ConfigMgr.Instance.Init();

            Assert.Equal("PatchedTip", ConfigMgr.Instance.GetGameTip(1).tip);
            Assert.Null(ConfigMgr.Instance.GetGameTip(2));  // the whole file is replaced, not merged
            Assert.Equal(SoundType.Music, ConfigMgr.Instance.GetSound("prepare").type);  // others from the package
        }

        [Fact]
        public void GlobalConstDerivesCardAndSwordLevelsAndTimesFromItsTable()
        {
            // The packaged table is read and only the fields under test are changed, so the
            // patched file still holds every other constant LoadConstDb reads.
            JsonNode consts = JsonNode.Parse(Encoding.UTF8.GetString(CommonLayer.ReadBytes("Configs/SCShare/GlobalConst_json.txt")));
            consts["CommonRequireCards"] = new JsonArray(2, 4, 10);
            consts["SwordUpgradeRequireCoin"] = new JsonArray(100, 300);
            consts["ChallengeResetInterval"] = 2;  // hours
            consts["Get_Heart_Interval_Time"] = 5;  // minutes
            consts["NameCd"] = 3;  // days
            WritePatch("Configs/SCShare/GlobalConst_json.txt", consts.ToJsonString());

            GlobalConst.LoadConstDb();

            // With CommonRequireCards of 2, 4 and 10, rarity 1 reaches level 4, a full card takes
            // 2+4+10=16 cards, and the upgrade at level 2 reads the second entry, 4; level 4 and
            // rarity 5 fall outside the table.
            Assert.Equal(4, GlobalConst.GetCardMaxLevel(1));
            Assert.Equal(16, GlobalConst.GetCardFullNumber(1));
            Assert.Equal(4, GlobalConst.GetUpgradeRequireCards(1, 2));
            Assert.Equal(-1, GlobalConst.GetUpgradeRequireCards(1, 4));  // past the table
            Assert.Equal(-1, GlobalConst.GetUpgradeRequireCards(5, 1));  // no such rarity
            Assert.Equal(0, GlobalConst.GetCardMaxLevel(5));
            // Two sword upgrade costs give three levels, one more than the entries, as with cards.
            Assert.Equal(3, GlobalConst.SwordMaxLevel);
            // Intervals are held in milliseconds: 2 hours is 7,200,000, 5 minutes 300,000 and 3
            // days 259,200,000.
            Assert.Equal(2 * 3600000L, GlobalConst.ChallengeResetInterval);
            Assert.Equal(5 * 60000L, GlobalConst.Get_Heart_Interval_Time);
            Assert.Equal(3 * 86400000L, GlobalConst.NameCd);
        }

        [Fact]
        public void StagesOfOneNumberAndDifficultyFormOneOrderedGroup()
        {
            // Asking with any member's id gives its whole group ordered by id; 3002 sits in the
            // middle of 3001 to 3003.
            List<StageInfo> challenge = ConfigMgr.Instance.GetStages(3002);

            Assert.Equal(new[] { 3001, 3002, 3003 }, challenge.ConvertAll(s => s.id));
            // Assert.Same shows every member, and GetChallengeStage(1), returns the same list
            // object rather than a new list per call.
            Assert.Same(challenge, ConfigMgr.Instance.GetStages(3003));
            Assert.Same(challenge, ConfigMgr.Instance.GetChallengeStage(1));
            Assert.Equal(new[] { 7003, 7004 }, ConfigMgr.Instance.GetSelectCardStage(2).ConvertAll(s => s.id));
            // A stage alone in its group still gets a one-item list, and an unknown id gets null.
            Assert.Equal(new[] { 1001 }, ConfigMgr.Instance.GetStages(1001).ConvertAll(s => s.id));
            Assert.Null(ConfigMgr.Instance.GetStages(-1));
        }

        [Fact]
        public void ArenasConflictsAndTopLevelsFollowTheSharedTables()
        {
            // Arena 1 holds cups below 300, arena 2 (the last) everything above.
            Assert.Equal(1, ConfigMgr.Instance.GetPvpCombatFieldByCup(0).fieldId);
            Assert.Equal(1, ConfigMgr.Instance.GetPvpCombatFieldByCup(299).fieldId);
            Assert.Equal(2, ConfigMgr.Instance.GetPvpCombatFieldByCup(300).fieldId);
            // int.MaxValue still lands in the last arena, so it has no upper bound.
            Assert.Equal(2, ConfigMgr.Instance.GetPvpCombatFieldByCup(int.MaxValue).fieldId);

            // 1002 lists 1010: a conflict either way round.
            Assert.True(ConfigMgr.Instance.CheckSelectCardConflict(1002, 1010));
            Assert.True(ConfigMgr.Instance.CheckSelectCardConflict(1010, 1002));
            // 1002 does not list 1008, so that pair is no conflict.
            Assert.False(ConfigMgr.Instance.CheckSelectCardConflict(1002, 1008));

            Assert.Equal(10, GlobalConst.PlayerMaxLevel);  // level rows 1..9
            Assert.Equal(5, GlobalConst.TalentMaxLevel[1]);
            Assert.Equal(new[] { 1, 2, 3 }, GlobalConst.Talents);
            Assert.Equal(2, GlobalConst.MaxPvpCombatField);
        }

        [Fact]
        public void ASavedLanguageChoiceWinsOverTheSystemLanguageOnTheNextStart()
        {
            // changed stays null until the callback runs; ChangeLanguage reports false when asked
            // for the language already in use and true when it switched.
            bool? changed = null;
            LanguageMgr.Instance.ChangeLanguage("en", c => changed = c);
            Assert.False(changed);
            LanguageMgr.Instance.ChangeLanguage("cn", c => changed = c);
            Assert.True(changed);

            // A new LanguageMgr stands for the next start: its Init finds the saved cn choice
            // instead of the system en.
            LanguageMgr next = new LanguageMgr();
            next.Init();
            Assert.Equal("cn", next.Language);
            Assert.Equal("确定", next.GetValue("Confirm"));

            // With switching turned off, the configured default is used whatever was saved.
            GlobalConst.EnableChangeLang = false;
            GlobalConst.Def_Language = "en";
            next.Init();
            Assert.Equal("OK", next.GetValue("Confirm"));
        }

        [Fact]
        public void TheServerTimeRunsAtTheOffsetTheServerLastReported()
        {
            long hour = 3600000L;
            // The server is reported one hour ahead of the local clock, and GetServerTime then
            // adds that offset to the local time.
            CommonLayer.SetServerTimeInfo(TimeUtil.GetTime() + hour, 8);
            long offset = CommonLayer.GetServerTime() - TimeUtil.GetTime();
            // Reset to no offset at once, so the shifted clock does not reach later tests.
            CommonLayer.SetServerTimeInfo(TimeUtil.GetTime(), 8);

            // A second either way allows for the clock moving between the calls.
            Assert.InRange(offset, hour - 1000, hour + 1000);
        }

        static void WritePatch(string path, string text)
        {
            string file = Path.Combine(ResourcePathUtil.LocalPatchPath, path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text, new UTF8Encoding(false));
        }
    }
}
