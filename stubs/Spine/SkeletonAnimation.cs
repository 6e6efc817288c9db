// Stand-in for spine-unity (Spine.Unity.SkeletonAnimation): a MonoBehaviour that advances its AnimationState each frame; nothing is drawn.
using UnityEngine;

namespace Spine.Unity {
    public class SkeletonAnimation : MonoBehaviour {
        // Serialized settings, as a view sets them: the animation played from the start, whether it loops,
        // and the playback speed.
        [SerializeField]
        private string _animationName;
        public bool loop;
        public float timeScale = 1f;

        [System.NonSerialized]
        public Skeleton skeleton = new Skeleton();
        [System.NonSerialized]
        public Spine.AnimationState state = new Spine.AnimationState();

        public Skeleton Skeleton {
            get { return skeleton; }
        }

        /// <summary>The animation on track 0; setting it plays that animation (with loop), null or empty clears the track.</summary>
        public string AnimationName {
            get {
                TrackEntry entry = state.GetCurrent(0);
                return entry == null ? null : entry.animationName;
            }
            set {
                TrackEntry entry = state.GetCurrent(0);
                if (entry != null && entry.animationName == value && entry.loop == loop) {
                    return;
                }
                _animationName = value;
                if (string.IsNullOrEmpty(value)) {
                    state.ClearTrack(0);
                }
                else {
                    state.SetAnimation(0, value, loop);
                }
            }
        }

        private void Awake() {
            if (!string.IsNullOrEmpty(_animationName) && state.GetCurrent(0) == null) {
                state.SetAnimation(0, _animationName, loop);
            }
        }

        private void Update() {
            state.Update(Time.deltaTime * timeScale);
            state.Apply(skeleton);
        }

        /// <summary>Puts the skeleton back in its setup pose and clears every track.</summary>
        public void ClearState() {
            skeleton.SetToSetupPose();
            state.ClearTracks();
        }
    }
}
