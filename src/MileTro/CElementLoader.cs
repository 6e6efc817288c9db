/*
 * Shows one element object under a fixed parent transform. The object comes from the combat pool,
 * or from ResourceMgr when the pool has none, and Dispose gives it back the same way it came.
 */
using System;
using UnityEngine;
namespace MileTro
{
	public class CElementLoader
	{
		private CFCombat cFCob;
		private Transform parent;

		private LoadRequest elementLoadReq;
		private GameObject elementOb;
		private ElementBhr elementBhr;
		private string elementName = string.Empty;

		public CElementLoader(CFCombat cfCob, Transform parent)
		{
			cFCob = cfCob;
			this.parent = parent;
		}

		public ElementBhr ElementBhr
		{
			get { return elementBhr; }
		}

		public GameObject ElementOb
		{
			get { return elementOb; }
		}

		public string ElementName
		{
			get { return elementName; }
		}

		/// <summary>
		/// An element with a live load request was instantiated here and is destroyed. One without
		/// came from the pool and is released under elementName, so the name must still be set at
		/// this point.
		/// </summary>
		public void Dispose()
		{
			if(null != elementBhr)
				elementBhr.ResetSortingOrder();
			if (elementLoadReq != null)
			{
				elementLoadReq.Dispose();
				elementLoadReq = null;

				if (null != elementOb)
				{
					global::UnityEngine.Object.Destroy(elementOb);
					elementOb = null;
				}
			}
			else if (null != elementOb)
			{
				if (cFCob.Pool != null)
				{
					cFCob.Pool.ReleaseObject(elementName, elementOb);
				}
				elementOb = null;
			}

			elementName = string.Empty;
			elementBhr = null;
		}

		public void Load(string elementName)
		{
			// Releases any previous element first, then records the name that Dispose will later
			// release under.
			this.Dispose();
			this.elementName = elementName;

			var go = cFCob.Pool.GetObject(elementName);
			if (null == go)
			{
				// go is assigned in the completion callback, so the null check below sees it only
				// if that callback has already run.
				ResourceMgr.Instance.CreateRequestSyn(elementName, (req) => 
				{
					elementLoadReq = req;
				}, 
				(req) =>
				{
					var ob = req.Load();
					if(null == ob)
					{
						Swift.LogManager.Instance.Error("failed to load element: " + elementName);
						return;
					}

					go = global::UnityEngine.Object.Instantiate(ob) as GameObject;
				},
				null);
			}

			if(null == go)
			{
				Swift.LogManager.Instance.Error("can not get element: " + elementName);
				return;
			}			

			this.elementOb = go;
			go.SetActive(true);
			var trans = go.transform;
			trans.SetParent(parent);
			GameObjectUtil.Normalize(trans);
			this.elementBhr = go.GetComponent<ElementBhr>();
			if (null == elementBhr)
			{
				Swift.LogManager.Instance.Error("must have ElementBhr com in : " + elementName);
			}
			else
			{
				elementBhr.Reset();
			}
		}
	}
}
