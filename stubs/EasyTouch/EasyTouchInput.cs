// Stand-in for EasyTouch (HedgehogTeam.EasyTouch.EasyTouchInput): the fingers of a frame, from the touches or else the left mouse button that the host set in UnityEngine.Input.
using System;
using UnityEngine;

namespace HedgehogTeam.EasyTouch {
    public class EasyTouchInput {
        internal const int MaxFingers = 10;

        bool m_MouseDown;

        // Fills, per finger index, whether the finger is on the screen, its position and whether it is
        // lifted this frame; returns how many fingers there are. A touch's index is its fingerId (its
        // place in the touch list when the ids are not distinct). The mouse counts as finger 0 while its
        // left button is held and on the frame it is let go.
        public int ReadFingers(bool[] present, Vector2[] positions, bool[] released) {
            Array.Clear(present, 0, present.Length);
            int count = Math.Min(Input.touchCount, present.Length);
            if (count > 0) {
                bool byId = true;
                for (int i = 0; i < count && byId; i++) {
                    int id = Input.GetTouch(i).fingerId;
                    if (id < 0 || id >= present.Length || present[id]) byId = false;
                    else present[id] = true;
                }
                Array.Clear(present, 0, present.Length);
                for (int i = 0; i < count; i++) {
                    Touch touch = Input.GetTouch(i);
                    int slot = byId ? touch.fingerId : i;
                    present[slot] = true;
                    positions[slot] = touch.position;
                    released[slot] = touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled;
                }
                m_MouseDown = false;
                return count;
            }
            bool down = Input.GetMouseButton(0);
            if (!down && !m_MouseDown) return 0;
            m_MouseDown = down;
            present[0] = true;
            positions[0] = Input.mousePosition;
            released[0] = !down;
            return 1;
        }
    }
}
