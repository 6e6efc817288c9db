/*
 * Tests the Lua bridge through the program's own startup: the constructor loads game data and puts
 * in a fresh ScriptMgr, and each test calls StartScripts, whose Init creates the LuaEnv and runs
 * the main script. Scripts reach C# types under CS, return values to C# as an object array, and
 * use hotfix tables to replace DlgUtil's static methods. Dispose clears each hotfix a test may
 * have set before it disposes the env.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixvera.Common;
using MileTroUtils;
using Swift.Lib;
using XLua;
using Xunit;

namespace MileTro.Tests
{
    // A Lua script reaches the wrapped C# classes through the generated wrappers, and hotfix
    // fields call into Lua when set. The LuaEnv is the program's own, made by ScriptMgr.Init.
    public class LuaTests : IDisposable
    {
        public LuaTests()
        {
            GameData.Load();
            ScriptMgr.Instance = new ScriptMgr();
        }

        public void Dispose()
        {
            LuaEnv env = ScriptMgr.Instance.LuaEnv;
            // The env is null when a test never called StartScripts, and then there is nothing to
            // undo.
            if (env == null)
                return;
            // DlgUtil's hotfix fields are static: a patch left set would outlive this LuaEnv.
            env.DoString("xlua.hotfix(CS.MileTro.DlgUtil, {GetShopCaptionBackIndex = false, OpenBoxDlg = false, GetCashName = false, GetTimeDesc = false})");
            // Collecting first lets objects that still hold Lua references be finalized before the
            // env they point into is disposed.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            env.Dispose();
            ScriptMgr.Instance = new ScriptMgr();
        }

        static LuaEnv StartScripts()
        {
            ScriptMgr.Instance.Init();
            return ScriptMgr.Instance.LuaEnv;
        }

        static void WritePatchScript(string module, string chunk)
        {
            // Dots in the module name become folders, so fix.dlgutil is Lua/fix/dlgutil.lua under
            // the patch folder.
            string path = Path.Combine(ResourcePathUtil.LocalPatchPath, "Lua", module.Replace('.', '/') + ".lua");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, chunk);
        }

        [Fact]
        public void AScriptBuildsAWrappedObjectAndReachesStaticsConstantsAndEnums()
        {
            // Values set from Lua fill the int, string and bool fields, and a Lua table fills the
            // string[] field; numbers returned to C# come back as long, hence 3L, 4L and 15L
            // below.
            object[] r = StartScripts().DoString(@"
                local info = CS.MileTro.TutorialTriggerInfo()
                info.triggerType = 3
                info.triggerDrama = 'intro'
                info.onlyOnce = true
                info.triggerConditions = {'lv', '5'}
                local G = CS.Ixvera.Common.GlobalConst
                return info, info.triggerType, info.triggerDrama, info.onlyOnce,
                    CS.Ixvera.Gs.NamedUtil.TrimInputName('abcdef', 3), CS.Ixvera.Gs.NamedUtil.GetNameDisplayLength('ab\u{4E2D}'),
                    G.MaxChapter, G.GetStageNumber(2015),
                    CS.MileTro.StageType.Combat, CS.Ixvera.Common.PropertyType.Ice == CS.Ixvera.Common.PropertyType.__CastFrom('Ice')");

            var info = Assert.IsType<TutorialTriggerInfo>(r[0]);
            Assert.Equal(3, info.triggerType);
            Assert.True(info.onlyOnce);
            Assert.Equal(new string[] { "lv", "5" }, info.triggerConditions);
            Assert.True(GlobalConst.MaxChapter > 0);
            // GetNameDisplayLength counts the CJK character as 2, so 'ab' plus it gives 4, and
            // TrimInputName cuts abcdef to its first 3 characters.
            Assert.Equal(new object[] { 3L, "intro", true, "abc", 4L, (long)GlobalConst.MaxChapter, 15L, StageType.Combat, true },
                new object[] { r[1], r[2], r[3], r[4], r[5], r[6], r[7], r[8], r[9] });
        }

        [Fact]
        public void APatchedMainScriptHotfixesDlgUtilMethodsWithAllTheirOverloadsUntilRemoved()
        {
            // main only requires fix.dlgutil, so the hotfix takes effect when StartScripts runs
            // main, not while the files are written.
            WritePatchScript("main", "require 'fix.dlgutil'");
            WritePatchScript("fix.dlgutil", @"
                opened = {}
                xlua.hotfix(CS.MileTro.DlgUtil, {
                    GetShopCaptionBackIndex = function(t) return t * 10 end,
                    OpenBoxDlg = function(...) opened[#opened + 1] = select('#', ...) end,
                })");
            // Before the scripts start, the method still runs its own C# code and gives 1.
            Assert.Equal(1, DlgUtil.GetShopCaptionBackIndex((int)ShopType.Box));

            LuaEnv env = StartScripts();
            var rewards = new List<Dbase>();
            // The three OpenBoxDlg overloads take 2, 3 and 5 arguments; the one hotfix entry
            // catches them all and records each count, giving 2,3,5.
            DlgUtil.OpenBoxDlg(rewards, null);
            DlgUtil.OpenBoxDlg(rewards, 2, null);
            DlgUtil.OpenBoxDlg(rewards, null, 2, true, null);
            Assert.Equal(70, DlgUtil.GetShopCaptionBackIndex(7));
            // Requiring a module with no file fails under pcall with a message naming it.
            object[] r = env.DoString("return table.concat(opened, ','), pcall(require, 'fix.none')");
            Assert.Equal("2,3,5", r[0]);
            Assert.False((bool)r[1]);
            Assert.Contains("no such file 'fix.none'", (string)r[2]);

            // Setting one method to nil removes only that hotfix, and the C# result 1 comes back.
            env.DoString("xlua.hotfix(CS.MileTro.DlgUtil, 'GetShopCaptionBackIndex', nil)");
            Assert.Equal(1, DlgUtil.GetShopCaptionBackIndex((int)ShopType.Box));
        }

        [Fact]
        public void ACSharpExceptionIsACatchableLuaErrorAndALuaErrorInAHotfixThrowsInCSharp()
        {
            LuaEnv env = StartScripts();
            // Under pcall a C# exception becomes a Lua error whose message starts with c#
            // exception: and the exception type; GetOpenHoleCount(1) reads HoleNumbers[0], while 0
            // is out of range.
            object[] r = env.DoString("return pcall(CS.Ixvera.Common.GlobalConst.GetOpenHoleCount, 0)");
            Assert.False((bool)r[0]);
            Assert.StartsWith("c# exception:System.IndexOutOfRangeException", (string)r[1]);
            Assert.Equal((long)GlobalConst.HoleNumbers[0], env.DoString("return CS.Ixvera.Common.GlobalConst.GetOpenHoleCount(1)")[0]);

            // Without pcall the same error leaves DoString as a LuaException.
            var uncaught = Assert.Throws<LuaException>(() => env.DoString("CS.Ixvera.Common.GlobalConst.GetOpenHoleCount(0)"));
            Assert.Contains("IndexOutOfRangeException", uncaught.Message);

            // An error raised inside a hotfix travels back through the hooked C# method as a
            // LuaException carrying the Lua message, here no cash 3.
            env.DoString("xlua.hotfix(CS.MileTro.DlgUtil, 'GetCashName', function(costType) error('no cash ' .. costType) end)");
            var inHotfix = Assert.Throws<LuaException>(() => DlgUtil.GetCashName(3));
            Assert.Contains("no cash 3", inHotfix.Message);
        }

        // Each is a different check: overload dispatch by Lua type, a constructor's argument count,
        // an unknown field, an enum name, a class with no constructor.
        [Fact]
        public void WrongArgumentTypesAreRejected()
        {
            // select(2, pcall(...)) keeps only the error message of each failing call, so r holds
            // six messages in order.
            object[] r = StartScripts().DoString(@"
                local G, N = CS.Ixvera.Common.GlobalConst, CS.Ixvera.Gs.NamedUtil
                local info = CS.MileTro.TutorialTriggerInfo()
                return select(2, pcall(G.GetUpgradeRequireCards, 'x')),
                    select(2, pcall(N.TrimInputName, 12, 3)),
                    select(2, pcall(CS.MileTro.TutorialTriggerInfo, 1)),
                    select(2, pcall(function() info.noSuchField = 1 end)),
                    select(2, pcall(CS.MileTro.StageType.__CastFrom, 'Nope')),
                    select(2, pcall(G))");
            Assert.Equal("invalid arguments to Ixvera.Common.GlobalConst.GetUpgradeRequireCards!", r[0]);
            Assert.Equal("invalid arguments to Mer.Gs.NamedUtil.TrimInputName!", r[1]);
            Assert.Equal("invalid arguments to MileTro.TutorialTriggerInfo constructor!", r[2]);
            Assert.Contains("cannot set noSuchField, no such field", (string)r[3]);
            Assert.Equal("invalid string for MileTro.StageType!", r[4]);
            Assert.Contains("does not have a constructor", (string)r[5]);
        }

    }
}
