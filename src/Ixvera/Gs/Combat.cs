using System;
using System.Collections.Generic;
using Swift;
using Swift.Lib;
using Swift.RandomUtil;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// The combat engine shared by client and server: a square board of pieces, the monster of
    /// the current (sub-)stage and the equipped cards. Init builds everything from the input and
    /// the seeded RandomGen, Start begins the clock, Driver advances it in fixed ticks of
    /// Combat_Driver_Delta_Time ms, and AddOperate applies a player action (a swipe, a card, a
    /// replace) and records it with its tick, so that replaying the record on the same input
    /// gives the same combat. This file holds the state machine, the operation record and the
    /// result; Combat.Board.cs the board, Combat.Attacks.cs attacks, damage, energy and freezes,
    /// Combat.Notifications.cs the notifications.
    /// </summary>
    public partial class Combat
    {
        // Swipe directions of a Select operation: towards row 0, the last column, the last row,
        // column 0.
        private const int DirUp = 1;
        private const int DirRight = 2;
        private const int DirDown = 3;
        private const int DirLeft = 4;

        private const int DefaultDeltaTime = 100;

        protected CombatInput combatInput;
        protected CombatResult combatResult;
        protected CombatAchievement combatAchievement;
        protected List<StageInfo> stageInfos;
        protected StageInfo curStageInfo;
        protected int enemyCount = 1;
        protected int subStage;
        protected RandomGen random;
        protected Monster monster;
        protected List<BlockData> upgradedBlocks = new List<BlockData>();
        protected List<UserOperate> clientOperRecord = new List<UserOperate>();
        protected int lastCombo;
        protected int lastAttackProp;

        private CombatState state = CombatState.None;
        private bool suspended;
        private bool waitingStage;
        private CombatProp prop;
        private CombatEventTrigger eventTrigger;
        private List<CombatCardData> cards = new List<CombatCardData>();
        private TimerUtil.GetCurTimeCallback getCurTime;
        private long lastTime;
        private long accumulated;
        private int frame;
        private int replaySpeed = 1;
        private List<UserOperate> replayOperates;
        private int replayIndex;
        private DailyTaskContainer dailyTasks;
        private Dictionary<string, List<object>> taskEvents = new Dictionary<string, List<object>>();
        private List<DailyTaskData> finishedTasks = new List<DailyTaskData>();

        public Combat(CombatInput input)
        {
            combatInput = input;
            combatResult = new CombatResult();
            subStage = input.SubStage;
            random = new RandomGen(input.RandomSeed + input.SubStage);
            eventTrigger = new CombatEventTrigger(this);
            prop = new CombatProp(this, input);
            combineMatrix = BuildCombineMatrix();
            PrefabLimitLst = new List<int>();
            Cache = new Dbase();
            Log = GlobalConst.CombatLog;
            IsInReplay = input.IsInReplay;
            // The daily tasks counted are those of the player (the one logged in); a replay
            // counts none.
            if (!IsInReplay && PlayerDataOperator.Current != null)
            {
                dailyTasks = PlayerDataOperator.Current.DailyTask;
            }
        }

        #region life cycle

        /// <summary>
        /// Builds the stage, the board, the monster and the cards. save, when given, is what
        /// ExportOperate wrote for this combat: its operations are applied again at once, so an
        /// interrupted combat continues where it stopped.
        /// </summary>
        public void Init(Dbase save)
        {
            prop.Init();
            BuildStageInfo();
            CreateMap();
            combatAchievement = new CombatAchievement(this);
            InitOthers();
            BuildMonster();
            monster.BeforeInitMap();
            InitMap();
            monster.AfterInitMap();
            BuildCards();
            nextBlock = GenerateNext();
            if (IsInReplay)
            {
                replayOperates = ReadOperates(combatInput.clientArgs);
                replayIndex = 0;
            }
            ChangeState(CombatState.Init);
            if (save != null && !IsInReplay)
            {
                RestoreOperates(save);
            }
            OnInit();
        }

        /// <summary>
        /// onReadBegin gives the current time in ms; the clock only runs between Start and the
        /// end, and not while suspended.
        /// </summary>
        public void Start(TimerUtil.GetCurTimeCallback onReadBegin)
        {
            getCurTime = onReadBegin;
            lastTime = getCurTime != null ? getCurTime() : 0;
            accumulated = 0;
            if (IsEnd)
            {
                return;
            }
            ChangeState(CombatState.Running);
            OnStart();
            OnNextBlock(nextBlock);
            OnLimitChange();
        }

        public void Dispose()
        {
            if (monster != null)
            {
                monster.Dispose();
            }
            eventTrigger.Clear();
            ClearNotifications();
            getCurTime = null;
        }

        public void ChangeState(CombatState state)
        {
            this.state = state;
        }

        public void Suspend(bool suspend)
        {
            suspended = suspend;
            if (getCurTime != null)
            {
                lastTime = getCurTime();
            }
        }

        public void SetReplaySpeed(int speed)
        {
            replaySpeed = speed < 1 ? 1 : speed;
        }

        /// <summary>
        /// Called every frame: turns the time passed since the last call into whole ticks. In a
        /// replay the recorded operations are applied on the ticks they were taken on.
        /// </summary>
        public void Driver()
        {
            if (state != CombatState.Running)
            {
                return;
            }
            long now = getCurTime != null ? getCurTime() : lastTime + DeltaTime;
            long elapsed = now - lastTime;
            lastTime = now;
            if (suspended || elapsed <= 0)
            {
                return;
            }
            if (IsInReplay)
            {
                elapsed *= replaySpeed;
            }
            accumulated += elapsed;
            ApplyReplayOperates();
            while (accumulated >= DeltaTime && state == CombatState.Running && !suspended)
            {
                accumulated -= DeltaTime;
                Tick();
                ApplyReplayOperates();
            }
            eventTrigger.Dispatch();
        }

        private int DeltaTime
        {
            get { return GlobalConst.Combat_Driver_Delta_Time > 0 ? GlobalConst.Combat_Driver_Delta_Time : DefaultDeltaTime; }
        }

        private void Tick()
        {
            frame++;
            int delta = DeltaTime;
            CostTime += delta;
            TotalCostTime += delta;
            if (IsTimeStage)
            {
                int before = LeftTime / 1000;
                LeftTime -= delta;
                if (LeftTime < 0)
                {
                    LeftTime = 0;
                }
                if (LeftTime / 1000 != before)
                {
                    OnLimitChange();
                }
                CheckEnd();
            }
        }

        /// <summary>
        /// Applies a player action now and records it with the current tick. Ignored in a replay,
        /// while suspended and when the combat is not running.
        /// </summary>
        public void AddOperate(UserOperate operate)
        {
            if (operate == null || IsInReplay)
            {
                return;
            }
            if (state != CombatState.Running || suspended)
            {
                return;
            }
            operate.frame = frame;
            Record(operate);
        }

        /// <summary>
        /// The operation joins the record before it is applied, so an operation that finishes a
        /// sub-stage is part of that sub-stage's record; one that changed nothing is dropped.
        /// </summary>
        private void Record(UserOperate operate)
        {
            clientOperRecord.Add(operate);
            if (!ApplyOperate(operate))
            {
                clientOperRecord.Remove(operate);
            }
        }

        private bool ApplyOperate(UserOperate operate)
        {
            var paras = operate.paras;
            switch (operate.type)
            {
                case (int)UserOperate.Type.Select:
                    return paras != null && paras.Length > 0 && Move(paras[0]);
                case (int)UserOperate.Type.Replace:
                    return paras != null && paras.Length > 1 && Replace(paras[0], paras[1]);
                case (int)UserOperate.Type.UseCard:
                    return paras != null && paras.Length > 0 && UseCard(paras);
                case (int)UserOperate.Type.Buy:
                    return Buy();
            }
            return false;
        }

        /// <summary>
        /// A lost combat bought on (the lost dialog's buy, its gems checked by the caller): a Buy
        /// operation joins the record, so that a replay goes on at the same tick. Returns whether
        /// the combat runs again.
        /// </summary>
        public bool BuyLimit()
        {
            if (IsInReplay || !CanBuyLimit)
            {
                return false;
            }
            var operate = new UserOperate((int)UserOperate.Type.Buy, new int[] { GlobalConst.Combat_Buy_Limit_Cost });
            operate.frame = frame;
            Record(operate);
            return IsRunning;
        }

        /// <summary>
        /// Combat_Buy_Round_Count more rounds (Combat_Buy_Time_Count more seconds on a time
        /// stage), and the combat runs on from now.
        /// </summary>
        private bool Buy()
        {
            if (!CanBuyLimit)
            {
                return false;
            }
            BuyTimes++;
            if (IsTimeStage)
            {
                LeftTime += GlobalConst.Combat_Buy_Time_Count * 1000;
            }
            else
            {
                LeftRound += GlobalConst.Combat_Buy_Round_Count;
            }
            ChangeState(CombatState.Running);
            if (getCurTime != null)
            {
                lastTime = getCurTime();
            }
            OnLimitChange();
            return true;
        }

        /// <summary>
        /// The combat's state takes the operation: a running combat any, a lost one a Buy.
        /// </summary>
        private bool Takes(UserOperate operate)
        {
            return state == CombatState.Running || (operate.type == (int)UserOperate.Type.Buy && CanBuyLimit);
        }

        private void ApplyReplayOperates()
        {
            if (replayOperates == null)
            {
                return;
            }
            while (replayIndex < replayOperates.Count && Takes(replayOperates[replayIndex]) && !suspended)
            {
                var operate = replayOperates[replayIndex];
                if (operate.frame > frame)
                {
                    break;
                }
                replayIndex++;
                Record(operate);
            }
        }

        /// <summary>
        /// Applies the operations of a saved record at once, ticking the clock up to each one's
        /// tick first, and keeps them in this combat's record.
        /// </summary>
        private void RestoreOperates(Dbase save)
        {
            var list = ReadOperates(save);
            if (list == null)
            {
                return;
            }
            var old = state;
            ChangeState(CombatState.Running);
            for (int i = 0; i < list.Count && Takes(list[i]); i++)
            {
                while (list[i].frame > frame && state == CombatState.Running)
                {
                    Tick();
                }
                if (!Takes(list[i]))
                {
                    break;
                }
                Record(list[i]);
            }
            if (state == CombatState.Running)
            {
                ChangeState(old);
            }
        }

        private static List<UserOperate> ReadOperates(Dbase db)
        {
            if (db == null)
            {
                return null;
            }
            var value = db.Query("oper");
            if (value == null)
            {
                return null;
            }
            var bytes = value as byte[];
            if (bytes == null)
            {
                bytes = db.QueryArray<byte>("oper");
            }
            return CombatUtil.BuildOperateListFromString(bytes);
        }

        /// <summary>
        /// Where an interrupted combat can be rebuilt from: the input's identity and the
        /// operations so far.
        /// </summary>
        public Dbase ExportOperate()
        {
            var db = new Dbase();
            db["type"] = combatInput.Type;
            db["stage"] = combatInput.StageId;
            db["subStage"] = subStage;
            db["cGuid"] = combatInput.CombatGuid;
            db["cVersion"] = combatInput.Version;
            db["sVersion"] = combatInput.StageVersion;
            db["seed"] = combatInput.RandomSeed;
            db["frame"] = frame;
            db["oper"] = CombatUtil.OperateListToString(clientOperRecord);
            return db;
        }

        #endregion

        #region stage

        /// <summary>
        /// Sets curStageInfo (and stageInfos, enemyCount) for the input's stage. The base takes
        /// the stage with the input's id as a single enemy.
        /// </summary>
        protected virtual void BuildStageInfo()
        {
            stageInfos = ConfigMgr.Instance.GetStages(combatInput.StageId);
            if (stageInfos == null || stageInfos.Count == 0)
            {
                var info = ConfigMgr.Instance.GetStage(combatInput.StageId);
                stageInfos = new List<StageInfo>();
                if (info != null)
                {
                    stageInfos.Add(info);
                }
            }
            enemyCount = stageInfos.Count;
            curStageInfo = stageInfos[0];
        }

        /// <summary>
        /// Per-stage limits: rounds or time from the stage, and the stage's cost counters.
        /// </summary>
        protected virtual void InitOthers()
        {
            if (IsTimeStage)
            {
                LeftTime = curStageInfo.roundLimit * 1000;
                LeftRound = 0;
            }
            else
            {
                LeftRound = curStageInfo.roundLimit;
                LeftTime = 0;
            }
            CostTime = 0;
            frozenCount = 0;
            lazyFrozenCount = 0;
        }

        /// <summary>
        /// The monster of curStageInfo, with the stage's banned pieces.
        /// </summary>
        protected void BuildMonster()
        {
            if (monster != null)
            {
                monster.Dispose();
            }
            PrefabLimitLst.Clear();
            if (!string.IsNullOrEmpty(curStageInfo.prefabLimit))
            {
                var parts = curStageInfo.prefabLimit.Split(new char[] { '&', ',', '+', '_', ';', '|' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < parts.Length; i++)
                {
                    int type;
                    if (int.TryParse(parts[i], out type))
                    {
                        PrefabLimitLst.Add(type);
                    }
                }
            }
            monster = new Monster(this, curStageInfo);
        }

        private bool HasNextEnemy
        {
            get { return enemyCount == -1 || subStage < enemyCount - 1; }
        }

        /// <summary>
        /// The monster of a sub-stage died and another follows. The base moves on at once; the
        /// sub-stage modes ask the server first.
        /// </summary>
        protected virtual void DoWhenChangeStage()
        {
            upgradedBlocks.Clear();
            subStage++;
            curStageInfo = stageInfos[subStage];
            ResetAppearCounter();
            BuildMonster();
            monster.BeforeInitMap();
            monster.AfterInitMap();
            OnChangeStage(LeftRound, upgradedBlocks);
        }

        /// <summary>
        /// The server's answer to a finished sub-stage; only the sub-stage modes wait for one.
        /// </summary>
        public virtual void OnSubStageResult(Dbase response)
        {
        }

        /// <summary>
        /// Ends the combat when the monster is dead (or moves to the next sub-stage) or when the
        /// rounds or the time have run out.
        /// </summary>
        private void CheckEnd()
        {
            if (state == CombatState.End || waitingStage || monster == null)
            {
                return;
            }
            if (monster.IsDead)
            {
                if (HasNextEnemy)
                {
                    waitingStage = true;
                    DoWhenChangeStage();
                }
                else
                {
                    ProcessEnd(true);
                    ChangeState(CombatState.End);
                    OnEnd();
                }
                return;
            }
            bool outOfLimit = IsTimeStage ? LeftTime <= 0 : LeftRound <= 0;
            if (outOfLimit)
            {
                ProcessEnd(false);
                ChangeState(CombatState.End);
                OnEnd();
            }
        }

        /// <summary>
        /// Fills the result; a win also counts towards the daily tasks.
        /// </summary>
        protected virtual void ProcessEnd(bool isWin)
        {
            combatResult.IsWin = isWin;
            combatResult.userOperate = clientOperRecord.ToArray();
            if (isWin)
            {
                TriggerDailyTask("EquipCard", combatInput.CardsInfo);
                TriggerDailyTask("CombatWin", combatInput.Type, StageInfo.Difficulty);
            }
        }

        #endregion

        #region result

        /// <summary>
        /// Rounds used on a round stage, seconds used on a time stage; fewer is better
        /// (CombatUtil.CalcStar).
        /// </summary>
        public int GetScore()
        {
            if (IsTimeStage)
            {
                return TotalCostTime / 1000;
            }
            return TotalMoveCount;
        }

        /// <summary>
        /// What the client reports to the server when the combat ends: the input's identity, the
        /// outcome, the operation record (for the server to replay) and the bonuses earned.
        /// </summary>
        public virtual Dbase BuildClientResult()
        {
            var data = new Dbase();
            data["cGuid"] = combatInput.CombatGuid;
            data["type"] = combatInput.Type;
            data["stage"] = combatInput.StageId;
            data["subStage"] = subStage;
            data["cVersion"] = combatInput.Version;
            data["sVersion"] = combatInput.StageVersion;
            data["win"] = combatResult.IsWin;
            data["oper"] = CombatUtil.OperateListToString(clientOperRecord);
            data["moves"] = TotalMoveCount;
            data["time"] = TotalCostTime;
            data["leftRound"] = LeftRound;
            data["leftTime"] = LeftTime;
            data["coin"] = prop.ExtraCoin;
            data["coinAmp"] = prop.ExtraCoinAmp;
            data["exp"] = prop.ExtraExp;
            data["expAmp"] = prop.ExtraExpAmp;
            data["task"] = ExportDailyTask();
            return data;
        }

        /// <summary>
        /// The state to keep between sessions: counters, limits, the monster's life, the board,
        /// the next and stored pieces and the cards' energy. RestoreFromDb reads it back.
        /// </summary>
        public virtual Dbase ExportToDb()
        {
            var db = new Dbase();
            db["subStage"] = subStage;
            db["leftRound"] = LeftRound;
            db["leftTime"] = LeftTime;
            db["moveCount"] = MoveCount;
            db["totalMoveCount"] = TotalMoveCount;
            db["costTime"] = CostTime;
            db["totalCostTime"] = TotalCostTime;
            db["replaceCD"] = ReplaceCD;
            db["frozen"] = frozenCount;
            db["life"] = monster != null ? monster.Life : 0;
            if (blocks != null)
            {
                var arr = new int[mapSize * mapSize * 4];
                for (int i = 0; i < mapSize; i++)
                {
                    for (int j = 0; j < mapSize; j++)
                    {
                        WriteBlock(arr, (i * mapSize + j) * 4, blocks[i][j]);
                    }
                }
                db["blocks"] = arr;
            }
            var one = new int[4];
            WriteBlock(one, 0, nextBlock);
            db["next"] = one;
            one = new int[4];
            WriteBlock(one, 0, storeBlock);
            db["store"] = one;
            var energy = new int[cards.Count];
            for (int i = 0; i < cards.Count; i++)
            {
                energy[i] = cards[i].Energy;
            }
            db["energy"] = energy;
            return db;
        }

        public void RestoreFromDb(Dbase db)
        {
            if (db == null)
            {
                return;
            }
            if (db.ContainsKey("leftRound"))
            {
                LeftRound = db.QueryInt("leftRound");
            }
            if (db.ContainsKey("leftTime"))
            {
                LeftTime = db.QueryInt("leftTime");
            }
            MoveCount = db.QueryInt("moveCount");
            TotalMoveCount = db.QueryInt("totalMoveCount");
            CostTime = db.QueryInt("costTime");
            TotalCostTime = db.QueryInt("totalCostTime");
            ReplaceCD = db.QueryInt("replaceCD");
            frozenCount = db.QueryInt("frozen");
            if (monster != null && db.ContainsKey("life"))
            {
                monster.Life = db.QueryLong("life");
            }
            var arr = db.QueryIntArray("blocks");
            if (arr != null && blocks != null && arr.Length == mapSize * mapSize * 4)
            {
                for (int i = 0; i < mapSize; i++)
                {
                    for (int j = 0; j < mapSize; j++)
                    {
                        ReadBlock(arr, (i * mapSize + j) * 4, blocks[i][j]);
                    }
                }
            }
            var one = db.QueryIntArray("next");
            if (one != null && one.Length == 4 && nextBlock != null)
            {
                ReadBlock(one, 0, nextBlock);
            }
            one = db.QueryIntArray("store");
            if (one != null && one.Length == 4)
            {
                ReadBlock(one, 0, storeBlock);
            }
            var energy = db.QueryIntArray("energy");
            if (energy != null)
            {
                for (int i = 0; i < energy.Length && i < cards.Count; i++)
                {
                    cards[i].AddEnergy(energy[i] - cards[i].Energy, false);
                }
            }
        }

        private static void WriteBlock(int[] arr, int index, BlockData data)
        {
            if (data == null || data.IsEmpty)
            {
                return;
            }
            arr[index] = data.Type;
            arr[index + 1] = data.Level;
            arr[index + 2] = data.SwordLv;
            arr[index + 3] = data.LifeTime;
        }

        private static void ReadBlock(int[] arr, int index, BlockData data)
        {
            data.Clear();
            if (arr[index] <= 0)
            {
                return;
            }
            data.Copy(arr[index], arr[index + 1], arr[index + 2]);
            data.LifeTime = arr[index + 3];
        }

        /// <summary>
        /// mapId 0 is the storage slot that replace fills, mapId 1 the next piece to come.
        /// </summary>
        public BlockData GetTempData(int mapId, int posId)
        {
            if (mapId == 0)
            {
                return storeBlock;
            }
            if (mapId == 1)
            {
                return nextBlock;
            }
            return null;
        }

        #endregion

        #region daily tasks

        /// <summary>
        /// A daily-task event of this combat (TaskTriggerType, with its processor's arguments):
        /// counted at once on the player's tasks, and kept for ExportDailyTask.
        /// </summary>
        public void TriggerDailyTask(string taskName, params object[] args)
        {
            List<object> events;
            if (!taskEvents.TryGetValue(taskName, out events))
            {
                events = new List<object>();
                taskEvents[taskName] = events;
            }
            events.Add(args);
            if (dailyTasks != null)
            {
                finishedTasks.AddRange(TaskTriggerMgr.Trigger(dailyTasks.Values, taskName, args));
            }
        }

        /// <summary>
        /// The player's tasks this combat finished.
        /// </summary>
        public List<DailyTaskData> GetFinishedTasks()
        {
            return finishedTasks;
        }

        /// <summary>
        /// The events of this combat, trigger type to the arguments of each event in order, for
        /// the server to count them on its copy of the player.
        /// </summary>
        public Dbase ExportDailyTask()
        {
            var db = new Dbase();
            foreach (var kv in taskEvents)
            {
                db[kv.Key] = kv.Value.ToArray();
            }
            return db;
        }

        #endregion

        public void DebugInfo(string s)
        {
            if (Log)
            {
                LogManager.Instance.Debug(s);
            }
        }

        #region properties

        public BlockData[][] Blocks
        {
            get { return blocks; }
        }

        public Monster Enemy
        {
            get { return monster; }
        }

        public CombatInput Input
        {
            get { return combatInput; }
        }

        public CombatResult Result
        {
            get { return combatResult; }
        }

        public int SubStage
        {
            get { return subStage; }
        }

        public StageInfo StageInfo
        {
            get { return curStageInfo; }
        }

        public List<int> PrefabLimitLst { get; private set; }

        public int EnemyCount
        {
            get { return enemyCount; }
        }

        public List<CombatCardData> Cards
        {
            get { return cards; }
        }

        /// <summary>
        /// Free storage for scripts and effects that need to keep a value for this combat.
        /// </summary>
        public Dbase Cache { get; private set; }

        public bool IsEnd
        {
            get { return state == CombatState.End; }
        }

        public bool IsRunning
        {
            get { return state == CombatState.Running; }
        }

        public bool IsSuspend
        {
            get { return suspended; }
        }

        /// <summary>
        /// Times more rounds or time were bought in this combat.
        /// </summary>
        public int BuyTimes { get; private set; }

        /// <summary>
        /// Lost, and bought on fewer than Combat_LeftBuyLimitRoundTimes times.
        /// </summary>
        public bool CanBuyLimit
        {
            get { return state == CombatState.End && !combatResult.IsWin && BuyTimes < GlobalConst.Combat_LeftBuyLimitRoundTimes; }
        }

        public int LeftRound { get; set; }

        /// <summary>
        /// Milliseconds left on a time stage.
        /// </summary>
        public int LeftTime { get; set; }

        public int MoveCount { get; set; }

        public int TotalMoveCount { get; set; }

        /// <summary>
        /// Milliseconds played in this sub-stage; TotalCostTime over the whole combat.
        /// </summary>
        public int CostTime { get; private set; }

        public int TotalCostTime { get; private set; }

        public RandomGen Random
        {
            get { return random; }
        }

        public CombatProp Prop
        {
            get { return prop; }
        }

        public CombatAchievement Achievement
        {
            get { return combatAchievement; }
        }

        public CombatEventTrigger EventTrigger
        {
            get { return eventTrigger; }
        }

        public bool Log { get; set; }

        public bool IsInReplay { get; private set; }

        private bool IsTimeStage
        {
            get { return curStageInfo != null && curStageInfo.CheckType == StageCheckType.Time; }
        }

        #endregion
    }
}
