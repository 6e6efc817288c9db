// Stand-in for the Unity engine (UnityEngine.Sprite): a sprite asset; no art ships, so a sprite has no pixels.
namespace UnityEngine {
    public class Sprite : Object {
        // A blank sprite, as the loader gives when the art is not shipped.
        public Sprite() {
        }
    }
}
