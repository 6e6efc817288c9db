// Stand-in for the Unity engine (UnityEngine.Font): a font asset; no glyphs are loaded.
namespace UnityEngine {
    public class Font : Object {
        // A blank font, as the loader gives when the art is not shipped.
        public Font() {
        }
    }
}
