/*
 * Drives the client shell the way a program run would. The constructor loads game data, puts fresh
 * StageMgr, DlgMgr and ResourceLoadMgr instances in place, instantiates the Startup scene and runs
 * three frames, and only then reads the normal and top canvases from UICanvasGroup. Tests open,
 * close and enable dialogs through DlgMgr and check the canvases' children, drive MessageBox
 * through the ConfirmDlg controls, toggle stages, and send pushes through MessageDispatcher, once
 * over a real loopback TCP connection. Frames are advanced by hand with PlayerLoop.RunFrame.
 * MessageDispatcher's tables are static, so tests that register on them remove their ids in
 * finally.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Ixvera.Common;
using Swift;
using Swift.Lib;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace MileTro.Tests
{
    // The start (Startup -> StageMgr -> InitStage -> LoginDlg) and the rules of the client shell:
    // dialogs by name (DlgMgr, DlgScript), the message box, the stages and the push dispatcher.
    // Each test starts the Startup scene as the host does; its Init stage sets DlgMgr's canvases
    // from UICanvasGroup and loads the static dialogs.
    public class ShellTests
    {
        /// <summary>
        /// The canvases that the Normal and Top dialog groups parent to; tests compare a dialog's
        /// parent with these to learn which group holds it.
        /// </summary>
        Transform normal;
        Transform top;

        public ShellTests()
        {
            GameData.Load();
            // The managers a new run of the program starts with.
            StageMgr.Instance = new StageMgr();
            DlgMgr.Instance = new DlgMgr();
            ResourceLoadMgr.Instance = new ResourceLoadMgr();
            // Clears the static per-frame hook so that nothing set elsewhere runs during these
            // frames.
            Startup.OnFrame = null;

            GameObject view = Resources.Load<GameObject>("Views/StartupScene");
            Object.Instantiate(view).name = view.name;
            // The canvases are read only after these frames, once the Init stage has set them and
            // loaded the static dialogs.
            RunFrames(3);
            normal = UICanvasGroup.Instance.NormalCanvas.transform;
            top = UICanvasGroup.Instance.TopCanvas.transform;
        }

        /// <summary>
        /// Each frame is a fixed 1/30 s, so for example 60 frames cover 2 s.
        /// </summary>
        static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                PlayerLoop.RunFrame(1f / 30f);
            }
        }

        /// <summary>
        /// Counts only direct children. It is used to prove there is a single copy, and, after a
        /// frame, that destroyed dialogs are gone, since Object.Destroy takes effect at the end of
        /// the frame.
        /// </summary>
        static int CountNamed(Transform canvas, string name)
        {
            int count = 0;
            for (int i = 0; i < canvas.childCount; i++)
            {
                if (canvas.GetChild(i).name == name)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// In Unity UI the last sibling draws over the earlier ones, so this is the front-most
        /// dialog.
        /// </summary>
        static Transform Last(Transform canvas)
        {
            return canvas.GetChild(canvas.childCount - 1);
        }

        [Fact]
        public void StartingTheStartupSceneShowsTheLoginScreenOverTheHiddenStaticDialogs()
        {
            Assert.True(Startup.Instance.IsStart);
            Assert.True(StageMgr.Instance.GetStage(StageType.Init).IsEnable());

            GameObject login = DlgMgr.Instance.FindDlg("LoginDlg");
            Assert.NotNull(login);
            Assert.True(login.activeInHierarchy);
            Assert.Same(top, login.transform.parent);
            // The login screen sits on the top canvas, and its Version label shows the client
            // version constant.
            Assert.Equal(GlobalConst.Client_Ver, login.GetComponent<UICtrlPair>().GetCtrlComponent<Text>("Version").text);

            // The static dialogs exist from the start but stay inactive until something shows
            // them.
            foreach (string name in new[] { "ChangeSceneDlg", "ConfirmDlg", "TipDlg", "WaitDlg", "MaskBlockUIDlg" })
            {
                GameObject dlg = DlgMgr.Instance.FindDlg(name);
                Assert.NotNull(dlg);
                Assert.False(dlg.activeSelf, name + " is shown");
            }

            // The back key held over several frames is one press: the app asks before it quits.
            Input.SetKey(KeyCode.Escape, true);
            RunFrames(3);
            Input.SetKey(KeyCode.Escape, false);
            Assert.False(Application.isQuitRequested);
        }

        [Fact]
        public void ADialogOpenedTwiceIsOneDialogBroughtToTheFrontOfTheGroupAskedFor()
        {
            GameObject privacy = DlgMgr.Instance.OpenDlg("PrivacyDlg", DlgGroup.Normal);
            DlgMgr.Instance.OpenDlg("BlackBottomDlg", DlgGroup.Normal);

            // Reopening returns the same object, with no second copy, moved to last place so it is
            // in front.
            Assert.Same(privacy, DlgMgr.Instance.OpenDlg("PrivacyDlg", DlgGroup.Normal));
            Assert.Equal(1, CountNamed(normal, "PrivacyDlg"));
            Assert.Same(privacy.transform, Last(normal));

            // Asking for another group moves the existing dialog to that group's canvas instead of
            // making a new one.
            Assert.Same(privacy, DlgMgr.Instance.OpenDlg("PrivacyDlg", DlgGroup.Top));
            Assert.Same(top, privacy.transform.parent);

            bool opened = false;
            // On a dialog already open, OpenDlgEx returns it at once, runs the callback
            // synchronously, and puts it back on the normal canvas.
            Assert.Same(privacy, DlgMgr.Instance.OpenDlgEx("PrivacyDlg", () => opened = true).dlg);
            Assert.True(opened);
            Assert.Same(normal, privacy.transform.parent);  // OpenDlgEx is the Normal group's
        }

        [Fact]
        public void AnAsynchronousOpenShowsOverTheNextFramesAndOnlyOnce()
        {
            int opened = 0;
            // An asynchronous open has no dialog yet; after three frames the callback has run
            // exactly once and the dialog is active.
            DlgMgr.DlgLoadRequest req = DlgMgr.Instance.OpenDlgEx("PrivacyDlg", () => opened++);
            Assert.Null(req.dlg);
            RunFrames(3);
            Assert.Equal(1, opened);
            Assert.True(req.dlg.activeInHierarchy);
            Assert.Same(normal, req.dlg.transform.parent);

            // Opened synchronously while still loading: finished at once, and no second copy later.
            int blackOpened = 0;
            DlgMgr.Instance.OpenDlgEx("BlackBottomDlg", () => blackOpened++);
            // A synchronous open of a dialog still loading completes the pending request at once,
            // so its callback count is already 1 and the load adds no second copy.
            GameObject black = DlgMgr.Instance.OpenDlg("BlackBottomDlg", DlgGroup.Normal);
            Assert.Equal(1, blackOpened);
            RunFrames(3);
            Assert.Equal(1, blackOpened);
            Assert.Equal(1, CountNamed(normal, "BlackBottomDlg"));
            Assert.Same(black, DlgMgr.Instance.FindDlg("BlackBottomDlg"));

            // Closed while still loading: cancelled.
            int namedOpened = 0;
            DlgMgr.Instance.OpenDlgEx("NamedDlg", () => namedOpened++);
            // Closing before the load finishes means the callback never runs and nothing is left
            // on the canvas.
            DlgMgr.Instance.CloseDlg("NamedDlg");
            RunFrames(3);
            Assert.Equal(0, namedOpened);
            Assert.Null(DlgMgr.Instance.FindDlg("NamedDlg"));
            Assert.Equal(0, CountNamed(normal, "NamedDlg"));
        }

        [Fact]
        public void ClosingDestroysADialogButOnlyHidesAStaticOneAndEnablingShowsItInPlace()
        {
            DlgMgr.Instance.OpenDlg("PrivacyDlg", DlgGroup.Normal);
            DlgMgr.Instance.CloseDlg("PrivacyDlg");
            // A non-static dialog is forgotten by FindDlg at once, and its object leaves the
            // canvas after one frame.
            Assert.Null(DlgMgr.Instance.FindDlg("PrivacyDlg"));
            RunFrames(1);
            Assert.Equal(0, CountNamed(normal, "PrivacyDlg"));

            GameObject confirm = DlgMgr.Instance.OpenDlg("ConfirmDlg", DlgGroup.Normal);
            DlgMgr.Instance.CloseDlg("ConfirmDlg");
            // ConfirmDlg is static: closing keeps the same object and only deactivates it.
            Assert.Same(confirm, DlgMgr.Instance.FindDlg("ConfirmDlg"));
            Assert.False(confirm.activeSelf);

            GameObject black = DlgMgr.Instance.OpenDlg("BlackBottomDlg", DlgGroup.Normal);
            DlgMgr.Instance.OpenDlg("PrivacyDlg", DlgGroup.Normal);
            // PrivacyDlg was opened after BlackBottomDlg, so if re-enabling had brought
            // BlackBottomDlg forward it would now be last.
            DlgMgr.Instance.EnableDlg("BlackBottomDlg", false);
            Assert.False(black.activeSelf);
            DlgMgr.Instance.EnableDlg("BlackBottomDlg", true);
            Assert.True(black.activeSelf);
            Assert.NotSame(black.transform, Last(normal));  // shown where it was, not brought forward

            // A dialog destroyed by other means is forgotten, and opening it makes a new one.
            Object.Destroy(black);
            // A dialog destroyed outside DlgMgr is dropped from FindDlg after a frame, and the
            // next open builds a new object.
            RunFrames(1);
            Assert.Null(DlgMgr.Instance.FindDlg("BlackBottomDlg"));
            GameObject again = DlgMgr.Instance.OpenDlg("BlackBottomDlg", DlgGroup.Normal);
            Assert.NotNull(again);
            Assert.NotSame(black, again);
        }

        [Fact]
        public void ADialogOfTheCanvasGroupStyleIsHiddenByAlphaAndStaysActive()
        {
            GameObject black = DlgMgr.Instance.OpenDlg("BlackBottomDlg", DlgGroup.Normal);
            CanvasGroup group = black.AddComponent<CanvasGroup>();
            GraphicRaycaster raycaster = black.AddComponent<GraphicRaycaster>();
            // The CanvasGroup and GraphicRaycaster added here are what this style switches,
            // instead of the object's active flag.
            black.AddComponent<DlgScript>().activeStyle = DlgActiveStyle.CanvasGroup;

            DlgMgr.Instance.EnableDlg("BlackBottomDlg", false);
            Assert.True(black.activeSelf);
            Assert.Equal(0f, group.alpha);
            Assert.False(group.blocksRaycasts);
            Assert.False(raycaster.enabled);

            // Opening it again restores full alpha, raycast blocking and the raycaster.
            DlgMgr.Instance.OpenDlg("BlackBottomDlg", DlgGroup.Normal);
            Assert.Equal(1f, group.alpha);
            Assert.True(group.blocksRaycasts);
            Assert.True(raycaster.enabled);
        }

        [Fact]
        public void ClearingAGroupClosesItsDialogsButTheStaticOnesAndThoseOfTheOtherGroup()
        {
            DlgMgr.Instance.OpenDlg("BlackBottomDlg", DlgGroup.Normal);
            DlgMgr.Instance.OpenDlg("NamedDlg", DlgGroup.Normal);
            DlgMgr.Instance.OpenDlg("PrivacyDlg", DlgGroup.Normal);
            // Moved to the top canvas, so clearing the Normal group must leave it alone.
            DlgMgr.Instance.OpenDlg("PrivacyDlg", DlgGroup.Top);  // moved: now of the Top group
            GameObject wait = DlgMgr.Instance.OpenDlg("WaitDlg", DlgGroup.Normal);  // static

            // Destroys the non-static dialogs of the Normal group only; the static WaitDlg is
            // neither destroyed nor hidden.
            DlgMgr.Instance.ClearGroup(DlgGroup.Normal);

            Assert.Null(DlgMgr.Instance.FindDlg("BlackBottomDlg"));
            Assert.Null(DlgMgr.Instance.FindDlg("NamedDlg"));
            Assert.NotNull(DlgMgr.Instance.FindDlg("PrivacyDlg"));
            Assert.Same(wait, DlgMgr.Instance.FindDlg("WaitDlg"));
            Assert.True(wait.activeSelf);
            RunFrames(1);
            Assert.Equal(0, CountNamed(normal, "BlackBottomDlg") + CountNamed(normal, "NamedDlg"));
        }

        /// <summary>
        /// Returns null while the box is hidden, so tests can check that a button closed it.
        /// </summary>
        static ConfirmDlg Box()
        {
            GameObject go = DlgMgr.Instance.FindDlg("ConfirmDlg");
            return go.activeInHierarchy ? go.GetComponent<ConfirmDlg>() : null;
        }

        static void Click(string ctrl)
        {
            // Invokes the button's onClick directly, without going through pointer events.
            DlgMgr.Instance.FindDlg("ConfirmDlg").GetComponent<UICtrlPair>().GetCtrlComponent<Button>(ctrl).onClick.Invoke();
        }

        static string TextOf(string ctrl)
        {
            return DlgMgr.Instance.FindDlg("ConfirmDlg").GetComponent<UICtrlPair>().GetCtrlComponent<Text>(ctrl).text;
        }

        static bool Shown(string ctrl)
        {
            // Each control panel's own active flag tells which layout is shown: Confirm, Tip or
            // Input.
            return DlgMgr.Instance.FindDlg("ConfirmDlg").GetComponent<UICtrlPair>().GetCtrl(ctrl).activeSelf;
        }

        [Fact]
        public void AConfirmBoxsButtonsReachTheirCallbacksAndCloseIt()
        {
            int yes = 0;
            int no = 0;
            MessageBox.Confirm("Leave the combat?", () => yes++, () => no++);

            Assert.NotNull(Box());
            Assert.Same(top, DlgMgr.Instance.FindDlg("ConfirmDlg").transform.parent);
            Assert.True(Shown("Confirm"));
            Assert.False(Shown("Tip"));
            Assert.False(Shown("Input"));
            Assert.Equal("Leave the combat?", TextOf("CfmContent"));
            // With no labels passed, the buttons read OK and Cancel.
            Assert.Equal("OK", TextOf("ConfirmText"));
            Assert.Equal("Cancel", TextOf("CancelText"));
            Click("CfmCfmBtn");
            Assert.Equal(1, yes);
            Assert.Equal(0, no);
            Assert.Null(Box());

            // Passed labels replace the defaults on the two buttons.
            MessageBox.Confirm("Buy?", () => yes++, () => no++, "Buy", "Later");
            Assert.Equal("Buy", TextOf("ConfirmText"));
            Assert.Equal("Later", TextOf("CancelText"));
            Click("CfmCanBtn");
            Assert.Equal(1, yes);
            Assert.Equal(1, no);
            Assert.Null(Box());

            // A new message replaces the one shown, callbacks and all.
            int replaced = 0;
            // The second message drops the first one's callbacks; its cancel action is absent, so
            // Cancel only closes and neither counter moves.
            MessageBox.Confirm("First", () => replaced++, () => replaced++);
            MessageBox.Confirm("Second", () => yes++);
            Assert.Equal("Second", TextOf("CfmContent"));
            Click("CfmCanBtn");  // the second has no cancel action: it only closes
            Assert.Equal(0, replaced);
            Assert.Equal(1, no);
            Assert.Null(Box());
        }

        [Fact]
        public void APromptAndAnInputBoxReachTheirCallbacks()
        {
            bool seen = false;
            // A prompt uses the Tip layout, whose single button runs the callback and closes the
            // box.
            MessageBox.Prompt("Kicked", 0, () => seen = true);
            Assert.True(Shown("Tip"));
            Assert.False(Shown("Confirm"));
            Assert.Equal("Kicked", TextOf("TipContent"));
            Click("TipCfmBtn");
            Assert.True(seen);
            Assert.Null(Box());

            string typed = null;
            bool cancelled = false;
            MessageBox.InputConfirm("Gift code?", s => typed = s, () => cancelled = true);
            Assert.True(Shown("Input"));
            // Whatever is in the input field when its confirm button is clicked is passed to the
            // callback.
            DlgMgr.Instance.FindDlg("ConfirmDlg").GetComponent<UICtrlPair>().GetCtrlComponent<InputField>("InputField").text = "CODE42";
            Click("InputCfmBtn");
            Assert.Equal("CODE42", typed);
            MessageBox.InputConfirm("Gift code?", s => typed = s, () => cancelled = true);
            Click("InputCanBtn");
            Assert.True(cancelled);
            Assert.Null(Box());
        }

        [Fact]
        public void AStageIsMadeOnceAndDisablingItHidesOnlyTheChildrenThatWereShown()
        {
            Stage combat = StageMgr.Instance.GetStage(StageType.Combat);
            // Creating a stage that already exists returns null, and the existing stage stays the
            // one GetStage returns.
            Assert.Null(StageMgr.Instance.CreateStage(StageType.Combat));
            Assert.Same(combat, StageMgr.Instance.GetStage(StageType.Combat));

            GameObject shown = new GameObject("Shown");
            shown.transform.SetParent(combat.transform);
            GameObject hidden = new GameObject("Hidden");
            hidden.transform.SetParent(combat.transform);
            hidden.SetActive(false);

            StageMgr.Instance.EnableStage(StageType.Combat);
            // Disabling hides only the children that were active and keeps the stage's own object
            // active; enabling again reactivates only those children, so Hidden stays hidden.
            StageMgr.Instance.DisableStage(StageType.Combat);
            Assert.False(combat.IsEnable());
            Assert.True(combat.gameObject.activeSelf);  // its coroutines keep running
            Assert.False(shown.activeSelf);

            StageMgr.Instance.EnableStage(StageType.Combat);
            Assert.True(combat.IsEnable());
            Assert.True(shown.activeSelf);
            Assert.False(hidden.activeSelf);
        }

        // Message ids no part of the game uses.
        const ushort Pushed = 60001;
        /// <summary>
        /// An id that gets hooks but no executors.
        /// </summary>
        const ushort HooksOnly = 60002;

        /// <summary>
        /// Records calls in order; each test has its own list, because xUnit builds a new instance
        /// per test.
        /// </summary>
        readonly List<string> calls = new List<string>();

        void Executor(ushort id, Dbase args)
        {
            // Records the id and the pushed gold value, or an empty value when the push has no
            // arguments.
            calls.Add("executor " + id + " " + (args == null ? "" : args.QueryInt("gold").ToString()));
        }

        void Hook(ushort id)
        {
            calls.Add("hook " + id);
        }

        void HookOnce(ushort id)
        {
            calls.Add("once " + id);
            // Removes itself while the dispatcher is running it, which the dispatcher must
            // tolerate.
            MessageDispatcher.UnregisterHook(id, HookOnce);
        }

        [Fact]
        public void APushFromTheServerReachesTheExecutorsOfItsIdInOrderThenItsHooks()
        {
            MessageDispatcher.RegisterCallback(Pushed, Executor);
            MessageDispatcher.RegisterCallback(Pushed, (id, args) => calls.Add("second executor"));
            MessageDispatcher.RegisterHook(Pushed, Hook);
            MessageDispatcher.RegisterHook(HooksOnly, Hook);
            // Port 0 lets the system pick a free loopback port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            RpcClient client = new RpcClient();
            RpcConnection server = null;
            try
            {
                bool connected = false;
                client.Connnect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, (succ, conn, err) => connected = succ);
                System.Threading.Tasks.Task<Socket> accept = listener.AcceptSocketAsync();
                Assert.True(accept.Wait(5000), "the client did not connect");
                server = new RpcConnection(accept.Result);
                server.SendPush(Pushed, new Dbase("gold", 5));
                // The second push carries no arguments and has only a hook registered.
                server.SendPush(HooksOnly, null);

                Stopwatch clock = Stopwatch.StartNew();
                // Polls the client with Update until all four calls arrive, or 5 s pass.
                while (calls.Count < 4 && clock.ElapsedMilliseconds < 5000)
                {
                    client.Update();
                    System.Threading.Thread.Sleep(5);
                }

                Assert.True(connected);
                // Both executors run in registration order, then the id's hooks, and then the next
                // message is handled.
                Assert.Equal(new[] { "executor 60001 5", "second executor", "hook 60001", "hook 60002" }, calls);
            }
            finally
            {
                client.Dispose();
                if (server != null)
                {
                    server.Close();
                }
                listener.Stop();
                // Removes the test ids from the static tables so that later tests start without
                // these registrations.
                MessageDispatcher.executors.Remove(Pushed);
                MessageDispatcher.hooks.Remove(Pushed);
                MessageDispatcher.hooks.Remove(HooksOnly);
            }
        }

        [Fact]
        public void AHandlerAddedBeforeTheNetworkConnectsHearsThatTheConnectionWasLost()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int lost = 0;
            RpcConnection.ConnectionLostCallback handler = () => lost++;
            try
            {
                // The handler is added before Connect; closing the accepted socket from the server
                // side drops the connection, and it must be heard exactly once.
                NetworkBehaviour.Instance.OnConnectionLost += handler;
                NetworkBehaviour.Instance.Connnect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, null);
                System.Threading.Tasks.Task<Socket> accept = listener.AcceptSocketAsync();
                Assert.True(accept.Wait(5000), "the client did not connect");
                accept.Result.Close();
                Assert.True(SessionTests.Frames(() => lost > 0, 5));
                Assert.Equal(1, lost);
            }
            finally
            {
                NetworkBehaviour.Instance.OnConnectionLost -= handler;
                listener.Stop();
            }
        }

        /// <summary>The reward chest's box drops 1.55 s (real time) into its sequence, also while the game is paused.</summary>
        [Fact]
        public void ATreasureBoxDropsWhileTheGameIsPaused()
        {
            TreasureBoxBhr box = new TreasureBoxBhr();
            // Gives the box the renderers, effect object and animator its sequence works on.
            box.boxSpriteRender = new GameObject("box").AddComponent<SpriteRenderer>();
            box.boxSpriteRenderShadow = new GameObject("shadow").AddComponent<SpriteRenderer>();
            box.openEffect = new GameObject("open");
            for (int i = 0; i < 4; i++)
            {
                new GameObject("effect").transform.SetParent(box.openEffect.transform);
            }
            box.dropAni = new GameObject("drop").AddComponent<Animator>();
            bool dropped = false;
            // A time scale of 0 pauses game time.
            Time.timeScale = 0;
            box.Play(2, () => dropped = true);
            // The frames run on another task so that a hang fails at the 5 s wait; 60 frames of
            // 1/30 s cover 2 s, past the 1.55 s drop point.
            System.Threading.Tasks.Task frames = System.Threading.Tasks.Task.Run(() => RunFrames(60));
            Assert.True(frames.Wait(5000), "the drop did not end");
            Assert.True(dropped);
            Assert.True(box.dropAni.enabled);
        }

        [Fact]
        public void AnExecutorIsRemovedByANewDelegateOfItsMethodAndAHookMayRemoveItselfWhileRunning()
        {
            MessageDispatcher.RegisterCallback(Pushed, Executor);
            MessageDispatcher.RegisterHook(Pushed, HookOnce);
            MessageDispatcher.RegisterHook(Pushed, Hook);
            try
            {
                MessageDispatcher.ProcessCommand(Pushed, new Dbase("gold", 1));
                // A new delegate made from the same method compares equal to the registered one
                // (same target and method), so it removes it; once empty, the id's executor entry
                // is gone.
                MessageDispatcher.UnregisterCallback(Pushed, new MessageDispatcher.MessageExecutor(Executor));
                MessageDispatcher.ProcessCommand(Pushed, new Dbase("gold", 2));

                // The first dispatch calls the executor, then HookOnce, which unregisters itself,
                // then Hook; the second dispatch calls only Hook.
                Assert.Equal(new[] { "executor 60001 1", "once 60001", "hook 60001", "hook 60001" }, calls);
                Assert.False(MessageDispatcher.executors.ContainsKey(Pushed));
            }
            finally
            {
                MessageDispatcher.executors.Remove(Pushed);
                MessageDispatcher.hooks.Remove(Pushed);
            }
        }

        [Fact]
        public void AWarningTipGoesWhenItsAnimationEndsAndANewOneStartsItOver()
        {
            // Its animator's clip raises WarningTipCtrl.OnPlayEnd at 2 s, in real time.
            WarningMgr.Instance.WarningTip("Not yet");
            // The newest child of the warning dialog's Panel is the tip just shown.
            GameObject tip = Last(DlgMgr.Instance.FindDlg("WarningDlg").transform.Find("Panel")).gameObject;
            Assert.Equal("Not yet", tip.GetComponent<Text>().text);
            Time.timeScale = 100;
            RunFrames(50);
            Time.timeScale = 1;
            // The new warning reuses the same tip object and restarts it: 50 frames later (about
            // 1.67 s) it is still shown, and after 12 more (62 frames, about 2.07 s) it has passed
            // the 2 s end and is hidden.
            WarningMgr.Instance.WarningTip("Again");
            RunFrames(50);
            Assert.True(tip.activeInHierarchy);
            Assert.Equal("Again", tip.GetComponent<Text>().text);
            RunFrames(12);
            Assert.False(tip.activeInHierarchy);
        }
    }
}
