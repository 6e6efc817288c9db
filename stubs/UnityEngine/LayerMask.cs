// Stand-in for the Unity engine (UnityEngine.LayerMask): layer bit masks and the project's layer names.
namespace UnityEngine {
    public struct LayerMask {
        // Unity's built-in layers; a name the project does not define gives -1.
        static readonly string[] s_LayerNames = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

        int m_Mask;

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { LayerMask mask; mask.m_Mask = intVal; return mask; }

        public static int NameToLayer(string layerName) {
            for (int i = 0; i < s_LayerNames.Length; i++) {
                if (s_LayerNames[i] != null && s_LayerNames[i] == layerName) return i;
            }
            return -1;
        }
    }
}
