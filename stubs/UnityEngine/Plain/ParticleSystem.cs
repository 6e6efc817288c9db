// Stand-in for the Unity engine (UnityEngine.ParticleSystem): a particle system holding its main settings (duration, start lifetime, start colour); emits nothing.
namespace UnityEngine {
    public class ParticleSystem : Component {
        // A constant value or a range; only the constant form is used.
        public struct MinMaxCurve {
            private float m_Constant;

            public MinMaxCurve(float constant) {
                m_Constant = constant;
            }

            public float constant {
                get { return m_Constant; }
                set { m_Constant = value; }
            }
        }

        // A colour or a gradient; only the single-colour form is used.
        public struct MinMaxGradient {
            private Color m_Color;

            public MinMaxGradient(Color color) {
                m_Color = color;
            }

            public static implicit operator MinMaxGradient(Color color) {
                return new MinMaxGradient(color);
            }
        }

        // A view onto the system's main settings: what is set through it is set on the system, as in
        // Unity.
        public struct MainModule {
            private readonly ParticleSystem m_ParticleSystem;

            internal MainModule(ParticleSystem particleSystem) {
                m_ParticleSystem = particleSystem;
            }

            public float duration {
                get { return m_ParticleSystem.m_Duration; }
            }

            public MinMaxCurve startLifetime {
                get { return new MinMaxCurve(m_ParticleSystem.m_StartLifetime); }
                set { m_ParticleSystem.m_StartLifetime = value.constant; }
            }

            public MinMaxGradient startColor {
                get { return m_ParticleSystem.m_StartColor; }
                set { m_ParticleSystem.m_StartColor = value; }
            }
        }

        // Unity's defaults for a new system.
        [SerializeField]
        private float m_Duration = 5f;

        [SerializeField]
        private float m_StartLifetime = 5f;

        [SerializeField]
        private MinMaxGradient m_StartColor = new MinMaxGradient(Color.white);

        public MainModule main {
            get { return new MainModule(this); }
        }
    }
}
