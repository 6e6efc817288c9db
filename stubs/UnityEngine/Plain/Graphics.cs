// Stand-in for the Unity engine (UnityEngine.Graphics): GPU copies between textures; nothing is rendered here, so Blit does nothing.
namespace UnityEngine {
    public class Graphics {
        public static void Blit(Texture source, RenderTexture dest) {
        }

        public static void Blit(Texture source, RenderTexture dest, Material mat) {
        }
    }
}
