/*
 * Survival-mode combat that builds each sub-stage at random instead of reading a fixed stage
 * layout. The constructor fixes the mode (checkType 1 uses a round limit, 2 uses a time limit),
 * the difficulty row and the progress config, and restores the last monster property and help flag
 * from the stored database. GenerateNextStage then rolls a background, HP, a monster
 * (SetMonsterInfo) and a skill set (SetSkillInfo) for the current subStage index. On a stage
 * change, DoWhenChangeStage upgrades blocks, extends the limit, suspends and reports to the
 * server. Its callback reseeds the random generator and builds the next sub-stage; ExportToDb
 * persists the two carried-over fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Swift.Lib;
using Swift.Server;
using Swift.RandomUtil;
using Ixvera.Common;
using MileTro;

namespace Ixvera.Gs
{
    // 生存挑战战斗
    public class SurviveCombat : Combat
    {
        /// <summary>
        /// Backgrounds and music are paired by index: one random index picks both, so the two
        /// arrays must stay the same length and order.
        /// </summary>
        private string[] backGrounds = new string[] { "Wild", "Swamp", "Iceberg", "Beach", "Skyland", "Volcano" };
        private string[] backMusics = new string[] { "Desert", "Swamp", "Iceberg", "Beach", "Skyland", "Volcano" };
        /// <summary>
        /// Card ids removed from the monster pool in SetMonsterInfo before rarity filtering.
        /// </summary>
        private int[] specialCard = new int[] { 1001, 1006, 1007, 1010 };
        // 刷怪规则表 [difficulty][monster]
        private int[][] skillCountTime = new int[][]{new int[]{0,0,1,1,1,1,1,1},
                                                     new int[]{0,0,1,1,1,1,1,2},
                                                     new int[]{0,1,1,1,1,1,2,2},
                                                     new int[]{0,1,1,1,1,2,2,2},
                                                     new int[]{0,1,1,1,2,2,2,2}};
        /// <summary>
        /// Each value encodes a skill difficulty as hundreds plus a percent chance of one more
        /// level: 125 means difficulty 1 with a 25% chance of 2, and 30 means 0 with a 30% chance
        /// of 1. The time tables feed checkType 2 and the round tables checkType 1; rows are
        /// indexed by mainDifficulty (0 to 4) and columns by monster number minus one.
        /// </summary>
        private int[][] difficultyTime = new int[][]{new int[]{0, 0,30,50,60,70,80,100},
                                                     new int[]{0, 0,30,50,70,90,100,100},
                                                     new int[]{0,30,50,70,100,100,125,150},
                                                     new int[]{30,50,70,100,125,150,175,200},
                                                     new int[]{50,70,100,125,150,175,200,200}};
        /// <summary>
        /// Skill counts per monster for round-limited stages; every row has the same eight columns
        /// as the time tables.
        /// </summary>
        private int[][] skillCountRound = new int[][]{new int[]{1,1,2,2,2,3,3,3},
                                                      new int[]{1,1,2,2,3,3,3,3},
                                                      new int[]{1,2,2,3,3,3,3,4},
                                                      new int[]{1,2,2,3,3,3,4,4},
                                                      new int[]{2,2,3,3,3,4,4,4}};
        private int[][] difficultyRound = new int[][]{new int[]{0, 0,30,50,70, 90,100,100},
                                                      new int[]{0,50,60,70,80, 90,100,100},
                                                      new int[]{30,50,75,100,100,120,135,150},
                                                      new int[]{50,75,100,100,125,150,175,200},
                                                      new int[]{50,75,100,130,170,200,200,200}};
        private int stageId;
        private int checkType;              // 关卡类型，运行时变量
        private int mainDifficulty;         // 主难度，生存固定只有5级
        private SurviveStageInfo info;
        /// <summary>
        /// Chosen in the constructor as the first progress entry above the current progress;
        /// supplies hpRate, difficulty, step1 and step2.
        /// </summary>
        private SurviveProgressInfo progressCfg;
        /// <summary>
        /// Stage numbers carry a 1000 offset: 1001 is the first survival stage, and comparisons
        /// subtract 1000 or add 1000 to config values.
        /// </summary>
        private int stageProgress = 1001;           // 所在生存关数起点
        /// <summary>
        /// Read by SetMonsterInfo to make back-to-back monsters of the same property less likely;
        /// saved by ExportToDb and restored in the constructor.
        /// </summary>
        private PropertyType lastMonsterProp = PropertyType.None;   // 记录上一个生成的怪物属性
        /// <summary>
        /// Flipped once per SetSkillInfo call; while true, the chance of help-type skills is
        /// halved, so consecutive monsters alternate between the full and halved rates.
        /// </summary>
        private bool lastHelpFlag;
        /// <summary>
        /// Captured before the stage-change bonus is added, and passed to OnChangeStage after the
        /// server confirms the sub-stage.
        /// </summary>
        private int lastLeftRound;          // 确认阶段开始前的剩余回合数
        
        public SurviveCombat(CombatInput input)
            : base(input)
        {
            // Must run before any GetRandomTopic call, because it turns topicPowers into the
            // cumulative table that method searches.
            InitConfig();

            this.stageId = input.StageId;
            this.info = ConfigMgr.Instance.GetSurviveStage(stageId);
            // Type 1 gives the round-limited mode, and types 2 and 3 both give the time-limited
            // mode; any other type leaves checkType at its default 0, which matches no case in
            // GetRandomStageInfo or DoWhenChangeStage.
            switch (this.info.type)
            {
                case 1:
                    this.checkType = 1;
                    break;
                case 2:
                    this.checkType = 2;
                    break;
                case 3:
                    this.checkType = 2;
                    break;
            }
            // -1 means no fixed number of monsters: GenerateNextStage then never stops, and no
            // monster number equals it, so none is forced to rarity 3.
            this.enemyCount = info.enemyCount;

            // 已闯关数放在生存数据表中，这里只读取，并不修改
            this.stageProgress = input.CampginProgress;
            // Zero-based: GenerateNextStage stops at index >= enemyCount, the monster builders get
            // index + 1, and ProcessEnd treats enemyCount - 1 as the last sub-stage.
            this.subStage = input.SubStage;     // 当前为总关的第几阶段

            // 存储库初始化
            if (input.StoredDb != null)
            {
                // Keys match those written in ExportToDb, so property avoidance and help
                // alternation continue across a saved and resumed combat.
                this.lastMonsterProp = (PropertyType)input.StoredDb.QueryInt("lastMonsterProp");
                this.lastHelpFlag = input.StoredDb.QueryBoolean("lastHelpFlag");
            }

            // 获取生存难度信息
            List<SurviveProgressInfo> list = ConfigMgr.Instance.GetSurviveProgressList();
            // Takes the first entry whose progress exceeds the stage count, which assumes the list
            // is in ascending order. For example, with stageProgress 1012 (count 12) and entries
            // 10 and 20, 12 < 10 fails and 12 < 20 picks the second; a count of exactly 10 also
            // moves on to the second.
            for (int i = 0; i < list.Count; ++i)
            {
                if (stageProgress - 1000 < list[i].progress)
                {
                    progressCfg = list[i];
                    break;
                }
            }
            // info.stage is 1-based, so stage 1 reads the first difficulty entry; the result
            // indexes the rows of the four tables above.
            mainDifficulty = CombatUtil.SafeAccessArray(progressCfg.difficulty, info.stage - 1);
        }

        #region 静态变量
        private static string[] topics = new string[]{"人", "剑", "元素",
                                                      "连击", "次方", "元素干扰"};
        /// <summary>
        /// Equal weights of 10; after InitConfig they become the running sums 10, 20, ..., 60 and
        /// totalPower becomes 60, so each topic has a 1-in-6 chance.
        /// </summary>
        private static int[] topicPowers = new int[]{10, 10, 10, 10, 10, 10};
        private static string[] tactics = new string[]{"冰", "火", "无属性"};

        private static int totalPower = 0;
        private static bool initConfigFlag = false;

        /// <summary>
        /// Converts the weights in place, so a second run would add the sums again; the static flag
        /// keeps it to once per process for all instances.
        /// </summary>
        private static void InitConfig()
        {
            if (initConfigFlag)
            {
                return;
            }

            // totalPower is summed from the original weight before that slot is made cumulative,
            // so it ends equal to the last cumulative value.
            for (int i = 0; i < topicPowers.Length; i++)
            {
                totalPower += topicPowers[i];
                
                if (i > 0)
                {
                    topicPowers[i] += topicPowers[i - 1];
                }
            }

            initConfigFlag = true;
        }
        #endregion

        #region 关卡信息生成
        protected override void BuildStageInfo()
        {
            GenerateNextStage(subStage);
        }

        // 随机生成指定关卡的关卡信息
        private void GenerateNextStage(int index)
        {
            // Past the last monster of a fixed-length run, curStageInfo is left as it was.
            if (enemyCount != -1 && index >= enemyCount)
            {
                return;
            }

            curStageInfo = GetRandomStageInfo(index);
        }

        // 生成生存闯关关卡
        private StageInfo GetRandomStageInfo(int index)
        {
            // The base HP comes from the regular stage config keyed by the survival stage number.
            StageInfo stageInfoData = ConfigMgr.Instance.GetStage(stageProgress);
            int fullHP = stageInfoData.FullHP;

            StageInfo stageInfo = new StageInfo();
            stageInfo.CheckType = checkType;
            stageInfo.MapSize = 4;          // 配置文件没有该项数据
            int backgroundIndex = random.Random(backGrounds.Length);
            stageInfo.BackGround = backGrounds[backgroundIndex];
            stageInfo.Music = backMusics[backgroundIndex];
            stageInfo.HPRate = 1;           // 配置文件没有该项数据
            // Round mode adds a fifth of the base per monster, time mode a tenth, both starting
            // from a fifth. With a base of 1000 at index 2: round gives 2000/5 + 200 = 600, time
            // gives 2000/10 + 200 = 400. Integer division applies after multiplying by index.
            switch (checkType)
            {
                case 1:
                    stageInfo.FullHP = index * fullHP / 5 + fullHP / 5;
                    break;
                case 2:
                    stageInfo.FullHP = index * fullHP / 10 + fullHP / 5;
                    break;
            }
            double hpRate = CombatUtil.SafeAccessArray(this.progressCfg.hpRate, info.stage - 1);
            stageInfo.FullHP = (int)(stageInfo.FullHP * hpRate);
            // Time-limited stages get a fixed 300; round-limited stages take step1 from the
            // progress config.
            stageInfo.roundLimit = this.checkType == 2 ? 300 : this.progressCfg.step1;

            // The monster must come first: SetSkillInfo reads stageInfo.monsterProp, and
            // SetMonsterInfo may halve the FullHP just computed. Both take a 1-based monster
            // number.
            SetMonsterInfo(stageInfo, index + 1);
            SetSkillInfo(stageInfo, index + 1);

            return stageInfo;
        }

        /// <summary>
        /// Returns how many skills the monster gets and a difficulty for each. Within the first
        /// eight monsters, counts and encoded difficulties come from the tables for the current
        /// mode; after that, fixed sets are used.
        /// </summary>
        private void GetSkillCountAndDifficulty(int monsterNumber, out int skillCount, out int[] difficulty)
        {
            int difficultyTotal = 0;
            if (checkType == 2)
            {
                if (monsterNumber <= skillCountTime[mainDifficulty].Length)
                {
                    skillCount = skillCountTime[mainDifficulty][monsterNumber - 1];
                    difficultyTotal = difficultyTime[mainDifficulty][monsterNumber - 1];
                }
                else
                {
                    // 20% chance of one difficulty-2 skill, otherwise two difficulty-1 skills.
                    int random10 = random.Random(10);
                    if (random10 < 2)
                    {
                        skillCount = 1;
                        difficulty = new int[] { 2 };
                    }
                    else
                    {
                        skillCount = 2;
                        difficulty = new int[] { 1, 1 };
                    }

                    return;
                }
            }
            else
            {
                // Both branches check against the eight-column length of the time table, which
                // matches the round table.
                if (monsterNumber <= skillCountTime[mainDifficulty].Length)
                {
                    skillCount = skillCountRound[mainDifficulty][monsterNumber - 1];
                    difficultyTotal = difficultyRound[mainDifficulty][monsterNumber - 1];
                }
                else
                {
                    // From the ninth monster on, round mode always gets four skills with
                    // difficulties 2, 2, 2 and 1.
                    skillCount = 4;
                    difficulty = new int[] { 2, 2, 2, 1 };
                    return;
                }
            }

            // Splits the encoded value: for 175, d = 1 and n = 75, so d becomes 2 on a roll below
            // 75.
            int d = difficultyTotal / 100;
            int n = difficultyTotal - d * 100;
            if (this.random.Random(100) < n)
            {
                d++;
            }
            // The first skill gets d and each later one keeps the previous value or drops by one
            // with even odds; once 0 it stays 0. The list is therefore non-increasing and never
            // negative, e.g. d = 2 with three skills yields 2-2-2, 2-2-1, 2-1-1 or 2-1-0. A table
            // count of 0 gives an empty array, which SetSkillInfo handles.
            difficulty = new int[skillCount];
            for (int i = 0; i < skillCount; i++)
            {
                if (i == 0)
                {
                    difficulty[i] = d;
                }
                else if (difficulty[i - 1] == 0)
                {
                    difficulty[i] = 0;
                }
                else
                {
                    if (this.random.Random(100) < 50)
                    {
                        difficulty[i] = difficulty[i - 1] - 1;
                    }
                    else
                    {
                        difficulty[i] = difficulty[i - 1];
                    }
                }
            }
        }

        // 随机获取怪物或玩家的技巧
        private string GetRandomTactic(string differentFrom = "nothing")
        {
            if ("nothing" == differentFrom)
            {
                // Rolls 0 to 3: 0 and 1 give the first two tactics and 2 or 3 give null, so half
                // the time there is no tactic and the third tactic never comes from this branch.
                int tacRandom = random.Random(4);
                if (tacRandom < 2)
                {
                    return tactics[tacRandom];
                }
                return null;
            }
            else if (null == differentFrom)
            {
                // A null argument draws evenly from all three tactics; this happens when
                // SetSkillInfo passes a randomTactic that was itself null.
                int tacRandom = random.Random(3);
                return tactics[tacRandom];
            }
            else
            {
                // One third of the time returns null; otherwise it walks the tactics, skipping the
                // one to avoid. The first other tactic is taken on a coin flip, and if that fails
                // the next other one is taken unconditionally. Avoiding "冰" gives "火" or "无属性" at
                // even odds.
                int noneRandom = random.Random(3);
                if (noneRandom < 1)
                {
                    return null;
                }
                bool improve = false;
                foreach (string tactic in tactics)
                {
                    if (tactic != differentFrom)
                    {
                        if (improve || random.Random(2) < 1)
                        {
                            return tactic;
                        }
                        improve = true;
                    }
                }
                return null;
            }
        }

        // 获取随机主题
        public string GetRandomTopic(PropertyType monsterProp)
        {
            string topic = null;
            // The local name shadows the random field, hence this.random here. The loop returns
            // the first slot whose cumulative weight exceeds the roll: a roll of 25 against 10,
            // 20, 30 picks the third topic.
            int random = this.random.Random(totalPower);
            for (int i = 0; i < topicPowers.Length; i++)
            {
                if (random < topicPowers[i])
                {
                    topic = topics[i];
                    break;
                }
            }

            // The element topic becomes the opposite of the monster's element (an ice monster
            // yields "火"), and a coin flip decides for monsters without ice or fire.
            if (topic == "元素")
            {
                if (monsterProp == PropertyType.Ice)
                {
                    topic = "火";
                }
                else if (monsterProp == PropertyType.Fire)
                {
                    topic = "冰";
                }
                else
                {
                    topic = this.random.Random(2) < 1 ? "冰" : "火";
                }
            }
            // The interference topic follows the monster's own element instead: an ice monster
            // yields "冰干扰".
            if (topic == "元素干扰")
            {
                if (monsterProp == PropertyType.Ice)
                {
                    topic = "冰干扰";
                }
                else if (monsterProp == PropertyType.Fire)
                {
                    topic = "火干扰";
                }
                else
                {
                    topic = this.random.Random(2) < 1 ? "冰干扰" : "火干扰";
                }
            }
            return topic;
        }

        // 带限制条件的随机技巧
        private string GetRandomSkill(StageInfo stageInfo, int monsterNumber, List<string> selectList, string[] existSkills, string usedHint, Dictionary<string, string> usedObject, int difficulty, string tactic = null, bool helpTactic = false, string topic = null, bool need = true, bool help = false)
        {
            Dictionary<string, SurviveInfo> dic = ConfigMgr.Instance.GetSurviveInfos();
            List<string> tempList = new List<string>(selectList);

            // 剔除无法配置该难度技巧的技巧
            List<string> removeSkills = new List<string>();
            SurviveInfo tactic2;
            foreach (string pair2 in tempList)
            {
                tactic2 = dic[pair2];
                // A skill without parameters for the requested difficulty cannot be placed; a
                // negative difficulty skips this check.
                if (difficulty >= 0 && tactic2.skillParams[difficulty] == null)
                {
                    removeSkills.Add(pair2);
                    continue;
                }

                if (tactic != null)
                {
                    // With helpTactic the skill must list the tactic among goodTactics, otherwise
                    // among badTactics; a null tactic skips the check.
                    if (helpTactic && !tactic2.goodTactics.Contains(tactic) ||
                        !helpTactic && !tactic2.badTactics.Contains(tactic))
                    {
                        removeSkills.Add(pair2);
                        continue;
                    }
                }

                // With a topic, the skill must need (or help) that exact topic; without one, it
                // must need (or help) at least something. When both need and help are set, both
                // conditions apply.
                if (need && (topic != null && !tactic2.needs.Contains(topic) || topic == null && tactic2.needs.Count == 0) ||
                    help && (topic != null && !tactic2.helps.Contains(topic) || topic == null && tactic2.helps.Count == 0))
                {
                    removeSkills.Add(pair2);
                    continue;
                }

                // Without a topic, a skill needing only "火" or "冰干扰" is dropped against an ice
                // monster, and one needing only "冰" or "火干扰" is dropped against a fire monster; a
                // single other need is enough to keep it.
                if (need && topic == null)
                {
                    bool flag = true;
                    if (stageInfo.monsterProp == PropertyType.Ice)
                    {
                        flag = false;
                        foreach (string need1 in tactic2.needs)
                        {
                            if (need1 != "火" && need1 != "冰干扰")
                            {
                                flag = true;
                                break;
                            }
                        }
                    }
                    else if (stageInfo.monsterProp == PropertyType.Fire)
                    {
                        flag = false;
                        foreach (string need2 in tactic2.needs)
                        {
                            if (need2 != "冰" && need2 != "火干扰")
                            {
                                flag = true;
                                break;
                            }
                        }
                    }

                    if (!flag)
                    {
                        removeSkills.Add(pair2);
                        continue;
                    }
                }
            }

            foreach (string key in removeSkills)
            {
                tempList.Remove(key);
            }

            if (tempList.Count == 0)
            {
                return string.Empty;
            }
            else
            {
                int index = random.Random(tempList.Count);
                return tempList[index];
            }
        }

        // 给关卡信息设定技巧信息
        private void SetSkillInfo(StageInfo stageInfo, int monsterNumber)
        {
            int skillCount = 0;
            int[] skillDifficulty = null;
            GetSkillCountAndDifficulty(monsterNumber, out skillCount, out skillDifficulty);

            // A monster with no skills still gets placeholder strings, so stageInfo fields are
            // never left unset.
            if (skillCount == 0)
            {
                stageInfo.characterType = "++++";
                stageInfo.ActiveSkillCount = "-1_-1_-1_-1_-1";
                stageInfo.ActiveSkillRound = "-1_-1_-1_-1_-1";
                return;
            }

            string[] skillNames = new string[skillCount];
            int[] activeCounts = new int[skillCount];
            int[] activeRounds = new int[skillCount];
            bool[] helps = new bool[skillCount];

            for (int i = 0; i < skillCount; ++i)
            {
                // Help chance is 72 - 18 × mainDifficulty percent, or half that when lastHelpFlag
                // is set. At difficulty 2 that is 36% or 18%; at difficulty 4 it is 0% either way.
                if (!lastHelpFlag && random.Random(100) < (72 - this.mainDifficulty * 18) || lastHelpFlag && random.Random(100) < (36 - this.mainDifficulty * 9))
                {
                    helps[i] = true;
                }
                else
                {
                    helps[i] = false;
                }
            }
            lastHelpFlag = !lastHelpFlag;

            Dictionary<string, SurviveInfo> dic = ConfigMgr.Instance.GetSurviveInfos();

            // 有些技巧只允许特殊关卡使用
            List<string> selectList = new List<string>(dic.Keys);
            List<string> removeSkills = new List<string>();
            // minStage and maxStage are plain stage counts, so minStage 5 allows the skill from
            // progress 1005. A maxStage of 0 or less means no upper bound.
            foreach (string key in selectList)
            {
                SurviveInfo tactic;
                tactic = dic[key];
                if (stageProgress < tactic.minStage + 1000 ||
                    tactic.maxStage > 0 && stageProgress > tactic.maxStage + 1000)
                {
                    removeSkills.Add(key);
                    continue;
                }
            }

            foreach (string key in removeSkills)
            {
                selectList.Remove(key);
            }

            // Base tactic shared by every slot unless a slot replaces or drops it; it is null half
            // the time.
            string randomTactic = GetRandomTactic("nothing");
            string topic = null;
            // 第一个主题随机
            topic = GetRandomTopic(stageInfo.monsterProp);
            string hint = null;
            Dictionary<string, string> usedObject = new Dictionary<string, string>();
            List<string> needHelps = new List<string>();
            // Each slot sets its own topic, tactic and need/help flags, then requests a skill,
            // widening the request step by step if nothing fits. The table-driven counts and the
            // fixed sets never exceed four skills, so the switch covers every slot.
            for (int i = 0; i < skillCount; i++)
            {
                string thisTopic = topic;
                string tactic = randomTactic;
                int difficulty = skillDifficulty[i];
                // 第一项必须需求而且主题随机，其他都有概率为帮助类技巧
                bool needFirst = !helps[i];
                bool helpFirst = helps[i];
                bool allHelp = helps[i];
                switch (i)
                {
                    // A help-type first slot gets a fresh topic and no tactic. Otherwise need and
                    // help are both cleared, so the first skill is filtered only by difficulty and
                    // the bad-tactic match.
                    case 0:
                        if (allHelp)
                        {
                            topic = GetRandomTopic(stageInfo.monsterProp);
                            thisTopic = topic;
                            tactic = null;
                        }
                        else
                        {
                            needFirst = false;
                        }
                        break;
                    // The topic comes from one of the first skill's needs when it has any. A first
                    // slot of "NONE" finds no entry and falls back to a random topic. The
                    // assignment to topic carries over to later slots.
                    case 1:
                        SurviveInfo tactic1;
                        dic.TryGetValue(skillNames[0], out tactic1);
                        if (tactic1 != null && tactic1.needs.Count > 0)
                        {
                            topic = tactic1.needs[random.Random(tactic1.needs.Count)];
                        }
                        else
                        {
                            topic = GetRandomTopic(stageInfo.monsterProp);
                        }
                        thisTopic = topic;
                        // A need slot is turned into a help slot 80% of the time. Then 60% of the
                        // time the tactic is kept, and half of those require a good-tactic match;
                        // the other 40% drop the tactic.
                        if (!helps[i] && random.Random(10) < 8)
                        {
                            needFirst = false;
                            helpFirst = true;
                        }
                        if (random.Random(10) < 6)
                        {
                            if (random.Random(10) < 5)
                            {
                                allHelp = true;
                            }
                        }
                        else
                        {
                            tactic = null;
                        }
                        break;
                    case 2:
                        // Otherwise this slot looks only for a skill that is bad against a tactic
                        // different from the base one, with no topic or need/help filter.
                        if (helps[i] || random.Random(10) < 5)
                        {
                            tactic = null;
                        }
                        else
                        {
                            tactic = GetRandomTactic(randomTactic);
                            allHelp = false;
                            thisTopic = null;
                            needFirst = false;
                            helpFirst = false;
                        }
                        break;
                    case 3:
                        // Either a fresh tactic (possibly null), with a good-tactic match at least
                        // half the time, or the base tactic with a required good-tactic match. The
                        // topic is then kept or rerolled at even odds, and the slot is made
                        // help-type with at least 50% chance.
                        if (random.Random(10) < 5)
                        {
                            tactic = GetRandomTactic("nothing");
                            if (!allHelp)
                            {
                                allHelp = random.Random(10) < 5;
                            }
                        }
                        else
                        {
                            tactic = randomTactic;
                            allHelp = true;
                        }
                        if (random.Random(10) < 5)
                        {
                            thisTopic = GetRandomTopic(stageInfo.monsterProp);
                        }
                        else
                        {
                            thisTopic = topic;
                        }
                        if (!helpFirst)
                        {
                            helpFirst = random.Random(10) < 5;
                        }
                        needFirst = !helpFirst;
                        break;
                }

                skillNames[i] = GetRandomSkill(stageInfo, monsterNumber, selectList, skillNames, hint, usedObject, difficulty, tactic, allHelp, thisTopic, needFirst, helpFirst);
                // First fallback: flip between good- and bad-tactic matching, then drop the tactic
                // altogether.
                if (string.Empty == skillNames[i] && tactic != null)
                {
                    skillNames[i] = GetRandomSkill(stageInfo, monsterNumber, selectList, skillNames, hint, usedObject, difficulty, tactic, !allHelp, thisTopic, needFirst, helpFirst);
                    if (string.Empty == skillNames[i])
                    {
                        skillNames[i] = GetRandomSkill(stageInfo, monsterNumber, selectList, skillNames, hint, usedObject, difficulty, null, allHelp, thisTopic, needFirst, helpFirst);
                    }
                }
                // Only the first slot rerolls its topic, and the new topic also carries over to
                // later slots. The loop ends once the draw differs; with six equal weights it has
                // no fixed number of tries.
                if (string.Empty == skillNames[i] && i == 0 && thisTopic != null)
                {
                    do
                    {
                        topic = GetRandomTopic(stageInfo.monsterProp);
                    }
                    while (topic == thisTopic);
                    thisTopic = topic;
                    skillNames[i] = GetRandomSkill(stageInfo, monsterNumber, selectList, skillNames, hint, usedObject, difficulty, tactic, allHelp, thisTopic, needFirst, helpFirst);
                }
                // Last fallbacks: a need request is retried as help, and then the topic is
                // dropped; if still empty, the slot becomes "NONE".
                if (string.Empty == skillNames[i] && thisTopic != null)
                {
                    if (needFirst)
                    {
                        skillNames[i] = GetRandomSkill(stageInfo, monsterNumber, selectList, skillNames, hint, usedObject, difficulty, tactic, allHelp, thisTopic, false, true);
                    }
                    if (string.Empty == skillNames[i])
                    {
                        skillNames[i] = GetRandomSkill(stageInfo, monsterNumber, selectList, skillNames, hint, usedObject, difficulty, tactic, allHelp, null, needFirst, helpFirst);
                    }
                }
                if (string.Empty != skillNames[i])
                {
                    SurviveInfo skillData = dic[skillNames[i]];
                    // Activation values come from the same difficulty entry that GetRandomSkill
                    // checked for non-null.
                    activeRounds[i] = skillData.skillParams[difficulty].activeRound;
                    activeCounts[i] = skillData.skillParams[difficulty].activeCount;

                    if (string.Empty != skillData.increaseDifficulty && !needHelps.Contains(skillData.increaseDifficulty))
                    {
                        needHelps.Add(skillData.increaseDifficulty);
                    }
                    // The first floor-hint skill fixes the hint's useType, and usedObject maps
                    // each object to the useType that claimed it; both drive the pruning below.
                    if ("地板" == skillData.useHint)
                    {
                        hint = skillData.useType;
                    }
                    if (string.Empty != skillData.useObject)
                    {
                        usedObject[skillData.useObject] = skillData.useType;
                    }
                    // After every slot but the last, the chosen skill and any that now conflict
                    // are removed. Conflicts are the same non-empty dump group; the same
                    // increaseDifficulty below difficulty 2; a floor-hint skill with a different
                    // useType; or an object already claimed with a different useType.
                    if (i != skillCount - 1)
                    {
                        selectList.Remove(skillNames[i]);
                        removeSkills = new List<string>();
                        foreach (string tsk in selectList)
                        {
                            SurviveInfo info;
                            info = dic[tsk];
                            if (string.Empty != skillData.dump && info.dump == skillData.dump)
                            {
                                removeSkills.Add(tsk);
                                continue;
                            }
                            if (this.mainDifficulty < 2 && string.Empty != skillData.increaseDifficulty && info.increaseDifficulty == skillData.increaseDifficulty)
                            {
                                removeSkills.Add(tsk);
                                continue;
                            }
                            if (info.useHint == "地板" && null != hint && hint != info.useType)
                            {
                                removeSkills.Add(tsk);
                                continue;
                            }
                            if (string.Empty != info.useObject && usedObject.ContainsKey(info.useObject) && usedObject[info.useObject] != info.useType)
                            {
                                removeSkills.Add(tsk);
                                continue;
                            }
                        }
                        foreach (string key in removeSkills)
                        {
                            selectList.Remove(key);
                        }
                    }
                }
                else
                {
                    skillNames[i] = "NONE";
                    activeRounds[i] = -1;
                    activeCounts[i] = -1;
                }
            }

            // Three parallel strings, one entry per slot in order, e.g. "A+NONE+B", "2_-1_3" and
            // "1_-1_4"; a "NONE" slot carries -1 in both numeric strings.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < skillNames.Length; i++)
            {
                sb.Append(skillNames[i]);
                if (i < skillNames.Length - 1)
                {
                    sb.Append("+");
                }
            }
            stageInfo.characterType = sb.ToString();

            sb = new StringBuilder();
            for (int i = 0; i < activeCounts.Length; i++)
            {
                sb.Append(activeCounts[i]);
                if (i < activeCounts.Length - 1)
                {
                    sb.Append("_");
                }
            }
            stageInfo.ActiveSkillCount = sb.ToString();

            sb = new StringBuilder();
            for (int i = 0; i < activeRounds.Length; i++)
            {
                sb.Append(activeRounds[i]);
                if (i < activeRounds.Length - 1)
                {
                    sb.Append("_");
                }
            }
            stageInfo.ActiveSkillRound = sb.ToString();
        }

        // 给关卡信息设置怪物信息
        private void SetMonsterInfo(StageInfo stageInfo, int monsterNumber)
        {
            Dictionary<int, CardInfo> dict = ConfigMgr.Instance.GetCards();

            // Candidates start as every card id minus the special cards, then keep only those of
            // the target rarity.
            List<int> idPool = new List<int>(dict.Keys);
            for (int i = 0; i < specialCard.Length; ++i)
            {
                idPool.Remove(specialCard[i]);
            }

            int[] rarityRatio = new int[] { 1, 1, 1, 2, 2, 2, 3, 3 };
            int rarity = -1;
            // The final monster is always rarity 3. Otherwise rarityRatio is indexed by
            // monsterNumber - 1; monsters past the eighth take its last entry.
            if (monsterNumber == enemyCount)
            {
                rarity = 3;
            }
            else
            {
                // For example, monster 5 reads index 4 and gets rarity 2, while monster 10 reads
                // index 7 and gets rarity 3.
                rarity = rarityRatio[Math.Min(monsterNumber, rarityRatio.Length) - 1];
            }

            List<int> removeList = new List<int>();
            for (int i = 0; i < idPool.Count; ++i)
            {
                if ((int)dict[idPool[i]].rarity != rarity)
                {
                    removeList.Add(idPool[i]);
                }
            }
            for (int i = 0; i < removeList.Count; ++i)
            {
                idPool.Remove(removeList[i]);
            }

            int monsterId;
            CardInfo cardInfo;
            // Draws without replacement. A card is accepted when its property differs from the
            // previous monster's, or on a coin flip when it matches. If the pool runs out, the
            // last card drawn is used anyway.
            do
            {
                monsterId = idPool[random.Random(idPool.Count)];
                idPool.Remove(monsterId);
                cardInfo = dict[monsterId];
                if (cardInfo.propertyType != lastMonsterProp || random.Random(100) < 50)
                {
                    break;
                }
            } while (idPool.Count > 0);

            stageInfo.Icon = monsterId;  // id
            stageInfo.EnemyName = cardInfo.name; // name

            // 记录
            stageInfo.monsterProp = cardInfo.propertyType;
            // Saved for the next monster's draw and persisted through ExportToDb.
            lastMonsterProp = cardInfo.propertyType;

            // 如果卡没有属性，减半血量
            if (stageInfo.monsterProp == PropertyType.None)
            {
                // Applied after hpRate, so a property-less monster ends with half the scaled HP.
                stageInfo.FullHP = stageInfo.FullHP / 2;
            }
        }
        #endregion

        protected override void ProcessEnd(bool isWin)
        {
            combatResult.IsWin = isWin;

            // Daily tasks fire only on winning the final sub-stage; with enemyCount -1 the test is
            // subStage >= -2, which every win meets.
            if (isWin && subStage >= enemyCount - 1)
            {
                TriggerDailyTask("EquipCard", new object[] { combatInput.CardsInfo });
                TriggerDailyTask("CombatWin", combatInput.Type, StageInfo.Difficulty);
            }
        }

        /// <summary>
        /// Runs when a sub-stage is cleared. It spends leftover rounds on block upgrades, extends
        /// the limit, suspends play and asks the server to confirm before the next sub-stage is
        /// built in OnSubStageResult.
        /// </summary>
        protected override void DoWhenChangeStage()
        {
            lastLeftRound = this.LeftRound;
            upgradedBlocks.Clear();


            // One upgrade per full multiple of the divisor: 12 rounds left with a divisor of 5
            // gives two upgrades.
            int upgradeCount = lastLeftRound / GlobalConst.SurvieUpgradeBlockLeftRound;
            if (upgradeCount > 0)
            {
                for (int i = 0; i < upgradeCount; i++)
                {
                    // 随机获得升级格子
                    List<BlockData> blocks = GetBlocks(
                        (BlockData block) =>
                        {
                            return (!block.IsEmpty && !block.IsMaxLevel);
                        });

                    BlockData randomBlock = CombatUtil.RandomSelect(random, blocks);

                    if (randomBlock != null)
                    {
                        // The copy is taken before LevelUp, so upgradedBlocks holds each block's
                        // state before the upgrade, handed to OnChangeStage later.
                        BlockData copyData = new BlockData();
                        copyData.Row = randomBlock.Row;
                        copyData.Col = randomBlock.Col;
                        copyData.Copy(randomBlock, false);
                        upgradedBlocks.Add(copyData);

                        randomBlock.LevelUp();
                    }
                }
            }

            // The bonus is added after lastLeftRound was captured, so the upgrade count and the
            // value passed to OnChangeStage exclude it. Round mode gains step2 rounds; time mode
            // adds 20 * 1000 to LeftTime.
            switch (checkType)
            {
                case 1:
                    this.LeftRound += this.progressCfg.step2;
                    break;
                case 2:
                    this.LeftTime += 20 * 1000;
                    break;
            }

            // Play stays suspended until the server answers; a failed call ends the combat as a
            // loss, and a successful one goes on to OnSubStageResult.
            Suspend(true);
            Dbase data = new Dbase();
            data["cGuid"] = this.Input.CombatGuid;
            data["type"] = this.Input.Type;
            data["cVersion"] = this.Input.Version;
            data["oper"] = CombatUtil.OperateListToString(clientOperRecord.ToArray());
            data["score"] = GetScore();
            CombatMgr.Instance.FinishSubStage(data, (response) =>
            {
                if (!RpcResponseUtil.IsSuccessAll(response))
                {
                    ProcessEnd(false);
                    ChangeState(CombatState.End);
                    OnEnd();
                }
                else
                {
                    OnSubStageResult(response);
                }
            });
        }

        public override void OnSubStageResult(Dbase response)
        {
            bool win = response.QueryBoolean("win");
            if (win)
            {
                clientOperRecord.Clear();
                this.MoveCount = 0;
                this.TotalMoveCount = 0;

                ResetAppearCounter();

                subStage = response.QueryInt("subStage");

                // Reseeding with the base seed plus the sub-stage index makes the next stage's
                // rolls depend only on those two values, not on how many draws earlier stages
                // used.
                random = new RandomGen(combatInput.RandomSeed + subStage);

                // The stage must be generated before BuildMonster and the map hooks, which use
                // curStageInfo.
                GenerateNextStage(subStage);
                BuildMonster();

                monster.BeforeInitMap();
                monster.AfterInitMap();

                // Reports the leftover rounds captured before the bonus, together with the
                // pre-upgrade block copies.
                OnChangeStage(this.lastLeftRound, this.upgradedBlocks);
            }
            else
            {
                UnityEngine.Debug.Log("check substage failed " + subStage);
                ProcessEnd(false);
                ChangeState(CombatState.End);
                OnEnd();
            }
        }

        public override Dbase BuildClientResult()
        {
            Dbase dbase = base.BuildClientResult();
            dbase["score"] = GetScore();

            return dbase;
        }

        public override Dbase ExportToDb()
        {
            Dbase dbase = base.ExportToDb();

            // Read back under the same keys in the constructor.
            dbase["lastMonsterProp"] = (int)lastMonsterProp;
            dbase["lastHelpFlag"] = lastHelpFlag;

            return dbase;
        }
    }
}
