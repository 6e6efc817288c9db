// Stand-in for the Unity engine (UnityEngine.Shader): a shader asset; compiles and runs nothing.
namespace UnityEngine {
    public class Shader : Object {
        // A blank shader, as the loader gives when the art is not shipped.
        public Shader() {
        }
    }
}
