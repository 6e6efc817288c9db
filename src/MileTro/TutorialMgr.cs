/*
 * Turns game events into tutorial playback. Init groups the configured triggers by trigger type
 * into runners. Each event entry point then asks the runners of its type, in list order, whether
 * their conditions match. The first match that is allowed to play starts its drama through a new
 * TutorialPlayer, which replaces any player already running. One-time triggers also post a
 * completion message and are recorded on the profile. Init must run first: until then the trigger
 * table is empty and no event fires.
 */
using Swift;
using Swift.Lib;
using System;
using System.Collections.Generic;

namespace MileTro
{
    /// <summary>
    /// Config shape of a whole drama; TutorialPlayer walks step in array order.
    /// </summary>
    public class TutorailInfo
    {
        public string desc;
        public TutorialStepInfo[] step;
    }

    public class TutorialMgr
    {
        public class TriggerType
        {
            public const int EnterWorld = 1;
            public const int EnterCombat = 2;
            public const int DrawCardFinish = 3;
            public const int OpenStageView = 4;
        }

        public static TutorialMgr Instance = new TutorialMgr();
        /// <summary>
        /// Init overwrites this from the global setting; while it is false every public entry point
        /// except Stop and PlayNextStep returns early.
        /// </summary>
        public bool Enable = true;

        TutorialPlayer tutorialPlayer;
        /// <summary>
        /// Filled once by BuildTriggers; list order follows config enumeration and decides which
        /// match wins.
        /// </summary>
        Dictionary<int, List<TriggerRunner>> triggers = new Dictionary<int, List<TriggerRunner>>();

        public TutorialMgr()
        {

        }

        public void Init()
        {
            this.Enable = Ixvera.Common.GlobalConst.EnableTutorial;
            if(this.Enable)
            {
                this.BuildTriggers();
            }
        }

        public void Stop()
        {
            if (tutorialPlayer != null)
            {
                tutorialPlayer.Stop();
                tutorialPlayer = null;
            }
        }

        public bool IsPlaying()
        {
            if (false == this.Enable)
                return false;
            if (tutorialPlayer == null)
                return false;
            return tutorialPlayer.IsPlaying();
        }

        /// <summary>
        /// The running tutorial is stopped before the lookup, so an unknown drama name still leaves
        /// nothing playing.
        /// </summary>
        void Play(string drama)
        {
            this.Stop();

            var tutorialInfo = ConfigMgr.Instance.GetTutorial(drama);
            if (tutorialInfo == null)
                return;
            
            //--开始表演剧本
            this.tutorialPlayer = new TutorialPlayer(drama);
            this.tutorialPlayer.Start();
        }

        public void PlayNextStep()
        {
            if (tutorialPlayer != null)
            {
                tutorialPlayer.PlayNextStep();
            }
        }

        public bool EnterWorld(bool fromCombat)
        {
            if (false == this.Enable)
                return false;
            return TriggerTutorial(TriggerType.EnterWorld, fromCombat);
        }

        public bool EnterCombat(Swift.Lib.Dbase args)
        {
            if (false == this.Enable)
                return false;
            // Conditions receive the raw stage id and its derived stage number, in that order.
            int stage = args.QueryInt("stage");
            int stageNumber = Ixvera.Common.GlobalConst.GetStageNumber(stage);
            return TriggerTutorial(TriggerType.EnterCombat, stage, stageNumber);
        }

        public void OpenStageView(int stageNumber)
        {
            if (false == this.Enable)
                return;
            this.TriggerTutorial(TriggerType.OpenStageView, stageNumber);
        }

        public void DrawCardFinish(bool fristDrawCard)
        {
            if (false == this.Enable)
                return;
            this.TriggerTutorial(TriggerType.DrawCardFinish, fristDrawCard);
        }

        /// <summary>
        /// Matches the same runners as TriggerTutorial but only reports the result, ignoring
        /// trigger config and completion state and starting nothing.
        /// </summary>
        public bool IsTriggerTutorial(int type, params object[] args)
        {
            if (false == this.Enable)
                return false;
            List<TriggerRunner> runners = null;
            triggers.TryGetValue(type, out runners);
            if (runners == null)
                return false;

            for(int i=0; i<runners.Count;i++)
            {
                if(runners[i].Run(args))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only when a drama was started. A matching runner is passed over if its key
        /// has no trigger config, or if it is one-time and no player is loaded or the profile
        /// already lists it, so a later runner of the same type can still fire.
        /// </summary>
        bool TriggerTutorial(int type, params object[] args)
        {
            List<TriggerRunner> runners = null;
            triggers.TryGetValue(type, out runners);
            if (runners == null)
                return false;

            for(int i=0; i<runners.Count;i++)
            {
                if(runners[i].Run(args))
                {
                    var info  = (string)runners[i].info;
                    var trigger = ConfigMgr.Instance.GetTutorialTrigger(info);
                    if(trigger != null)
                    {
                        if (trigger.onlyOnce)
                        {
                            if (null != PlayerMgr.Instance.Player && false == PlayerMgr.Instance.Player.Profile.IsTutorialComplete(info))
                            {
                                //--完成新手指引操作
                                var Db = new Swift.Lib.Dbase();
                                Db.Add("id", info);
                                GameSession.Instance.Post(4012, Db, null, 8000);
                                // Completion is recorded even if Play finds no config for
                                // triggerDrama and plays nothing.
                                this.Play(trigger.triggerDrama);
                                
                                PlayerMgr.Instance.Player.Profile.TutorialComplete += info;
                                return true;
                            }
                        }
                        else
                        {
                            this.Play(trigger.triggerDrama);
                            return true;
                        }
                        
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Each config key becomes a runner's info, which TriggerTutorial uses to look the trigger
        /// up again. Every condition string is split on commas; the first field picks the trigger
        /// class and the whole array goes to Init, so "A,1,2" gives the fields ["A","1","2"].
        /// </summary>
        void BuildTriggers()
        {
            var trips = ConfigMgr.Instance.GetTutorialTriggers();

            foreach(var kvp in trips)
            {
                var triggerInfo = kvp.Value;
                List<TriggerRunner> runners = null;
                triggers.TryGetValue(triggerInfo.triggerType, out runners);
                if(runners == null)
                {
                    runners = new List<TriggerRunner>();
                    triggers.Add(triggerInfo.triggerType, runners);
                }
                // The list for this type is already created, so a type whose only entries lack
                // conditions keeps an empty list.
                if(triggerInfo.triggerConditions == null || triggerInfo.triggerConditions.Length == 0)
                {
                    LogManager.Instance.Error("tutorial trigger init error...");
                    continue;
                }
                
                var runner = new TriggerRunner();
                runner.info = kvp.Key;
                runners.Add(runner);
                for (int i = 0; i < triggerInfo.triggerConditions.Length; ++i)
                {
                    var value = triggerInfo.triggerConditions[i];
                    var values = value.Split(',');

                    if (values == null || values.Length == 0)
                        continue;

                    // Fields the factory does not resolve are dropped without logging, leaving the
                    // runner with fewer conditions than configured.
                    TriggerBase trigger = TriggerFactory.Instance.CreateTrigger(values[0]);
                    if (trigger != null)
                    {
                        trigger.Init(values);
                        runner.conditions.Add(trigger);
                    }
                }
            }
        }
    }
}
