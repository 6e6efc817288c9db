// Stand-in for the Unity engine (UnityEngine.Material): a material holding its shader and the shader values set on it; renders nothing.
using System.Collections.Generic;

namespace UnityEngine {
    public class Material : Object {
        private Shader m_Shader;

        private Dictionary<string, float> m_Floats = new Dictionary<string, float>();

        // A blank material, as the loader gives when the art is not shipped.
        public Material() {
        }

        public Material(Shader shader) {
            m_Shader = shader;
        }

        public void SetFloat(string name, float value) {
            m_Floats[name] = value;
        }

        // Unity keeps integers as floats in the material.
        public void SetInt(string name, int value) {
            SetFloat(name, value);
        }

        // Instantiate(material): the copy has its own values, so setting one on the copy leaves the
        // original as it is.
        internal override Object CloneAsset() {
            Material copy = (Material)base.CloneAsset();
            copy.m_Floats = new Dictionary<string, float>(m_Floats);
            return copy;
        }
    }
}
