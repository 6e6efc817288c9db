/*
 * Switches off the other listed toggles whenever one of them turns on, giving radio-button
 * behaviour.
 */
using UnityEngine;

namespace MileTro
{
    public class UIToggleGroup : MonoBehaviour
    {
        public UIToggleBtn[] tgs;

        private void Awake()
        {
            if (tgs != null)
            {
                for (int i = 0; i < tgs.Length; i++)
                {
                    if (null != tgs[i])
                    {
                        // Subscribes once in Awake, so toggles added to the array later are not
                        // tracked.
                        tgs[i].onChange += OnChange;
                    }
                }
            }
        }

        private void OnChange(UIToggleBtn tg)
        {
            if (null == tg)
            {
                return;
            }
            // Turning a toggle off is ignored, so the group can end up with none on.
            if (!tg.IsOn)
            {
                return;
            }

            if (tgs != null)
            {
                for (int i = 0; i < tgs.Length; i++)
                {
                    if (null == tgs[i])
                    {
                        continue;
                    }
                    if (tgs[i] == tg)
                    {
                        continue;
                    }
                    // This raises onChange again, but that call returns at the IsOn check, so it
                    // does not recurse.
                    tgs[i].IsOn = false;
                }
            }
        }
    }
}
