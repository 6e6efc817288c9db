// Stand-in for EasyTouch (HedgehogTeam.EasyTouch.QuickEnterOverExist): invokes onTouchEnter when a held finger comes over this object, onTouchOver while it stays, onTouchExit when it leaves or lifts.
using System;
using UnityEngine.Events;

namespace HedgehogTeam.EasyTouch {
    public class QuickEnterOverExist : QuickBase {
        [Serializable]
        public class OnTouchEnter : UnityEvent<Gesture> {
        }

        [Serializable]
        public class OnTouchOver : UnityEvent<Gesture> {
        }

        [Serializable]
        public class OnTouchExit : UnityEvent<Gesture> {
        }

        public OnTouchEnter onTouchEnter = new OnTouchEnter();
        public OnTouchOver onTouchOver = new OnTouchOver();
        public OnTouchExit onTouchExit = new OnTouchExit();

        readonly bool[] m_Over = new bool[EasyTouchInput.MaxFingers];

        public override void OnEnable() {
            EasyTouch.On_TouchDown += On_TouchDown;
            EasyTouch.On_TouchUp += On_TouchUp;
        }

        public override void OnDisable() {
            EasyTouch.On_TouchDown -= On_TouchDown;
            EasyTouch.On_TouchUp -= On_TouchUp;
            Array.Clear(m_Over, 0, m_Over.Length);
        }

        void On_TouchDown(Gesture gesture) {
            int i = gesture.fingerIndex;
            if (i < 0 || i >= m_Over.Length) return;
            if (IsOverMe(gesture)) {
                if (m_Over[i]) {
                    onTouchOver.Invoke(gesture);
                } else {
                    m_Over[i] = true;
                    onTouchEnter.Invoke(gesture);
                }
            } else if (m_Over[i]) {
                m_Over[i] = false;
                onTouchExit.Invoke(gesture);
            }
        }

        void On_TouchUp(Gesture gesture) {
            int i = gesture.fingerIndex;
            if (i < 0 || i >= m_Over.Length || !m_Over[i]) return;
            m_Over[i] = false;
            onTouchExit.Invoke(gesture);
        }
    }
}
