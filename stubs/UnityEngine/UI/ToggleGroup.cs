// Stand-in for the Unity engine (UnityEngine.UI.ToggleGroup): a group of toggles; named by the Lua binding only.
using UnityEngine.EventSystems;

namespace UnityEngine.UI {
    public class ToggleGroup : UIBehaviour {
    }
}
