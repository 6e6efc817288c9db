/*
 * Relays the end of a play to the OnPlayEndEvt handler, doing nothing when none is assigned.
 */
using UnityEngine;

namespace MileTro
{
    public class WarningTipCtrl : MonoBehaviour
    {
        public System.Action OnPlayEndEvt;

        void OnPlayEnd()
        {
            if(null != OnPlayEndEvt)
            {
                OnPlayEndEvt();
            }
        }
    }
}
