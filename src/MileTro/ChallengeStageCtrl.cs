/*
 * Controls one stage marker on the challenge track. It picks a sword animation, a stage label and
 * an info-button position by comparing its stage number with the player's current cleared
 * challenge stage. While it is the centred marker, it shows its info button and opens the stage
 * info dialog on click. Drag events on its background are passed on through three public callbacks
 * so a parent can scroll the track. SetData, and any change to IsOnCenter, re-run RefreshState.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using Spine.Unity;
using Swift.Lib;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileTro
{
    public class ChallengeStageCtrl : MonoBehaviour
    {
        int stage;

        /// <summary>
        /// Filled on first access through Obj and reused after that.
        /// </summary>
        GameObject _gameObject;

        Text stageTxt;
        GameObject infoBtn;
        Transform normalPos;
        Transform passedPos;
        SkeletonAnimation swordAnim;

        /// <summary>
        /// Only the centred marker shows its info button and reacts to clicks.
        /// </summary>
        bool _isOnCenter;

        public int Stage
        {
            get { return stage; }
        }

        public GameObject Obj
        {
            get
            {
                if (null == _gameObject)
                {
                    _gameObject = gameObject;
                }
                return _gameObject;
            }
        }

        public bool IsOnCenter
        {
            get { return _isOnCenter; }
            // Refreshes only on an actual change, so setting the same value again does no work.
            set
            {
                if (_isOnCenter != value)
                {
                    _isOnCenter = value;
                    RefreshState();
                }
            }
        }

        public Action<PointerEventData> onDragBeginEvt;
        public Action<PointerEventData> onDragEvt;
        public Action<PointerEventData> onDragEndEvt;

        void Awake()
        {
            var pair = GetComponent<UICtrlPair>();
            stageTxt = pair.GetCtrlComponent<Text>("Stage");
            swordAnim = pair.GetCtrlComponent<SkeletonAnimation>("Sword");
            normalPos = pair.GetCtrlComponent<Transform>("NormalPos");
            passedPos = pair.GetCtrlComponent<Transform>("PassedPos");

            infoBtn = pair.GetCtrl("InfoBtn");
            infoBtn.GetComponent<Button>().onClick.AddListener(OnInfoBtnClick);

            // Click and drag listeners sit on the marker's root object, so the whole marker
            // forwards drags and opens details.
            EventTriggerListener ctrl = EventTriggerListener.Get(gameObject);
            ctrl.ignoreDragginClick = true;
            ctrl.onPointerClick.AddListener(OnBackClick);
            ctrl.onBeginDrag.AddListener(OnBackBeginDrag);
            ctrl.onDrag.AddListener(OnBackDrag);
            ctrl.onEndDrag.AddListener(OnBackEndDrag);
        }

        public void SetData(int stage)
        {
            this.stage = stage;
            RefreshState();
        }

        /// <summary>
        /// A coroutine the caller must start. It plays PassAnimate once, waits two seconds, then
        /// sets PassIdle without looping and moves the info button to the passed position. The
        /// button stays hidden until RefreshState runs again.
        /// </summary>
        public IEnumerator PlayFirstPassEffect()
        {
            if (null == swordAnim || null == infoBtn)
                yield break;

            infoBtn.SetActive(false);
            stageTxt.text = string.Empty;
            swordAnim.state.SetAnimation(0, "PassAnimate", false);
            SoundMgr.Instance.PlayShot("ChallengeStone");
            yield return new WaitForSeconds(2f);
            swordAnim.state.SetAnimation(0, "PassIdle", false);
            infoBtn.transform.localPosition = passedPos.localPosition;
        }

        public void RefreshState()
        {
            PlayerData player = PlayerMgr.Instance.Player;
            if (player == null)
                return;

            // The info button's visibility depends only on whether the marker is centred, not on
            // the stage state.
            infoBtn.SetActive(_isOnCenter);

            // For example, with CurrentStageChallenge 4, stages 1 to 4 loop PassIdle with no
            // number, stage 5 loops Fight, and stage 6 onward loops NotPassIdle. An uncleared
            // stage 1 always shows Fight.
            if (stage <= player.Profile.CurrentStageChallenge)
            {
                swordAnim.state.SetAnimation(0, "PassIdle", true);

                infoBtn.transform.localPosition = passedPos.localPosition;

                stageTxt.text = string.Empty;
            }
            else
            {
                if (stage == player.Profile.CurrentStageChallenge + 1 || stage == 1)
                {
                    swordAnim.state.SetAnimation(0, "Fight", true);
                }
                else
                {
                    swordAnim.state.SetAnimation(0, "NotPassIdle", true);
                }

                infoBtn.transform.localPosition = normalPos.localPosition;

                stageTxt.text = stage.ToString();
            }
        }

        /// <summary>
        /// Hides the button only if it is currently active.
        /// </summary>
        public void HideInfoBtn()
        {
            if (infoBtn.activeSelf)
            {
                infoBtn.SetActive(false);
            }
        }

        void OnInfoBtnClick()
        {
            // 点击展开详情
            if (IsOnCenter)
            {
                // 音效
                CFStaticSound.Instance.PlayClick();

                // 弹界面
                GameObject ob = DlgMgr.Instance.OpenDlg("ChallengeStageInfoDlg", DlgGroup.Normal);
                // Clicking the info button and clicking the background both open the same dialog
                // with the same arguments.
                ob.GetComponent<ChallengeStageInfoDlg>().SetData(stage, false);
            }
        }

        void OnBackClick(PointerEventData data)
        {
            // 点击展开详情
            if (IsOnCenter)
            {
                // 音效
                CFStaticSound.Instance.PlayClick();

                // 弹界面
                GameObject ob = DlgMgr.Instance.OpenDlg("ChallengeStageInfoDlg", DlgGroup.Normal);
                ob.GetComponent<ChallengeStageInfoDlg>().SetData(stage, false);
            }
        }

        /// <summary>
        /// The three drag handlers do nothing when no callback is attached.
        /// </summary>
        void OnBackBeginDrag(PointerEventData data)
        {
            if (null != onDragBeginEvt)
            {
                onDragBeginEvt(data);
            }
        }

        void OnBackDrag(PointerEventData data)
        {
            if (null != onDragEvt)
            {
                onDragEvt(data);
            }
        }

        void OnBackEndDrag(PointerEventData data)
        {
            if (null != onDragEndEvt)
            {
                onDragEndEvt(data);
            }
        }
    }
}
