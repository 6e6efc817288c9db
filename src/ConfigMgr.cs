/*
 * Loads the game's configuration tables from JSON and CSV resources into keyed dictionaries, and
 * exposes each table either whole or as a single-entry lookup. Every table field stays null until
 * Init runs, so Init must be called before any getter. JSON tables are held in StringConfig
 * wrappers whose Data dictionary is returned. CSV tables are plain dictionaries, one keyed by
 * string and one by int. Callers reach the tables through the static Instance field.
 */
using Ixvera.Common;
using MileTro;
using Swift;
using Swift.Lib;
using System.Collections.Generic;

public class ConfigMgr : Ixvera.Common.SharedConfigMgr
{
    public static ConfigMgr Instance = null;
    private JsonHelper.StringConfig<PoolInfo> poolInfos;
    private JsonHelper.StringConfig<Dbase> combatBhrs;
    private JsonHelper.StringConfig<LanguageCfgInfo> languageCfgInfos;
    /// <summary>
    /// Entries from ActionEffect_json are kept as untyped objects, so callers must cast each value
    /// themselves.
    /// </summary>
    private JsonHelper.StringConfig<object> monsterActions;
    private Dictionary<string, SoundInfo> soundInfos;
    private JsonHelper.StringConfig<TutorailInfo> tutorialInfos;
    private JsonHelper.StringConfig<TutorialTriggerInfo> tuorialTriggerInfos;
    private Dictionary<int, GameTipInfo> gameTipInfos;

    public ConfigMgr()
    {

    }
   
    public Dictionary<string, PoolInfo> GetPools()
    {
        return this.poolInfos.Data;
    }

    public Dictionary<string, LanguageCfgInfo> GetLanguageCfgs()
    {
        return this.languageCfgInfos.Data;
    }
    public Dictionary<string, SoundInfo> GetSounds()
    {
        return this.soundInfos;
    }
    public Dictionary<string, object> GetMonsterActions()
    {
        return this.monsterActions.Data;
    }
    public Dictionary<string, TutorailInfo> GetTutorials()
    {
        return this.tutorialInfos.Data;
    }
    public Dictionary<string, TutorialTriggerInfo> GetTutorialTriggers()
    {
        return this.tuorialTriggerInfos.Data;
    }
    public Dictionary<int, GameTipInfo> GetGameTips()
    {
        return this.gameTipInfos;
    }
    /// <summary>
    /// Each single-entry getter hands the key and the matching table to the helper that reads that
    /// table's format: JsonHelper for StringConfig tables, CsvHelper for plain dictionaries.
    /// </summary>
    public PoolInfo GetPool(string key)
    {
        return JsonHelper.GetCfg<PoolInfo>(key, this.poolInfos);
    }
    /// <summary>
    /// The combat behaviour table has no whole-map getter, so it can only be read one key at a
    /// time.
    /// </summary>
    public Dbase GetCombatBhr(string key)
    {
        return JsonHelper.GetCfg<Dbase>(key, this.combatBhrs);
    }
    public LanguageCfgInfo GetLanguageCfg(string key)
    {
        return JsonHelper.GetCfg<LanguageCfgInfo>(key, this.languageCfgInfos);
    }
    public SoundInfo GetSound(string key)
    {
        return CsvHelper.GetCfg<SoundInfo>(key, this.soundInfos);
    }
    public TutorailInfo GetTutorial(string key)
    {
        return JsonHelper.GetCfg<TutorailInfo>(key, this.tutorialInfos);
    }
    public TutorialTriggerInfo GetTutorialTrigger(string key)
    {
        return JsonHelper.GetCfg<TutorialTriggerInfo>(key, this.tuorialTriggerInfos);
    }
    public GameTipInfo GetGameTip(int key)
    {
        return CsvHelper.GetCfg<GameTipInfo>(key, this.gameTipInfos);
    }

    public override void Init()
    {
        // The shared tables load first, then the tables specific to this class.
        base.Init();
        this.poolInfos = JsonHelper.NewStringConfig<PoolInfo>("Pool_json", false);
        this.combatBhrs = JsonHelper.NewStringConfig<Dbase>("CombatBhr_json", false);
        // The resource path includes the Language folder, unlike the other JSON tables.
        this.languageCfgInfos = JsonHelper.NewStringConfig<LanguageCfgInfo>("Language/LanguageCfg_json", false);
        this.monsterActions = JsonHelper.NewStringConfig<object>("ActionEffect_json", false);
        this.tutorialInfos = JsonHelper.NewStringConfig<TutorailInfo>("Tutorial_json", false);
        this.tuorialTriggerInfos = JsonHelper.NewStringConfig<TutorialTriggerInfo>("TutorialTrigger_json", false);
        this.soundInfos = CsvHelper.ReadStringCsv<SoundInfo>("Sound_csv", null);
        // This table is keyed by int, so GetGameTip takes an int key rather than a string.
        this.gameTipInfos = CsvHelper.ReadIntCsv<GameTipInfo>("GameTip_csv");
    }
}
