/*
 * A MonoBehaviour carrying an onNameComplete Action that others assign; its Update does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;
using Swift;
using Swift.Lib;

using SkyPrefab = MileTro.SceneNamed;
using SkyPlayer = MileTro.BaseHuman;

namespace MileTro
{
	public class NamedDlg : MonoBehaviour
	{
		public Action onNameComplete;

		void Update ()
		{
		
		}
	}
}
