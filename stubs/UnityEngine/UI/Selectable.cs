// Stand-in for the Unity engine (UnityEngine.UI.Selectable): the base of the UI controls the user operates.
using UnityEngine.EventSystems;

namespace UnityEngine.UI {
    public class Selectable : UIBehaviour {
        // Unity moves keyboard focus to this control. Nothing here reads focus (the host plays the user's
        // part by invoking the controls), so there is nothing to change.
        public virtual void Select() {
        }
    }
}
