// Stand-in for the Unity engine (UnityEngine.Animation, AnimationClip, AnimationEvent, RuntimeAnimatorController): animation assets and the legacy animation component; a clip holds only its length and its events, which an Animator raises as it plays the clip.
namespace UnityEngine {
    public class Animation : Behaviour {
    }

    // As a view names it inside an Animator's clips: {"m_Name": "start", "length": 2, "events": [{"time": 2, "functionName": "OnPlayEnd"}]}.
    public class AnimationClip : Object {
        internal float length;
        internal AnimationEvent[] events;
    }

    // Calls the function of that name on the scripts of the animator's GameObject when the clip reaches time
    // (seconds).
    public class AnimationEvent {
        public float time;
        public string functionName;
    }

    public class RuntimeAnimatorController : Object {
    }
}
