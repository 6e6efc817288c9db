// Stand-in for the Unity engine (UnityEngine.UI.Toggle): an on/off control; onValueChanged fires whenever isOn changes.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI {
    public class Toggle : Selectable {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool> {
        }

        [SerializeField]
        private bool m_IsOn;

        // A field, as in Unity.
        public ToggleEvent onValueChanged = new ToggleEvent();

        public bool isOn {
            get { return m_IsOn; }
            set {
                if (m_IsOn == value) {
                    return;
                }
                m_IsOn = value;
                onValueChanged.Invoke(m_IsOn);
            }
        }
    }
}
