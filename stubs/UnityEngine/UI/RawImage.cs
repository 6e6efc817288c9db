// Stand-in for the Unity engine (UnityEngine.UI.RawImage): a UI element showing a texture; named by the Lua binding only.
namespace UnityEngine.UI {
    public class RawImage : MaskableGraphic {
    }
}
