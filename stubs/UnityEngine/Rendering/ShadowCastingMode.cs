// Stand-in for the Unity engine (UnityEngine.Rendering): MeshOrderLayer.cs imports this namespace and uses nothing from it; this one enum of it makes the namespace exist.
namespace UnityEngine.Rendering {
    public enum ShadowCastingMode {
        Off = 0,
        On = 1,
        TwoSided = 2,
        ShadowsOnly = 3
    }
}
