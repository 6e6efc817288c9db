/*
 * Drives one stage marker on the survive stage track. SetData stores the stage info, and
 * RefreshState chooses the sword animation, info button position and label from the player's
 * CurrentStageSurvive. Setting IsOnCenter to a new value also refreshes, and clicks play a sound
 * only while the marker is centered. Drag events on the marker are passed out through three public
 * callbacks, so an owning view can handle scrolling. PlayFirstPassEffect is an IEnumerator that
 * runs only when the caller drives it as a coroutine.
 */
using System.Collections;
using Ixvera.Common;
using Ixvera.Gs;
using Spine;
using Spine.Unity;
using Swift.Lib;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileTro
{
    public class SurviveStageCtrl : MonoBehaviour
    {
        /// <summary>
        /// Forwarded pointer drag events; each one is skipped when no handler is assigned.
        /// </summary>
        public System.Action<PointerEventData> onDragBeginEvt;
        public System.Action<PointerEventData> onDragEvt;
        public System.Action<PointerEventData> onDragEndEvt;

        private int stage;
        private int stageId;
        private SurviveStageInfo info;

        private GameObject _gameObject;

        private Text stageTxt;
        private GameObject infoBtn;
        private Transform normalPos;
        private Transform passedPos;
        private SkeletonAnimation swordAnim;

        private bool _isOnCenter;

        public int Stage
        {
            get { return stage; }
        }

        public int StageId
        {
            get { return stageId; }
        }

        /// <summary>
        /// Caches gameObject on first read.
        /// </summary>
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
            // Refreshes only when the value actually changes, so assigning the same value does no
            // work.
            set
            {
                if (_isOnCenter != value)
                {
                    _isOnCenter = value;
                    RefreshState();
                }
            }
        }

        private void Awake()
        {
            var uiCtrlPair = GetComponent<UICtrlPair>();
            stageTxt = uiCtrlPair.GetCtrlComponent<Text>("Stage");
            swordAnim = uiCtrlPair.GetCtrlComponent<SkeletonAnimation>("Sword");
            normalPos = uiCtrlPair.GetCtrlComponent<Transform>("NormalPos");
            passedPos = uiCtrlPair.GetCtrlComponent<Transform>("PassedPos");
            infoBtn = uiCtrlPair.GetCtrl("InfoBtn");
            infoBtn.GetComponent<Button>().onClick.AddListener(OnInfoBtnClick);
            var listenr = EventTriggerListener.Get(gameObject);
            listenr.ignoreDragginClick = true;
            listenr.onPointerClick.AddListener(OnBackClick);
            listenr.onBeginDrag.AddListener(OnBackBeginDrag);
            listenr.onDrag.AddListener(OnBackDrag);
            listenr.onEndDrag.AddListener(OnBackEndDrag);
            // The info button starts hidden, and nothing in this class shows it again.
            infoBtn.SetActive(false);
        }

        public void SetData(SurviveStageInfo info)
        {
            this.info = info;
            stageId = info.id;
            stage = info.stage;
            RefreshState();
        }

        public IEnumerator PlayFirstPassEffect()
        {
            // Does nothing if either reference is missing; the coroutine then ends without
            // waiting.
            if (null != swordAnim && null != infoBtn)
            {
                infoBtn.SetActive(false);
                stageTxt.text = string.Empty;
                // Neither animation loops here, while RefreshState sets PassIdle to loop. After
                // two seconds the button moves to the passed position but stays hidden.
                swordAnim.state.SetAnimation(0, "PassAnimate", false);
                SoundMgr.Instance.PlayShot("ChallengeStone");
                var wait = new WaitForSeconds(2);
                yield return wait;
                swordAnim.state.SetAnimation(0, "PassIdle", false);
                infoBtn.transform.localPosition = passedPos.localPosition;
            }
        }

        public void RefreshState()
        {
            var player = PlayerMgr.Instance.Player;
            // Returns early until SetData has supplied info.
            if (null == player || null == info)
            {
                return;
            }
            // Example with CurrentStageSurvive 5: id 5 and below show the passed state and id 6
            // shows Fight. Id 7 shows NotPassIdle, unless its stage number is 1, which also shows
            // Fight.
            if (info.id <= player.Profile.CurrentStageSurvive)
            {
                swordAnim.state.SetAnimation(0, "PassIdle", true);
                infoBtn.transform.localPosition = passedPos.localPosition;
                // Passed stages show no number.
                stageTxt.text = string.Empty;
            }
            else
            {
                if (info.id == player.Profile.CurrentStageSurvive + 1 || info.stage == 1)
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

        public void HideInfoBtn()
        {
            if (infoBtn.activeSelf)
            {
                infoBtn.SetActive(false);
            }
        }

        void OnInfoBtnClick()
        {
            if (IsOnCenter)
            {
                CFStaticSound.Instance.PlayClick();
            }
        }

        void OnBackClick(PointerEventData data)
        {
            if (IsOnCenter)
            {
                CFStaticSound.Instance.PlayClick();
            }
        }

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
