using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// Colours a label from topColor at its top edge to bottomColor at its bottom edge (the text
    /// mesh's vertex colours, which are not drawn here).
    /// </summary>
    public class Gradient : MonoBehaviour
    {
        public Color topColor = Color.white;
        public Color bottomColor = Color.black;
    }
}
