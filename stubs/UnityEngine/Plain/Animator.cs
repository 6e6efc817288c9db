// Stand-in for the Unity engine (UnityEngine.Animator): an animator that records the state it was told to play and the parameters set on it; animates nothing.
using System.Collections.Generic;

namespace UnityEngine {
    public class Animator : Behaviour {
        private string m_State;

        private readonly Dictionary<string, int> m_Integers = new Dictionary<string, int>();

        private readonly HashSet<string> m_Triggers = new HashSet<string>();

        public void Play(string stateName) {
            Play(stateName, -1, float.NegativeInfinity);
        }

        // layer -1 is the first layer holding the state; normalizedTime negative-infinity keeps the
        // state's current time. Only the state's name is kept.
        public void Play(string stateName, int layer, float normalizedTime) {
            m_State = stateName;
        }

        public void SetInteger(string name, int value) {
            m_Integers[name] = value;
        }

        // The trigger stays set until a transition would consume it; no transition runs here.
        public void SetTrigger(string name) {
            m_Triggers.Add(name);
        }
    }
}
