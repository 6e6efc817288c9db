// Stand-in for the Unity engine (UnityEngine.Gizmos): editor-only debug drawing; the lines of the last scene-view repaint are kept for the host to show.
using System.Collections.Generic;

namespace UnityEngine {
    public class Gizmos {
        private static Color s_Color = Color.white;

        private static readonly List<string> s_Lines = new List<string>();

        public static Color color {
            get { return s_Color; }
            set { s_Color = value; }
        }

        public static void DrawLine(Vector3 from, Vector3 to) {
            s_Lines.Add(s_Color + " " + from + " " + to);
        }

        // Host (not Unity API): repaints the scene view as the editor does, calling OnDrawGizmos on the scripts of
        // active objects, and gives the lines drawn, each as "color from to".
        public static string[] Repaint() {
            s_Lines.Clear();
            PlayerLoop.SendMessage(m => m.OnDrawGizmos, null);
            return s_Lines.ToArray();
        }
    }
}
