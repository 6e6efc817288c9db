using System.Collections;
using Swift.Lib;

namespace MileTro
{
    /// <summary>
    /// The main screen: the world map loaded under this stage, with MainDlg and MainTopDlg over
    /// it. It replaces the login screen when the player enters the world, and hides while a
    /// combat is on.
    /// </summary>
    public class MainStage : Stage
    {
        // Set when the world is entered straight into an interrupted combat: the main screen is
        // then begun behind the combat, when the combat stage starts.
        private bool needBeginBackGround = false;

        public void SetNeedBeginBackGround()
        {
            needBeginBackGround = true;
        }

        /// <summary>
        /// Begins the main screen behind a combat if the world was entered into one, so that it is
        /// there when the combat ends; does nothing otherwise.
        /// </summary>
        public void BeginStageBackGround()
        {
            if (!needBeginBackGround)
            {
                return;
            }
            needBeginBackGround = false;
            StartCoroutine(EnterStage(false, true));
        }

        /// <summary>
        /// args: fromInitStage, true when the world is entered after the first loading, whose
        /// change-scene cover is still up.
        /// </summary>
        public override void Begin(Dbase args)
        {
            bool fromInitStage = null != args && args.QueryBoolean("fromInitStage");
            StartCoroutine(EnterStage(fromInitStage, false));
        }

        IEnumerator EnterStage(bool fromInitStage, bool backGround)
        {
            // After a return to login the map was destroyed with this stage's content.
            if (null == MapMgr.Instance.Map)
            {
                yield return StartCoroutine(MapMgr.Instance.LoadMap(transform));
            }

            DlgMgr.Instance.CloseDlg("LoginDlg");
            DlgMgr.Instance.OpenDlg("MainDlg", DlgGroup.Normal);
            DlgMgr.Instance.OpenDlg("MainTopDlg", DlgGroup.Top);
            // Behind a combat the main dialogs wait hidden until the stage is enabled.
            if (backGround)
            {
                DlgMgr.Instance.EnableDlg("MainDlg", false);
                DlgMgr.Instance.EnableDlg("MainTopDlg", false);
            }
            // Purchases made before there was a session are sent now.
            IAPMgr.Instance.EnterWorld();

            if (fromInitStage)
            {
                yield return StartCoroutine(StageMgr.Instance.CloseChangeSceneDlg());
            }
            // Behind a combat the triggers wait for Refresh, when the combat is over.
            if (!backGround)
            {
                TriggerInterfaceMgr.Instance.EnterWorld(false);
            }
        }

        /// <summary>
        /// Shows the main screen, on entering the world and back from each combat, with its music.
        /// </summary>
        public override void Enable()
        {
            base.Enable();
            DlgMgr.Instance.EnableDlg("MainDlg", true);
            DlgMgr.Instance.EnableDlg("MainTopDlg", true);
            SoundMgr.Instance.PlayBackGroundMusic("game");
        }

        public override void Disable()
        {
            base.Disable();
            DlgMgr.Instance.EnableDlg("MainDlg", false);
            DlgMgr.Instance.EnableDlg("MainTopDlg", false);
        }

        /// <summary>
        /// Back from a combat: the map takes the combat's result, then the tutorial and the other
        /// world triggers get their turn.
        /// </summary>
        public override void Refresh(Dbase args)
        {
            Dbase combat = null != args ? args.QueryDbase("combat") : null;
            if (null != combat)
            {
                MapMgr.Instance.RefreshStageByCombatData(combat);
            }
            TriggerInterfaceMgr.Instance.EnterWorld(true);
        }

        /// <summary>
        /// Releases the map; the dialogs are closed by the return to login itself.
        /// </summary>
        public override void Destroy()
        {
            MapMgr.Instance.DestroyMap();
        }
    }
}
