/*
 * Shows an icon over a board element whose block data is flagged NoEnergy, and hides it otherwise.
 * Awake caches the Image and transform that SetData needs. SetData binds the element, and
 * LateUpdate keeps the icon on the element's position.
 */
using Ixvera.Gs;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
	public class CForbidIcon : CObject
	{
		private Image	        forbidIcon;

		private CElement        element = null;

		private Transform       elementTrans = null;

		public CForbidIcon()
		{
		}

		private Transform transCache;
		void Awake()
		{
			UICtrlPair cUICtrl = GetComponent<UICtrlPair>();
			forbidIcon = cUICtrl.GetCtrlComponent<Image>("Icon");
			transCache = this.transform;
        }

		public override void Clean()
		{
			base.Clean ();

			forbidIcon.enabled = false;
			
			this.gameObject.SetActive(false);
		}
		
		public void SetData(CElement element)
		{
			// Null input, or an element with no block, leaves the previous binding and icon state
			// unchanged.
			if (null == element || null == element.Block)
			{
				return;
			}

			this.element = element;
            this.name = element.name;
            elementTrans = element.transform;

			transCache.localPosition = elementTrans.localPosition;
			
            Refresh();
		}
		
		public void Refresh()
		{
			if (null == this.element || null == element.Block)
			{
				forbidIcon.enabled = false;
				return;
			}
			
			BlockData data = this.element.Block.Data;
			if (null == data || data.IsEmpty || false == data.ExtraData.NoEnergy)
			{
				forbidIcon.enabled = false;
				return;
			}
			
			forbidIcon.enabled = true;
			
			// The block's Type indexes the icon-name table, so each type needs an entry there.
			forbidIcon.sprite = UIPublicAtlas.Instance.GetSprite(CCombatUtil.ElementFrobidIcon[data.Type]);
		}

		void LateUpdate()
		{
			// Copies the position only when it differs, so the icon follows the element after it
			// moves.
			if (elementTrans != null && transCache.localPosition != elementTrans.localPosition)
				transCache.localPosition = elementTrans.localPosition;
		}
	}
}
