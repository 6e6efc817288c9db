/*
 * Keeps a registry of game stages keyed by StageType and drives each one through begin, end,
 * enable, disable, refresh and destroy. It also manages the change-scene dialog that covers scene
 * switches. Init builds the Init, Main and Combat stages and hooks the session's back-to-login
 * event. Every per-type method skips types that have no registered stage. Returning to login runs
 * as a coroutine on Startup: it shows the cover, tears down the session, dialogs and stages, opens
 * the login dialog, then hides the cover.
 */
using Swift;
using Swift.Lib;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace MileTro
{
    public class StageMgr
    {
        public static StageMgr Instance = new StageMgr();
        /// <summary>
        /// Holds one stage per type; CreateStage refuses a second entry for the same type.
        /// </summary>
        private Dictionary<StageType, Stage> stages;
        /// <summary>
        /// Set by the latest OpenChangeSceneDlg and read by CloseChangeSceneDlg, so each close
        /// pairs with the most recent open.
        /// </summary>
        private ChangeSceneDlg changeScene;
        public StageMgr()
        {
            stages = new Dictionary<StageType, Stage>();
        }
        /// <summary>
        /// Must run before the other methods, which silently skip stages that are not yet created.
        /// </summary>
        public void Init()
        {
            CreateStage(StageType.Init);
            CreateStage(StageType.Main);
            CreateStage(StageType.Combat);
            GameSession.onEvBackToLogin += OnNetBackToLogin;
        }
        /// <summary>
        /// Begin gets the args before Enable, so the stage is set up before it becomes active.
        /// </summary>
        public void BeginStage(StageType type,Dbase args = null)
        {
            Stage stage = null;
            stages.TryGetValue(type, out stage);
            if (null != stage)
            {
                stage.Begin(args);
                stage.Enable();
            }
        }
        /// <summary>
        /// Runs in the reverse order of BeginStage: disable first, then End with args and onEnd.
        /// </summary>
        public void EndStage(StageType type,Dbase args = null, Action onEnd = null)
        {
            Stage stage = null;
            stages.TryGetValue(type, out stage);
            if (null != stage)
            {
                stage.Disable();
                stage.End(args, onEnd);
            }
        }
        /// <summary>
        /// For a new type, builds a GameObject named after the type, attaches the matching Stage
        /// component, registers it and calls its Init. A duplicate type logs an error and returns
        /// null, leaving the existing stage as it is.
        /// </summary>
        public Stage CreateStage(StageType type)
        {
            if (stages.ContainsKey(type))
            {
                LogManager.Instance.Error("have exit stage: " + type.ToString());
                return null;
            }

            GameObject go = new GameObject(type.ToString());
            GameObjectUtil.Normalize(go);
            Stage stage = null;
            switch (type)
            {
                case StageType.Init:
                    stage = go.AddComponent<InitStage>();
                    break;
                case StageType.Main:
                    stage = go.AddComponent<MainStage>();
                    break;
                case StageType.Combat:
                    stage = go.AddComponent<CombatStage>();
                    break;
            }
            if (null == stage)
            {
                LogManager.Instance.Error("can not find stage! ");
            }
            stages.Add(type, stage);
            stage.Init();
            return stage;
        }
        /// <summary>
        /// The entry stays in the dictionary, so GetStage still returns the stage afterward and
        /// CreateStage for this type is refused.
        /// </summary>
        public void DestroyStage(StageType type)
        {
            Stage stage = null;
            stages.TryGetValue(type, out stage);
            if (null != stage)
            {
                stage.Destroy();
            }
        }
        public void EnableStage(StageType type)
        {
            Stage stage = null;
            stages.TryGetValue(type, out stage);
            if (null != stage)
            {
                stage.Enable();
            }
        }
        public void DisableStage(StageType type)
        {
            Stage stage = null;
            stages.TryGetValue(type, out stage);
            if (null != stage)
            {
                stage.Disable();
            }
        }
        public void RefreshStage(StageType type,Dbase args = null)
        {
            Stage stage = null;
            stages.TryGetValue(type, out stage);
            if (null != stage)
            {
                stage.Refresh(args);
            }
        }
        public Stage GetStage(StageType type)
        {
            Stage stage = null;
            stages.TryGetValue(type, out stage);
            return stage;
        }
        public IEnumerator OpenChangeSceneDlg()
        {
            return OpenChangeSceneDlg(false, string.Empty);
        }
        /// <summary>
        /// Raises the frame rate, opens the cover and moves it to the last sibling so it draws
        /// above its siblings. The coroutine ends when the show animation ends, and onComplete is
        /// called from that animation's callback. If the dialog has no ChangeSceneDlg component,
        /// nothing plays and onComplete is never called.
        /// </summary>
        public IEnumerator OpenChangeSceneDlg(bool showProgress, string tip,Action onComplete = null)
        {
            MileTroUtils.ApplicationUtil.SetFastFrame();
            GameObject go = DlgMgr.Instance.OpenDlg("ChangeSceneDlg", DlgGroup.Normal);
            go.transform.SetAsLastSibling();

            changeScene = go.GetComponent<ChangeSceneDlg>();
            if (null != changeScene)
            {
                changeScene.ShowProgress(showProgress);
                changeScene.SetGameTip(tip);
                yield return Startup.Instance.StartCoroutine(changeScene.ShowAnimaiton(() =>
                {
                    if (null != onComplete)
                    {
                        onComplete();
                    }
                }));
            }
        }
        /// <summary>
        /// Polls every frame until the hide callback has unloaded assets, closed the dialog and
        /// restored the frame rate; only then does onComplete run. With no cover open, it just
        /// waits one frame and skips onComplete.
        /// </summary>
        public IEnumerator CloseChangeSceneDlg(Action onComplete = null)
        {
            if (null != changeScene)
            {
                bool isPlayDone = false;
                changeScene.HideAnimaiton(() =>
                {
                    ResourceMgr.Instance.UnloadUnusedAssets();
                    DlgMgr.Instance.CloseDlg("ChangeSceneDlg");
                    isPlayDone = true;

                    MileTroUtils.ApplicationUtil.SetNormalFrame();
                });

                while (!isPlayDone)
                {
                    yield return null;
                }

                if (null != onComplete)
                {
                    onComplete();
                }
            }
            else
            {
                yield return null;
            }
        }

        //回到登陆流程
        public void BackToLogin()
        {
            // StageMgr is not a component, so the coroutine runs on Startup.
            Startup.Instance.StartCoroutine(_BackToLogin());
        }

        /// <summary>
        /// The prompt opens at once, while the teardown coroutine goes on over later frames.
        /// </summary>
        private void OnNetBackToLogin(string desc)
        {
            BackToLogin();
            MessageBox.Prompt(desc);
        }

        private IEnumerator _BackToLogin()
        {
            DlgMgr.Instance.CloseDlg("OpenBoxDlg");
            // Waits until the cover is fully shown, so the teardown below happens behind it.
            yield return Startup.Instance.StartCoroutine(OpenChangeSceneDlg());
            if (null != GameSession.Instance)
            {
                GameSession.Instance.Dispose();
                GameSession.Instance = null;
            }
            GameSession.WaitingNetwork(false);
            DlgMgr.Instance.ClearGroup(DlgGroup.Normal);
            DlgMgr.Instance.CloseDlg("MainTopDlg");
            DlgMgr.Instance.CloseDlg("GMDlg");
            // Only Main and Combat are destroyed; the Init stage stays.
            DestroyStage(StageType.Main);
            DestroyStage(StageType.Combat);
            SessionMgr.Instance.Dispose();
            TutorialMgr.Instance.Stop();
            DlgMgr.Instance.OpenDlg("LoginDlg",DlgGroup.Normal);
            ResourceMgr.Instance.UnloadUnusedAssets();
            yield return Startup.Instance.StartCoroutine(CloseChangeSceneDlg());
        }

        /// <summary>
        /// Passes fromInitStage to the Main stage. If saved local data holds an interrupted combat,
        /// the player is asked first. Confirming marks Main to begin in the background and resumes
        /// that combat. Declining removes the saved data and begins Main as usual.
        /// </summary>
        public void EnterWorld(bool fromInitStage)
        {
            Dbase args = new Dbase();
            args.Add("fromInitStage",fromInitStage);
            
            Dbase interruptDb = CLocalDataUtil.TryRecoverInterruptCombat(PlayerMgr.Instance.Player);
            if (null != interruptDb)
            {
                MessageBox.Confirm(LanguageMgr.Instance.GetValue("LastCombatTip"),
                    () =>
                    {
                        // The cast holds because CreateStage attaches a MainStage for this type.
                        MainStage mainStage = (MainStage)Instance.GetStage(StageType.Main);
                        mainStage.SetNeedBeginBackGround();
                        CombatMgr.Instance.StartInterruptCob(interruptDb);
                    },
                    () =>
                    {
                        CLocalDataUtil.RemoveLocalData(1);
                        Instance.BeginStage(StageType.Main, args);
                    });
            }
            else
            {
                Instance.BeginStage(StageType.Main, args);
            }
        }
    }
}
