// Stand-in for the Unity engine (UnityEngine.Events.UnityEventBase): the listener list shared by every UnityEvent.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events {
    [Serializable]
    public abstract class UnityEventBase {
        // Listeners added at run time; like Unity's runtime calls they are not serialized, so a copied
        // component starts with none.
        [NonSerialized]
        private List<Delegate> m_Calls;

        internal void AddCall(Delegate call) {
            if (call == null) {
                return;
            }
            if (m_Calls == null) {
                m_Calls = new List<Delegate>();
            }
            m_Calls.Add(call);
        }

        // The listeners as they stand when Invoke starts: one added or removed by a listener takes
        // effect from the next Invoke, as in Unity.
        internal Delegate[] GetCalls() {
            if (m_Calls == null) {
                return new Delegate[0];
            }
            return m_Calls.ToArray();
        }
    }
}
