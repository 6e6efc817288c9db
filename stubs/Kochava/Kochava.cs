// Stand-in for the Kochava attribution SDK (Kochava): the tracker component and its log levels; it sends nothing.
using UnityEngine;

public class Kochava : MonoBehaviour {
    public enum DebugLogLevel {
        none,
        error,
        warn,
        info,
        debug,
        trace
    }
}
