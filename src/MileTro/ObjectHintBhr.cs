using Ixvera.Common;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// The hint over a piece: the marks of each hint level, one shown at a time.
    /// </summary>
    public class ObjectHintBhr : MonoBehaviour
    {
        public GameObject redHint;
        public GameObject greenHint;

        public void SetData(HintLevel level)
        {
            if (null != redHint)
            {
                redHint.SetActive(level == HintLevel.HintRed);
            }
            if (null != greenHint)
            {
                greenHint.SetActive(level == HintLevel.HintGreen);
            }
        }
    }
}
