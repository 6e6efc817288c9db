// Stand-in for the Unity engine (UnityEngine.UI.GraphicRaycaster): a canvas's raycaster; its enabled flag is all the game uses.
using UnityEngine.EventSystems;

namespace UnityEngine.UI {
    public class GraphicRaycaster : BaseRaycaster {
    }
}
