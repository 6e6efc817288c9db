// Stand-in for the Unity engine (UnityEngine.UI.Mask): clips its children to its graphic; named by the Lua binding only.
using UnityEngine.EventSystems;

namespace UnityEngine.UI {
    public class Mask : UIBehaviour {
    }
}
