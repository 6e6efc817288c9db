using System;
using System.Collections.Generic;
using Swift.Lib;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// One stage of the game (Init, Main or Combat) on its own GameObject, driven by StageMgr:
    /// Init once when created, then Begin and Enable to enter it, Disable and End to leave it.
    /// The stage's GameObject stays active so that its coroutines keep running; disabling hides
    /// the objects loaded under it.
    /// </summary>
    public class Stage : MonoBehaviour
    {
        private bool isEnable = false;

        // The children that were visible when the stage was disabled, shown again by Enable.
        private List<Transform> hiddenChildren = new List<Transform>();

        public virtual void Init()
        {
        }

        public virtual void Begin(Dbase args)
        {
        }

        /// <summary>
        /// The base stage has nothing to wind down, so onEnd runs at once.
        /// </summary>
        public virtual void End(Dbase args = null, Action onEnd = null)
        {
            if (null != onEnd)
            {
                onEnd();
            }
        }

        public virtual void Enable()
        {
            isEnable = true;
            for (int i = 0; i < hiddenChildren.Count; i++)
            {
                // A child destroyed while the stage was disabled is skipped.
                if (null != hiddenChildren[i])
                {
                    hiddenChildren[i].gameObject.SetActive(true);
                }
            }
            hiddenChildren.Clear();
        }

        public virtual void Disable()
        {
            isEnable = false;
            Transform trans = transform;
            for (int i = 0; i < trans.childCount; i++)
            {
                Transform child = trans.GetChild(i);
                // Children hidden on purpose stay hidden after Enable; only those shown now are
                // remembered.
                if (child.gameObject.activeSelf)
                {
                    hiddenChildren.Add(child);
                    child.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Releases what the stage loaded. The stage object itself stays, so StageMgr can still
        /// find it and load into it again.
        /// </summary>
        public virtual void Destroy()
        {
        }

        /// <summary>
        /// Called when the player comes back to this stage with new data, e.g. a combat result.
        /// </summary>
        public virtual void Refresh(Dbase args)
        {
        }

        public bool IsEnable()
        {
            return isEnable;
        }
    }
}
