// Stand-in for the Spine runtime (Spine.Skeleton): the skeleton's tint alpha and pose calls; nothing is drawn.
namespace Spine {
    public class Skeleton {
        // Tint alpha of the whole skeleton.
        public float a = 1f;

        public float A {
            get { return a; }
            set { a = value; }
        }

        // The stand-in keeps no bones or slots, so there is no pose to reset or compute.
        public void SetToSetupPose() {
        }

        public void UpdateWorldTransform() {
        }
    }
}
