/*
 * Shows one stage marker in a scrolling stage selector. SetData stores the stage number, and
 * RefreshState compares it with the player's CurrentStageSelectCard to choose the sword animation,
 * the stage label and the info-button position. The owner sets IsOnCenter, which re-runs
 * RefreshState only when the value changes. It also controls whether the info button is visible
 * and whether clicks open ChallengeStageInfoDlg. Drag events on the marker are forwarded to three
 * owner delegates, and PlayFirstPassEffect is a coroutine for the pass animation.
 */
using Ixvera.Gs;
using Spine.Unity;
using Swift;
using Swift.Lib;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileTro {
    public class SelectCardStageCtrl : MonoBehaviour {

        public int Stage {
            get {
                return this.stage;
            }
        }

        private int stage;
        private GameObject _gameObject;
        private Text stageTxt;
        private GameObject infoBtn;
        private Transform normalPos;
        private Transform passedPos;
        private SkeletonAnimation swordAnim;

        public GameObject Obj {
            get {
                // Caches gameObject on first access.
                if (null == _gameObject) {
                    _gameObject = base.gameObject;
                }

                return _gameObject;
            }
        }

        /// <summary>
        /// 是否在屏幕中央
        /// </summary>
        public bool IsOnCenter {
            get {
                return this._isOnCenter;
            }
            set {
                // RefreshState runs only on an actual change, so setting the same value twice does
                // not redraw.
                if (this._isOnCenter != value) {
                    this._isOnCenter = value;
                    this.RefreshState();
                }
            }
        }
        private bool _isOnCenter = false;

        public Action<PointerEventData> onDragBeginEvt;
        public Action<PointerEventData> onDragEvt;
        public Action<PointerEventData> onDragEndEvt;

        private void Awake() {
            UICtrlPair ctrlPair = this.GetComponent<UICtrlPair>();
            stageTxt = ctrlPair.GetCtrlComponent<Text>("Stage");
            swordAnim = ctrlPair.GetCtrlComponent<SkeletonAnimation>("Sword");
            normalPos = ctrlPair.GetCtrlComponent<Transform>("NormalPos");
            passedPos = ctrlPair.GetCtrlComponent<Transform>("PassedPos");
            infoBtn = ctrlPair.GetCtrl("InfoBtn");
            infoBtn.GetComponent<Button>().onClick.AddListener(OnInfoBtnClick);

            var events = EventTriggerListener.Get(this.gameObject);
            events.ignoreDragginClick = true;
            events.onPointerClick.AddListener(OnBackClick);
            events.onBeginDrag.AddListener(OnBackBeginDrag);
            events.onDrag.AddListener(OnBackDrag);
            events.onEndDrag.AddListener(OnBackEndDrag);
        }

        public void SetData(int stage) {
            this.stage = stage;

            this.RefreshState();
        }

        /// <summary>
        /// 刷新状态
        /// </summary>
        public void RefreshState() {
            var player = PlayerMgr.Instance.Player;
            if (null == player) {
                return;
            }

            // The info button is visible only on the centered marker, whether the stage is passed
            // or not.
            this.infoBtn.SetActive(this._isOnCenter);

            // With CurrentStageSelectCard = 5, stages 1 to 5 show PassIdle with no number and the
            // button at passedPos. Stage 6 loops Fight, and stage 7 and higher loop NotPassIdle
            // with their number. An unpassed stage 1 always plays Fight.
            if (this.stage <= player.Profile.CurrentStageSelectCard) {
                // 已通过
                this.swordAnim.state.SetAnimation(0, "PassIdle", true);
                this.infoBtn.transform.localPosition = this.passedPos.localPosition;
                this.stageTxt.text = string.Empty;
            } else {
                // 下一个关卡或未知关卡
                if (stage == player.Profile.CurrentStageSelectCard + 1 || stage == 1) {
                    this.swordAnim.state.SetAnimation(0, "Fight", true);
                } else {
                    this.swordAnim.state.SetAnimation(0, "NotPassIdle", true);
                }
                this.infoBtn.transform.localPosition = this.normalPos.localPosition;
                this.stageTxt.text = this.stage.ToString();
            }
        }

        /// <summary>
        /// 隐藏详情按钮
        /// </summary>
        public void HideInfoBtn() {
            // Does not check centering. A later RefreshState on a centered marker shows the button
            // again.
            if (this.infoBtn.activeSelf) {
                this.infoBtn.SetActive(false);
            }
        }

        private void OnInfoBtnClick() {
            if (this.IsOnCenter) {
                CFStaticSound.Instance.PlayClick();
                GameObject dlg = DlgMgr.Instance.OpenDlg("ChallengeStageInfoDlg", DlgGroup.Normal);
                ChallengeStageInfoDlg ctrl = dlg.GetComponent<ChallengeStageInfoDlg>();
                ctrl.SetData(stage, true);
            }
        }

        /// <summary>
        /// Clicking the marker background does the same as the info button, but only while
        /// centered.
        /// </summary>
        private void OnBackClick(PointerEventData data) {
            if (this.IsOnCenter) {
                CFStaticSound.Instance.PlayClick();
                GameObject dlg = DlgMgr.Instance.OpenDlg("ChallengeStageInfoDlg", DlgGroup.Normal);
                ChallengeStageInfoDlg ctrl = dlg.GetComponent<ChallengeStageInfoDlg>();
                ctrl.SetData(stage, true);
            }
        }

        private void OnBackBeginDrag(PointerEventData data) {
            if (null != this.onDragBeginEvt) {
                this.onDragBeginEvt(data);
            }
        }
        private void OnBackDrag(PointerEventData data) {
            if (null != this.onDragEvt) {
                this.onDragEvt(data);
            }
        }

        private void OnBackEndDrag(PointerEventData data) {
            if (null != this.onDragEndEvt) {
                this.onDragEndEvt(data);
            }
        }

        /// <summary>
        /// The caller must start this with StartCoroutine, and it ends at once if the sword or the
        /// button is missing. It hides the button and number, plays PassAnimate once with a sound,
        /// waits 2 seconds of scaled time, then sets a non-looping PassIdle. The button is moved to
        /// passedPos but stays hidden until RefreshState runs or IsOnCenter changes.
        /// </summary>
        public IEnumerator PlayFirstPassEffect() {
            if (null != this.swordAnim && null != this.infoBtn) {
                this.infoBtn.SetActive(false);
                this.stageTxt.text = string.Empty;
                this.swordAnim.state.SetAnimation(0, "PassAnimate", false);
                SoundMgr.Instance.PlayShot("ChallengeStone");

                yield return new WaitForSeconds(2);

                this.swordAnim.state.SetAnimation(0, "PassIdle", false);
                this.infoBtn.transform.localPosition = this.passedPos.localPosition;
            }
        }
    }
}
