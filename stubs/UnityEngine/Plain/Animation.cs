// Stand-in for the Unity engine (UnityEngine.Animation, AnimationClip, RuntimeAnimatorController): animation assets and the legacy animation component; named by the game's loaders and the Lua binding only.
namespace UnityEngine {
    public class Animation : Behaviour {
    }

    public class AnimationClip : Object {
    }

    public class RuntimeAnimatorController : Object {
    }
}
