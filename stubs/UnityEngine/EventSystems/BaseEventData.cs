// Stand-in for the Unity engine (UnityEngine.EventSystems.BaseEventData): the data passed with every UI event.
namespace UnityEngine.EventSystems {
    public class BaseEventData {
        private readonly EventSystem m_EventSystem;

        public BaseEventData(EventSystem eventSystem) {
            m_EventSystem = eventSystem;
        }
    }
}
