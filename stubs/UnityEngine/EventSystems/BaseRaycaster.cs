// Stand-in for the Unity engine (UnityEngine.EventSystems.BaseRaycaster): the base of the components that find objects under the pointer.
namespace UnityEngine.EventSystems {
    public abstract class BaseRaycaster : UIBehaviour {
    }
}
