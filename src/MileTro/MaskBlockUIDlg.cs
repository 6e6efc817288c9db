/*
 * Blocks UI input by disabling the current EventSystem unless tutorial 1 is triggered, and closes
 * itself after five seconds. Disabling or destroying the dialog enables that EventSystem again.
 */
using Swift;
using Swift.Lib;
using Swift.Server;
using Ixvera.Common;
using Ixvera.Gs;
using XLua;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace MileTro
{
	public class MaskBlockUIDlg : MonoBehaviour
	{
		EventSystem es;

		public void SetData()
		{
			// The close is scheduled before the tutorial check, so it happens in both cases.
			Invoke ("CloseDelay", 5);
			if (!TutorialMgr.Instance.IsTriggerTutorial (1, true)) {
				es = EventSystem.current;
				if (null != es) {
					es.enabled = false;
				}
			}
		}

		void OnDestroy()
		{
			// es stays null when input was not disabled, so nothing is re-enabled.
			if (null != es && !es.enabled) {
				es.enabled = true;
			}
		}

		void OnDisable()
		{
			if(null != es && !es.enabled) {
				es.enabled = true;
			}
		}

		void CloseDelay()
		{
			DlgMgr.Instance.CloseDlg ("MaskBlockUIDlg");
		}
	}
}
