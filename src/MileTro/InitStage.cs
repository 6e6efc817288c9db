/*
 * Boots the game. Begin sets up the dialog canvases and the config, language and sound managers,
 * starts audio and static-dialog preloading without waiting for them, plays the "prepare" music
 * and opens the login dialog. When login reports completion, ProcessInit shows the change-scene
 * dialog and runs LoadResource. LoadResource initialises the remaining managers, then runs a list
 * of InitResUnit loaders one after another, turning each unit's item count into an overall
 * progress fraction. Afterwards it opens a background dialog, enters the world and unloads unused
 * assets. Destroying the stage disposes the shared GameSession.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MileTro
{
    public class InitStage : Stage
    {
        private ChangeSceneDlg changeSceneDlg;

        private void OnDestroy()
        {
            Disconnect();
        }

        /// <summary>
        /// The null check lets this run more than once; the first call disposes the session and
        /// later calls do nothing.
        /// </summary>
        private void Disconnect()
        {
            if (GameSession.Instance != null)
            {
                GameSession.Instance.Dispose();
                GameSession.Instance = null;
            }
        }

        public override void Begin(Swift.Lib.Dbase args)
        {
            // The canvases are assigned before any dialog in this stage is opened, starting with
            // LoginDlg below.
            DlgMgr.Instance.TopCanvas = UICanvasGroup.Instance.TopCanvas.transform;
            DlgMgr.Instance.NormalCanvas = UICanvasGroup.Instance.NormalCanvas.transform;

            ConfigMgr.Instance = new ConfigMgr();//静态表初始化
            ConfigMgr.Instance.Init();

            LanguageMgr.Instance = new LanguageMgr();
            LanguageMgr.Instance.Init();

            SoundMgr.Instance.Init();
            SoundAudioUnit SoundAudioUnit = new SoundAudioUnit();
            // The SoundAudioUnit constructor reads ConfigMgr's sound table, so it must come after
            // ConfigMgr.Init above. Neither this coroutine nor the DlgUnit one is awaited, so both
            // run alongside the login screen.
            StartCoroutine(SoundAudioUnit.Start(null));//开始加载音频

            DlgUnit dlgUnit = new DlgUnit();
            StartCoroutine(dlgUnit.Start(null));

            SoundMgr.Instance.PlayBackGroundMusic("prepare");
            GameObject go = DlgMgr.Instance.OpenDlg("LoginDlg", DlgGroup.Top);//登录界面
            LoginDlg incomeDlg = go.GetComponent<LoginDlg>();
            incomeDlg.Setup(true);
            // Loading starts only after the login dialog invokes this callback. The coroutine runs
            // on this stage.
            incomeDlg.onComplete = () => { StartCoroutine(ProcessInit()); };
        }

        public override void End(Swift.Lib.Dbase args = null, Action
         onEnd = null) { }

        private IEnumerator ProcessInit()
        {
            // Waiting for the dialog to open lets FindDlg locate it. If it is not found,
            // SetProgress and SetGameTip do nothing.
            yield return StartCoroutine(StageMgr.Instance.OpenChangeSceneDlg(true, LanguageMgr.Instance.GetValue("GameTip30"), null)); //正在初始化...
            changeSceneDlg = DlgMgr.Instance.FindDlg<ChangeSceneDlg>("ChangeSceneDlg");
            yield return StartCoroutine(LoadResource());
        }

        private IEnumerator LoadResource()
        {
            // Runs before the units are constructed because the CommonResUnit and CombatResUnit
            // constructors read pool info from the ConfigMgr that InitMgrs recreates.
            InitMgrs();
            List<InitResUnit> list = new List<InitResUnit>();

            CommonResUnit common = new CommonResUnit();
            list.Add(common);

            MapUnit map = new MapUnit();
            list.Add(map);

            CombatResUnit combat = new CombatResUnit();
            list.Add(combat);

            CombatUnit combatunit = new CombatUnit();
            list.Add(combatunit);

            SetProgress(0);

            // The total is the sum of every unit's ResCount, which is the denominator for the
            // whole progress bar.
            int total = 0;
            for (int i = 0; i < list.Count; i++)
                total += list[i].ResCount;

            int loadCount = 0;
            for (int i = 0; i < list.Count; i++)
            {
                InitResUnit unit = list[i];
                int current = 0;
                // Progress is (items done by earlier units + this unit's reported count) / total.
                // For example, with counts 10, 1, 5 and 1 the total is 17, and while MapUnit
                // reports 1 the bar shows 11/17 ≈ 0.65. current holds the unit's last reported
                // count, and that value, not ResCount, advances loadCount.
                yield return StartCoroutine(unit.Start(c => { current = c; SetProgress((1.0f * (loadCount + c)) / total); }));//每个unit通知加载进度
                loadCount += current;
            }

            // Forces the bar to full even when units' truncated int reports fall short of their
            // ResCount.
            SetProgress(1.0f);

            yield return null;

            DlgMgr.Instance.OpenDlg("BlackBottomDlg", DlgGroup.Normal);
            StageMgr.Instance.EnterWorld(true);

            ResourceMgr.Instance.UnloadUnusedAssets();

            yield return null;
        }

        #region unit
        void SetProgress(float value)
        {
            if (null != changeSceneDlg) changeSceneDlg.SetProgress(value);
        }


        void SetGameTip(string tip)
        {
            if (null != changeSceneDlg) changeSceneDlg.SetGameTip(tip);
        }

        /// <summary>
        /// Builds a fresh ConfigMgr that replaces the one created in Begin. It also calls Init
        /// again on the existing LanguageMgr.
        /// </summary>
        void InitMgrs()
        {
            Ixvera.Common.GlobalConst.LoadConstDb();

            ConfigMgr.Instance = new ConfigMgr();
            ConfigMgr.Instance.Init();

            TriggerFactory.Instance = new TriggerFactory();
            TriggerFactory.Instance.Init();

            LanguageMgr.Instance.Init();
            ScriptMgr.Instance.Init();
            Swift.RpcConnection.SetKeepAlive(true);
            LocalNotificationMgr.Instance.Init();
            TutorialMgr.Instance.Init();
            TriggerMgr.Instance.Init();
            StageRankMgr.Intance.Init();
            MailMgr.Instance.Init();
            CombatMgr.Instance.Init();

            Ixvera.Gs.BonusMgr.Instance = new Ixvera.Gs.BonusMgr();
            Ixvera.Gs.BonusMgr.Instance.Init();

            Ixvera.Gs.AchievementMgr.Instance = new Ixvera.Gs.AchievementMgr();
            Ixvera.Gs.AchievementMgr.Instance.Init();

            Ixvera.Gs.TalentMgr.Instance = new Ixvera.Gs.TalentMgr();
            Ixvera.Gs.TalentMgr.Instance.Init();

            Ixvera.Gs.CardEffectFactory.Instance = new Ixvera.Gs.CardEffectFactory();
            Ixvera.Gs.CardEffectFactory.Instance.Init();

            Ixvera.Gs.Monster_Effect.MonsterEffectFactory.Instance = new Ixvera.Gs.Monster_Effect.MonsterEffectFactory();
            Ixvera.Gs.Monster_Effect.MonsterEffectFactory.Instance.Init();

            Ixvera.Gs.TerrainTool.LoadAllCondtions();
            Ixvera.Gs.TerrainTool.LoadAllColliderEffect();
            Ixvera.Gs.TerrainTool.InitTerrainConditions();
            Ixvera.Gs.ExtraPropTool.LoadAllEffect();
            Ixvera.Gs.TaskTriggerMgr.Init();
        }

        /// <summary>
        /// Base loader. ResCount is the unit's weight in the overall progress. Start reports a
        /// running count of loaded items through the callback. The default yields one frame and
        /// reports nothing.
        /// </summary>
        public class InitResUnit
        {
            public int ResCount = 0;
            public virtual IEnumerator Start(Action<int> progress)
            {
                yield return null;
            }
        }

        public class CommonResUnit : InitResUnit
        {
            public CommonResUnit()
            {
                PoolInfo poolInfo = ConfigMgr.Instance.GetPool("Common");
                // The weight is the number of entries in the "Common" pool's set.
                ResCount = poolInfo.set.Length;
            }

            public override IEnumerator Start(Action<int> progress)
            {
                ObjectPool pool = new ObjectPool("Common", 1);

                // The load fraction v is scaled by ResCount and truncated. For example, v = 0.5
                // with ResCount 7 reports 3.
                yield return Startup.Instance.StartCoroutine(pool.LoadAndClone(v => { if (null != progress) progress.Invoke((int)(v * ResCount)); }));//加载common资源包

                // After the pool has loaded, the "Card" object is taken from it and stored in
                // DlgUtil.cardPrefab.
                DlgUtil.cardPrefab = pool.GetObject("Card");
            }

        }

        public class SoundAudioUnit : InitResUnit
        {
            List<string> res;

            /// <summary>
            /// Collects the keys of sounds whose type is Audio. ResCount is their number.
            /// </summary>
            public SoundAudioUnit()
            {
                res = new List<string>();
                Dictionary<string, SoundInfo> sound = ConfigMgr.Instance.GetSounds();
                foreach (KeyValuePair<string, SoundInfo> kvp in sound)
                {
                    if (kvp.Value.type == SoundType.Audio)
                    {
                        res.Add(kvp.Key);
                    }
                }

                ResCount = res.Count;
            }

            public override IEnumerator Start(Action<int> progress)
            {
                // Replaces any earlier preloader on SoundMgr, then queues every collected key.
                SoundMgr.Instance.AudioPreloading = new PreLoading();

                for (int i = 0; i < res.Count; i++)
                {
                    SoundMgr.Instance.AudioPreloading.Add(res[i], null);
                }

                // The completion callback sets isDone. The loop yields a frame at a time until
                // then, and then yields one extra frame.
                bool isDone = false;
                SoundMgr.Instance.AudioPreloading.Load(
                    () =>
                    {
                        isDone = true;
                    },
                    v =>
                    {
                        if (null != progress) progress.Invoke((int)(v * ResCount));
                    }
                );

                while (!isDone) yield return null;
                yield return null;
            }
        }

        public class DlgUnit : InitResUnit
        {
            string[] normalDlg;
            string[] staticDlg;

            public DlgUnit()
            {
                // normalDlg is empty, so ResCount is the five static dialogs.
                normalDlg = new string[] {
                };

                staticDlg = new string[] {
                    "ChangeSceneDlg",
                    "ConfirmDlg",
                    "TipDlg",
                    "WaitDlg",
                   "MaskBlockUIDlg",
                };

                ResCount = normalDlg.Length + staticDlg.Length;
            }

            /// <summary>
            /// Every dialog is loaded in the same frame, and the running count is reported after
            /// each one. The only yield comes at the end.
            /// </summary>
            public override IEnumerator Start(Action<int> progress)
            {
                int current = 0;
                for (int i = 0; i < normalDlg.Length; i++)
                {
                    DlgMgr.Instance.OpenDlg(normalDlg[i], DlgGroup.Normal);
                    current++;
                    if (null != progress) progress.Invoke(current);
                }

                for (int i = 0; i < staticDlg.Length; i++)
                {
                    DlgMgr.Instance.LoadStaticDlg(staticDlg[i]);
                    current++;
                    if (null != progress) progress.Invoke(current);
                }

                yield return null;
            }
        }

        public class MapUnit : InitResUnit
        {
            public MapUnit()
            {
                ResCount = 1;
            }

            public override IEnumerator Start(Action<int> progress)
            {
                // The cast assumes the Main stage is a MainStage. The map is loaded under that
                // stage's transform, and the single item is reported only after LoadMap finishes.
                MainStage stage = (MainStage)StageMgr.Instance.GetStage(StageType.Main);
                yield return Startup.Instance.StartCoroutine(MapMgr.Instance.LoadMap(stage.transform));
                if (null != progress) progress.Invoke(1);
            }
        }

        /// <summary>
        /// 战斗预加载资源
        /// </summary>
        public class CombatResUnit : InitResUnit
        {
            public CombatResUnit()
            {
                PoolInfo poolInfo = ConfigMgr.Instance.GetPool("Combat");
                ResCount = poolInfo.set.Length;
            }

            public override IEnumerator Start(Action<int> progress)
            {
                // The pool is kept on CombatMgr for later use. Progress is scaled the same way as
                // in CommonResUnit.
                CombatMgr.Instance.Pool = new ObjectPool("Combat", 2);
                yield return Startup.Instance.StartCoroutine(CombatMgr.Instance.Pool.LoadOnly(null, v => { if (null != progress) progress.Invoke((int)(v * ResCount)); }));
            }
        }

        public class CombatUnit : InitResUnit
        {
            public CombatUnit()
            {
                ResCount = 1;
            }

            public override IEnumerator Start(Action<int> progress)
            {
                // Combat objects are loaded under the Combat stage's transform. CFCombat is then
                // initialised and cleaned before the single item is reported.
                CombatStage stage = (CombatStage)StageMgr.Instance.GetStage(StageType.Combat);
                yield return Startup.Instance.StartCoroutine(CombatMgr.Instance.LoadCombatOb(stage.transform));
                CombatMgr.Instance.CFCombat.Init();
                CombatMgr.Instance.CFCombat.Clean();
                if (null != progress) progress.Invoke(1);
            }
        }
        #endregion
    }
}
