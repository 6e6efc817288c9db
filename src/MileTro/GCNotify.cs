/*
 * Once a second, reads System.GC.GetTotalMemory without forcing a collection and compares it with
 * the previous sample. A drop is logged as a collection, stamped with the real time since startup.
 */
using UnityEngine;
using System.Collections;

namespace MileTro
{
    public class GCNotify : MonoBehaviour
    {
        long lastUseMemery;

        void Start()
        {
            StartCoroutine(this.StartGCNotfiy());
        }


        IEnumerator StartGCNotfiy()
        {
            while (true)
            {
                yield return new WaitForSeconds(1);
                // 检查当前内存
                long memery = System.GC.GetTotalMemory(false);
                if (memery < lastUseMemery)
                {
                    Debug.Log("happen gc collect! " + Time.realtimeSinceStartup);
                }

                lastUseMemery = memery;
            }
        }

    }
}
