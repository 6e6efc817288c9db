// Stand-in for the Unity engine (UnityEngine.AnimationCurve, UnityEngine.Keyframe): curves of keys with tangents, evaluated as Hermite splines.
using System;

namespace UnityEngine {
    public struct Keyframe {
        float m_Time;
        float m_Value;
        float m_InTangent;
        float m_OutTangent;

        public Keyframe(float time, float value, float inTangent, float outTangent) {
            m_Time = time;
            m_Value = value;
            m_InTangent = inTangent;
            m_OutTangent = outTangent;
        }

        /// <summary>
        /// These properties are internal here, unlike Unity, where time, value, inTangent and
        /// outTangent are public; code outside this assembly can set a key only through the
        /// constructor.
        /// </summary>
        internal float time { get { return m_Time; } set { m_Time = value; } }
        internal float value { get { return m_Value; } set { m_Value = value; } }
        internal float inTangent { get { return m_InTangent; } set { m_InTangent = value; } }
        internal float outTangent { get { return m_OutTangent; } set { m_OutTangent = value; } }
    }

    [Serializable]
    public class AnimationCurve {
        [SerializeField]
        Keyframe[] m_Keys;

        public AnimationCurve(params Keyframe[] keys) {
            m_Keys = keys != null ? (Keyframe[])keys.Clone() : new Keyframe[0];
            Array.Sort(m_Keys, (a, b) => a.time.CompareTo(b.time));
        }

        // Value at time t; before the first key and after the last the curve holds (clamp).
        public float Evaluate(float time) {
            if (m_Keys.Length == 0) return 0f;
            if (time <= m_Keys[0].time) return m_Keys[0].value;
            Keyframe last = m_Keys[m_Keys.Length - 1];
            if (time >= last.time) return last.value;
            int i = 0;
            while (i < m_Keys.Length - 2 && time > m_Keys[i + 1].time) i++;
            Keyframe k0 = m_Keys[i];
            Keyframe k1 = m_Keys[i + 1];
            float dt = k1.time - k0.time;
            if (dt <= 0f) return k1.value;
            float s = (time - k0.time) / dt;
            float s2 = s * s;
            float s3 = s2 * s;
            float h00 = 2f * s3 - 3f * s2 + 1f;
            float h10 = s3 - 2f * s2 + s;
            float h01 = -2f * s3 + 3f * s2;
            float h11 = s3 - s2;
            return h00 * k0.value + h10 * dt * k0.outTangent + h01 * k1.value + h11 * dt * k1.inTangent;
        }
    }
}
