/*
 * Provides a toggle button that shows the on object when on and the off object when off, with a
 * scale press animation. Pointer down shrinks it by DownScaleOffset; pointer up overshoots by
 * UpScaleOffset and then settles back to the scale captured in Start. A click plays a sound and,
 * if clicks are enabled, flips IsOn when interactable or only forces it on when not. Setting IsOn
 * refreshes the objects and raises onChange before onClick fires, which is what UIToggleGroup
 * relies on.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace MileTro
{
    public class UIToggleBtn : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
    {
        public Vector3 DownScaleOffset = _DownScaleOffset;
        public float DownTime = 0.1f;
        public Vector3 UpScaleOffset = _UpScaleOffset;
        public float UpTime = 0.06f;
        public float UpRecoverTime = 0.03f;

        /// <summary>
        /// When false a click can only turn the toggle on, never off.
        /// </summary>
        public bool interactable;

        public GameObject on;
        public GameObject off;
        [SerializeField]
        private bool isOn = true;

        public System.Action<UIToggleBtn> onChange;
        public System.Action onClick;

        private bool _enableClick = true;
        /// <summary>
        /// The setter also enables or disables the Button component; before Awake has found it,
        /// only the flag changes.
        /// </summary>
        public bool EnableClick
        {
            get
            {
                return _enableClick;
            }
            set
            {
                _enableClick = value;
                if (null != _button)
                {
                    _button.enabled = value;
                }
            }
        }

        private UnityEngine.UI.Button _button;

        public bool IsOn
        {
            get
            {
                return isOn;
            }
            // onChange fires on every assignment, even when the value is unchanged.
            set
            {
                isOn = value;
                Refresh();
                if (onChange != null)
                {
                    onChange(this);
                }
            }
        }

        void Awake()
        {
            _button = GetComponent<UnityEngine.UI.Button>();
            // Syncs the on and off objects to the serialized isOn before the first frame.
            Refresh();
        }

        void Start()
        {
            originScale = transform.localScale;
            // A zero x or y scale at Start falls back to (1,1,1), so the press animation returns
            // to a visible size.
            if (originScale.x == 0 || originScale.y == 0)
            {
                originScale = new Vector3(1, 1, 1);
            }
        }

        private Vector3 originScale;

        private static readonly Vector3 _DownScaleOffset = new Vector3(0.05f, 0.05f, 0);
        private static readonly Vector3 _UpScaleOffset = new Vector3(0.085f, 0.085f, 0);

        public void OnPointerDown(PointerEventData eventData)
        {
            // With origin scale 1 this eases to 0.95 in x and y over 0.1 seconds; z is unchanged.
            ItweenUtils.ScaleTo(gameObject, originScale - DownScaleOffset, iTween.EaseType.easeInOutQuad, DownTime).Start();
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            // With defaults this grows to 1.085 over 0.06 seconds and then returns to 1 over 0.03
            // seconds; an UpRecoverTime of 0 leaves it at the overshoot.
            ItweenUtils.ScaleTo(gameObject, originScale + UpScaleOffset, iTween.EaseType.easeInOutQuad, UpTime).
                OnComplete(() =>
                {
                    if (UpRecoverTime > 0)
                        ItweenUtils.ScaleTo(gameObject, originScale, iTween.EaseType.easeInOutQuad, UpRecoverTime).Start();
                }).
                Start();
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // The click sound plays even when clicks are disabled.
            CFStaticSound.Instance.PlayClick();

            if (EnableClick == false)
                return;

            if (!interactable)
            {
                if (!IsOn)
                {
                    IsOn = true;
                }
            }
            else
            {
                IsOn = !IsOn;
            }
            if (onClick != null)
            {
                // Runs after IsOn has changed, so handlers see the new state; it is skipped when
                // clicks are disabled.
                onClick();
            }
        }

        private void Refresh()
        {
            // Either object may be left unassigned and is then skipped.
            if (null != on)
            {
                on.SetActive(isOn);
            }
            if (null != off)
            {
                off.SetActive(!isOn);
            }
        }
    }
}
