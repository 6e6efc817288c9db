using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// An outline around a label's letters: its colour and how far it reaches, in pixels (the
    /// text mesh's extra vertices, which are not drawn here).
    /// </summary>
    public class CustomOutline : MonoBehaviour
    {
        public Color effectColor = Color.black;
        public Vector2 effectDistance = new Vector2(1f, -1f);
    }
}
