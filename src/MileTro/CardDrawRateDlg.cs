/*
 * Builds the draw-rate list for shop entries of type 6 when the dialog starts, reading shop and
 * box data from ConfigMgr. Awake resolves the template controls and wires both the back area and
 * the close button to Close. Start then calls ShowContent, which clones the templates under
 * Content for each box. Finally it starts a coroutine that restores the Content size fitter once
 * the frame ends.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Ixvera.Common;
using Swift;

namespace MileTro
{
	public class CardDrawRateDlg : MonoBehaviour
	{
		Transform content;
		GameObject backOb;

		GameObject boxIcon;
		GameObject boxText;
		GameObject descText;

		protected void Awake()
		{
			UICtrlPair pair = GetComponent<UICtrlPair>();

			content = pair.GetCtrlComponent<Transform>("Content");
			boxText = pair.GetCtrl("BoxText");
			descText = pair.GetCtrl("DescText");
			boxIcon = pair.GetCtrl("BoxIcon");
			backOb = pair.GetCtrl("Back");

			ClickTriggerListener.Get(backOb).onPointerClick.AddListener((data) =>
			{
				Close();
			});

			Button closeBtn = pair.GetCtrlComponent<Button>("CloseBtn");
			closeBtn.onClick.AddListener(Close);
		}

		public void Start()
		{
			ShowContent();
		}

		/// <summary>
		/// The three Create helpers each clone a template, activate the copy, parent it under
		/// content and normalize it, so the items appear in the order they are created.
		/// </summary>
		GameObject CreateBoxTextItem()
		{
			GameObject ob = GameObject.Instantiate(boxText);
			ob.SetActive(true);
			ob.transform.SetParent(content);
			GameObjectUtil.Normalize(ob);
			return ob;
		}

		GameObject CreateBoxIconItem()
		{
			GameObject ob = GameObject.Instantiate(boxIcon);
			ob.SetActive(true);
			ob.transform.SetParent(content);
			GameObjectUtil.Normalize(ob);
			return ob;
		}

		GameObject CreateDescTextItem()
		{
			GameObject ob = GameObject.Instantiate(descText);
			ob.SetActive(true);
			ob.transform.SetParent(content);
			GameObjectUtil.Normalize(ob);
			return ob;
		}

		/// <summary>
		/// Keeps the dictionary's enumeration order, which ShowContent uses when deciding where
		/// group headers go.
		/// </summary>
		List<ShopInfo> GetShopBoxList()
		{
			Dictionary<int, ShopInfo> shopDict = ConfigMgr.Instance.GetShops();
			List<ShopInfo> shopList = new List<ShopInfo>();
			foreach (KeyValuePair<int, ShopInfo> data in shopDict)
			{
				ShopInfo info = data.Value;
				if (info.type == 6) // 扭蛋
				{
					shopList.Add(info);
				}
			}

			return shopList;
		}

		void ShowContent()
		{
			ContentSizeFitter fitter = content.GetComponent<ContentSizeFitter>();
			// Fitting is turned off while items are added and switched back on by RefreshContent.
			fitter.verticalFit = ContentSizeFitter.FitMode.Unconstrained;
			List<ShopInfo> list = GetShopBoxList();
			// With no matching shops the method returns before the coroutine starts, so the fitter
			// stays Unconstrained.
			if (list.Count == 0)
				return;

			int lastType = 0;
			for (int i = 0; i < list.Count; ++i)
			{
				ShopInfo shop = list[i];
				BoxInfo info = ConfigMgr.Instance.GetBox(shop.id);
				if (info != null)
				{
					// A header is added only when the box type changes from the previous entry, so
					// box types 1,1,2,1 produce headers for 1, 2 and then 1 again. Each header
					// takes the name of the first box in its run.
					if (lastType != info.type)
					{
						lastType = info.type;

						GameObject iconOb = CreateBoxIconItem();
						iconOb.GetComponent<Image>().sprite = DlgUtil.GetBoxTypeSprite(lastType);
						GameObject titleOb = CreateBoxTextItem();
						titleOb.GetComponent<Text>().text = LanguageMgr.Instance.GetValue(info.name);
					}

					GameObject descOb = CreateDescTextItem();
					UICtrlPair pair = descOb.GetComponent<UICtrlPair>();
					pair.GetCtrlComponent<Text>("Chapter").text = LanguageMgr.Instance.FormatValue("ChapterEx", shop.chapter);
					pair.GetCtrlComponent<Text>("Rate").text = BuildRateDesc(info);
				}
			}

			StartCoroutine(RefreshContent());
		}

		IEnumerator<object> RefreshContent()
		{
			yield return new WaitForEndOfFrame();
			ContentSizeFitter fitter = content.GetComponent<ContentSizeFitter>();
			fitter.verticalFit = ContentSizeFitter.FitMode.PreferredSize;
		}

		string BuildRateDesc(BoxInfo info)
		{
			if (info == null)
				return string.Empty;

			// The code reads four entries from each array, and each weight is divided by 10, so a
			// weight of 125 is shown as 12.5.
			int[] weightArray = StringUtil.SplitToIntArray(info.weight, '#', 4);
			int[] minArray = StringUtil.SplitToIntArray(info.min, '#', 4);
			int total = info.total;
			return LanguageMgr.Instance.FormatValue("CardDrawRateDesc", total, minArray[0], minArray[1], minArray[2], minArray[3],
				weightArray[0] * 1.0 / 10, weightArray[1] * 1.0 / 10, weightArray[2] * 1.0 / 10, weightArray[3] * 1.0 / 10);
		}

		void Close()
		{
			// Closes the dialog by the name it is registered under in DlgMgr.
			DlgMgr.Instance.CloseDlg("CardDrawRateDlg");
		}
	}
}
