/*
 * Sets a MeshRenderer's sorting order and keeps the value in orderLayer.
 */
namespace MileTro
{
    using UnityEngine;
    using UnityEngine.Rendering;
    using XLua;

    public class MeshOrderLayer : MonoBehaviour
    {
        public string orderName = string.Empty;
        public int orderLayer;
        public MeshRenderer mesh;

        public void SetOrderLayer(int layer)
        {
            // When no renderer is assigned, it is looked up on this object once and then reused.
            if (null == mesh)
            {
                mesh = GetComponent<MeshRenderer>();
            }
            orderLayer = layer;
            mesh.sortingOrder = layer;
        }
    }
}
