// Stand-in for the Unity engine (UnityEngine.EventSystems.EventSystem): the scene's event system; raycasts find nothing, as nothing is laid out or drawn.
using System.Collections.Generic;

namespace UnityEngine.EventSystems {
    public class EventSystem : UIBehaviour {
        public static EventSystem current { get; set; }

        protected override void OnEnable() {
            base.OnEnable();
            if (current == null) {
                current = this;
            }
        }

        protected override void OnDisable() {
            if (current == this) {
                current = null;
            }
            base.OnDisable();
        }

        // Clears the list and fills it with what lies under the pointer, front to back. No graphic has a
        // size or position on a screen here, so no raycaster reports a hit and the list stays empty.
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults) {
            raycastResults.Clear();
        }
    }
}
