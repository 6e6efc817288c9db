// Stand-in for the Unity engine (UnityEngine.Events.UnityEvent, UnityEvent<T0>): events whose listeners run in the order they were added.
using System;

namespace UnityEngine.Events {
    [Serializable]
    public class UnityEvent : UnityEventBase {
        public void AddListener(UnityAction call) {
            AddCall(call);
        }

        public void Invoke() {
            Delegate[] calls = GetCalls();
            for (int i = 0; i < calls.Length; i++) {
                ((UnityAction)calls[i])();
            }
        }
    }

    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase {
        public void AddListener(UnityAction<T0> call) {
            AddCall(call);
        }

        public void Invoke(T0 arg0) {
            Delegate[] calls = GetCalls();
            for (int i = 0; i < calls.Length; i++) {
                ((UnityAction<T0>)calls[i])(arg0);
            }
        }
    }
}
