using Swift;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// Install and event attribution through Kochava: the app's ids per platform and the tracker's
    /// options are set on the component; Init puts the Kochava tracker beside it, and the
    /// register, login and combat events are logged to it. The tracker sends nothing in this
    /// build, so the events are only written to the log.
    /// </summary>
    public class KochavaMgr : MonoBehaviour
    {
        public delegate void AttributionChangeEvent(string attribution);
        public delegate void ConsentStatusChangeEvent();

        public static KochavaMgr Instance;

        public string appGUID_UnityEditor;
        public string appGUID_iOS;
        public string appGUID_Android;
        public string appGUID_WindowsPC;
        public string appGUID_MacOS;
        public string appGUID_Linux;
        public string appGUID_WebGL;
        public string kochavaPartnerName;
        public bool appAdLimitTracking;
        public Kochava.DebugLogLevel logLevel = Kochava.DebugLogLevel.none;
        public bool requestAttributionCallback;
        public AttributionChangeEvent attributionChangeEvent;
        public bool intelligentConsentManagement;
        public ConsentStatusChangeEvent consentStatusChangeEvent;

        private Kochava tracker;

        void Awake()
        {
            Instance = this;
        }

        void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }

        /// <summary>
        /// Starts the tracker once.
        /// </summary>
        public void Init()
        {
            if (null != tracker)
            {
                return;
            }
            tracker = gameObject.GetComponent<Kochava>();
            if (null == tracker)
            {
                tracker = gameObject.AddComponent<Kochava>();
            }
        }

        /// <summary>
        /// An account was made; methodID names how (guest, Facebook...), eventDataJsonString holds
        /// the event's fields as JSON.
        /// </summary>
        public void LogRegister(string methodID, string eventDataJsonString)
        {
            SendEvent("Registration Complete", methodID, eventDataJsonString);
        }

        public void LogLogin(string methodID, string eventDataJsonString)
        {
            SendEvent("Login", methodID, eventDataJsonString);
        }

        /// <summary>
        /// A combat's state (begun, won, lost...) when isLog is set.
        /// </summary>
        public void LogCombat(bool isLog, int state, string message)
        {
            if (!isLog)
            {
                return;
            }
            SendEvent("Combat", state.ToString(), message);
        }

        void SendEvent(string eventName, string name, string data)
        {
            if (null == tracker)
            {
                return;
            }
            if (logLevel != Kochava.DebugLogLevel.none)
            {
                LogManager.Instance.Debug("kochava event {0} {1} {2}", eventName, name, data);
            }
        }
    }
}
