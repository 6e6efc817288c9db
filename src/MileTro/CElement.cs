/*
 * A board piece view that draws its sprite through one loader and a prop overlay through a second
 * loader, both created in Init, which must run before any show call. Pooled hint, countdown label
 * and forbid icon objects come from the combat pool and are attached or returned as BlockData
 * changes. Appear, AppearImmediately and Refresh read a block's data to pick the resource key and
 * extras. A drag runs BeginMove, then optionally LerpPos with FixedUpdate following the pointer,
 * then Move or MoveBack. Move either links into a target block, merging with any occupant, or
 * slides off and hands itself back to the map. Release unlinks the piece from both of its blocks
 * so a pooled element is not left referenced.
 */
using System;
using UnityEngine;
using MileTroUtils;
using Ixvera.Common;
using Ixvera.Gs;
using Mer;

namespace MileTro {
	public class CElement : CObject {
		#region field
		/// <summary>
		/// Links to a block are cleared only while that block's Element still points here, so a
		/// block that has since taken another element keeps it.
		/// </summary>
		CBlock curBlock;
		/// <summary>
		/// Set by BeginMove; null makes Move slide the piece away and release it instead of
		/// linking.
		/// </summary>
		CBlock targetBlock;
		Vector3 targetPos;

		string objectHintKey;
		GameObject hintOb;

		string elementLabelKey;
		CElementLabel elementLabel;

		string elementForbidKey;
		CForbidIcon elementForbid;

		Transform trans;
		GameObject obj;
		CMap map;

		/// <summary>
		/// Vector3.zero doubles as "nothing to follow", so FixedUpdate does nothing while this is
		/// zero.
		/// </summary>
		Vector3 lerpTargetPos = Vector3.zero;
		/// <summary>
		/// Multiplied by the fixed step; with a 0.02 s step each FixedUpdate covers 40% of the
		/// remaining gap.
		/// </summary>
		float lerpMoveSpeed = 20;

		CElementLoader loader;
		/// <summary>
		/// Draws the prop overlay chosen by RefreshExtraShow on the same transform as the main
		/// sprite.
		/// </summary>
		CElementLoader extraShowLoader;
		CElementLabel extraLabel;
		/// <summary>
		/// Time for a move of one full block; Move and MoveBack scale it by the distance actually
		/// left.
		/// </summary>
		const float MoveTime = 0.14f;
		const float DelayDestroyTime = 0.14f;
		const float FadeTime = 0.4f;
		public const float BounceOffsetTime = 0.06f;
		const float BounceOffsetValue = 0.2f;
		static readonly Vector3 BounceOffsetLeft = new Vector3(-BounceOffsetValue, 0, 0);
		static readonly Vector3 BounceOffsetRight = new Vector3(BounceOffsetValue, 0, 0);
		static readonly Vector3 BounceOffsetUp = new Vector3(0, BounceOffsetValue, 0);
		static readonly Vector3 BounceOffsetDown = new Vector3(0, -BounceOffsetValue, 0);
		static readonly Vector3 HeroSwordBounceScale = new Vector3(1.1f, 1.1f, 1);
		static readonly Vector3 IceFireBounceScale = new Vector3(1.2f, 1.2f, 1);
		#endregion
		#region property
		public string ElementKey {
			get;
			private set;
		}
		public Vector3 SrcPosition {
			get;
			private set;
		}

		public bool CanMove {
			get;
			private set;
		}

		public CBlock Block {
			get {
				return curBlock;
			}
		}
		#endregion
		#region unity function
		void Awake() {
			trans = transform;
			obj = gameObject;
			// Pool keys are fixed here so every later GetObject and ReleaseObject pair uses the
			// same key.
			objectHintKey = CCombatUtil.GetCombatRes("$objectHint", PropertyType.None);
			elementLabelKey = "ElementLabel";
			elementForbidKey = "ElementForbid";
		}

		void OnDestroy() {
			if (Game.IsQuiting) {
				return;
			}
			Release();
			loader = null;
			extraShowLoader = null;
		}
		#endregion
		#region main function
		public override void Init(CFCombat cfCob) {
			base.Init(cfCob);
			loader = new CElementLoader(cfCob, trans);
			extraShowLoader = new CElementLoader(cfCob, trans);
		}

		public void Stop() {
			if(null != obj) {
				sTweenUtil.Stop(obj);
			}
		}

		/// <summary>
		/// Labels and the forbid icon survive this, except the extra label released by
		/// CleanExtraShow; ElementKey is emptied so the next Refresh always reloads.
		/// </summary>
		public override void Clean() {
			if (loader != null) {
				loader.Dispose();
			}
			CleanExtraShow();

			if (null != hintOb) {
				if (CFCob.Pool != null) {
					CFCob.Pool.ReleaseObject(objectHintKey, hintOb);
				}
				hintOb = null;
			}
			ElementKey = string.Empty;
		}

		/// <summary>
		/// Unlike Clean, this also returns every pooled label and icon and drops the drag state,
		/// leaving the piece ready for reuse.
		/// </summary>
		public void Release() {
			Clean();
			if(null != curBlock) {
				if(curBlock.Element == this) {
					curBlock.Element = null;
				}
				curBlock = null;
			}
			if(null != targetBlock) {
				if(targetBlock.Element == this) {
					targetBlock.Element = null;
				}
				targetBlock = null;
			}
			ReleaseElementLabel(ref elementLabel);
			ReleaseElementLabel(ref extraLabel);
			ReleaseElementForbid(ref elementForbid);

			CanMove = false;
			lerpTargetPos = Vector3.zero;
			ResetSortingOrder();
		  }		
		public void SetParent(Transform parent) {
			trans.SetParent(parent);

		}

		public void Reset(Vector3 scale) {
			trans.localScale = scale;
			trans.localEulerAngles = Vector3.zero;
		}

		public void SetMap(CMap map) {
			this.map = map;
		}

		/// <summary>
		/// Copied stars load the name plus "Idle", e.g. the star entry of ElementExtraRes followed
		/// by "Idle". The overlay reloads only when that name differs from what is loaded, and a
		/// label is kept only while the extra data has LifeTime above zero.
		/// </summary>
		public void RefreshExtraShow(BlockData data) {
			byte propType = data.ExtraData.PropType;
			if (propType == (byte)PropType.None) {
				CleanExtraShow();
				return;
			}

			string extraRes = CCombatUtil.ElementExtraRes[propType];
			if (propType == (byte)PropType.Star && data.ExtraData.ExtraDataFrom == ExtraDataFrom.Copy) {
				extraRes += "Idle";
			}
			if (extraShowLoader.ElementName != extraRes) {
				extraShowLoader.Load(extraRes);
			}

			if (data.ExtraData.LifeTime > 0) {
				if (null == extraLabel) {
					extraLabel = GetElementLabel();
					extraLabel.SetData(this);
				}
				extraLabel.Refresh();
			} else if (null != extraLabel) {
				ReleaseElementLabel(ref extraLabel);
			}
		}

		/// <summary>
		/// Removing a freeze overlay plays the UnFreeze effect at Block's anchor. Because
		/// ShowElement calls Clean, swapping a frozen piece's sprite plays it too.
		/// </summary>
		void CleanExtraShow() {
			if (extraShowLoader != null) {
				if (extraShowLoader.ElementName == "FreezeIdle" || extraShowLoader.ElementName == "Freeze") {
					CFCob.Map.PlayEffect("UnFreeze", Block.GetElementAnchorPos(), CFCob.Map.ElementScale);
				}
				ReleaseElementLabel(ref extraLabel);
				extraShowLoader.Dispose();
			}
		}

		/// <summary>
		/// Sets the position last and without a tween, after all visuals are loaded.
		/// </summary>
		public void AppearImmediately(CBlock block) {
			BlockData data = block.Data;

			string key = CCombatUtil.GetElementResKey(data);
			ShowElement(key);
			ShowObjectHint(data.HintLevel);
			RefreshElementLabel(data);
			RefreshElementForbid(data);
			RefreshExtraShow(data);
			trans.localPosition = block.GetElementAnchorPos();
		}

		/// <summary>
		/// Shows only the sprite and slides in; no hint, labels or overlay are attached and no
		/// block is linked.
		/// </summary>
		public void FakeAppear(BlockData data, Vector3 targetPos, int dir, Action onComplete) {
			string key = CCombatUtil.GetElementResKey(data);
			ShowElement(key);

			Vector3 appearPos = GetAppearPos(dir, targetPos);
			SetPos(appearPos);
			sTweenUtil.MoveTo(obj, targetPos, iTween.EaseType.linear, MoveTime, null, onComplete);
		}

		public void Appear(CBlock targetBlock, int dir, Action onComplete) {
			string key = CCombatUtil.GetElementResKey(targetBlock.Data);
			ShowElement(key);
			ShowObjectHint(targetBlock.Data.HintLevel);

			Vector3 targetPos = targetBlock.GetElementAnchorPos();
			Vector3 appearPos = GetAppearPos(dir, targetPos);
			SetPos(appearPos);
			RefreshElementLabel(targetBlock.Data);
			RefreshElementForbid(targetBlock.Data);
			RefreshExtraShow(targetBlock.Data);
			sTweenUtil.MoveTo(obj, targetPos, iTween.EaseType.linear, MoveTime, null, onComplete);
		}

		public void Appear(string key, Vector3 targetPos, int dir, Action onComplete) {
			ShowElement(key);

			Vector3 appearPos = GetAppearPos(dir, targetPos);
			SetPos(appearPos);
			sTweenUtil.MoveTo(obj, targetPos, iTween.EaseType.linear, MoveTime, null, onComplete);
		}

		/// <summary>
		/// Starts one block away on the side the piece comes from: 1 is +x, 2 is -x, 3 is -y, 4 is
		/// +y, and any other dir gives zero. E.g. BlockSize 100, target (200,300), dir 1 gives
		/// (300,300) and the tween slides left.
		/// </summary>
		private Vector3 GetAppearPos(int dir, Vector3 targetPos) {
			Vector3 appearPos = Vector3.zero;

			switch(dir) {
				case 1:
					appearPos = targetPos + new Vector3(map.BlockSize, 0, 0);
					break;
				case 2:
					appearPos = targetPos - new Vector3(map.BlockSize, 0, 0);
					break;
				case 3:
					appearPos = targetPos - new Vector3(0, map.BlockSize, 0);
					break;
				case 4:
					appearPos = targetPos + new Vector3(0, map.BlockSize, 0);
					break;
			}

			return appearPos;
		}

		/// <summary>
		/// Steps opposite to GetAppearPos, so a piece keeps travelling the way it entered: dir 1
		/// gives -x. An unknown dir returns fromPos unchanged.
		/// </summary>
		public Vector3 GetNextPos(int dir, Vector3 fromPos) {
			Vector3 targetPos = fromPos;

			switch(dir) {
				case 1:
					targetPos = fromPos - new Vector3(map.BlockSize, 0, 0);
					break;
				case 2:
					targetPos = fromPos + new Vector3(map.BlockSize, 0, 0);
					break;
				case 3:
					targetPos = fromPos + new Vector3(0, map.BlockSize, 0);
					break;
				case 4:
					targetPos = fromPos - new Vector3(0, map.BlockSize, 0);
					break;
			}

			return targetPos;
		}

		public void SetPos(Vector3 pos) {
			trans.localPosition = pos;
		}

		public void LerpPos(Vector3 targetPos) {
			this.lerpTargetPos = targetPos;
		}


		/// <summary>
		/// Raises the frame rate for the tween and restores it after onComplete, which is called
		/// without a null check, so callers must pass one.
		/// </summary>
		public void MoveTo(CBlock targetBlock, Action onComplete) {
			if (Application.targetFrameRate != 60) {
				ApplicationUtil.SetFastFrame();
			}
			Vector3 anchorPos = targetBlock.GetElementAnchorPos();
			sTweenUtil.MoveTo(obj, anchorPos, iTween.EaseType.linear, MoveTime, null, () => {
				onComplete();
				if (Application.targetFrameRate != 30) {
					ApplicationUtil.SetNormalFrame();
				}
			});
		}

		public void CallBackLater(Action onComplete) {
			sTweenUtil.CallBackLater(obj, MoveTime, onComplete);
		}

		/// <summary>
		/// A fade in drops from 100 units above at 1.2x scale to the anchor at normal scale while
		/// alpha goes 0 to 1, and a fade out runs the reverse. All three tweens share FadeTime, and
		/// color alpha is disabled during the tween and re-enabled when it completes.
		/// </summary>
		public void PlayFadeEffect(CBlock block, bool fadeIn, Action onComplete = null) {
			Vector3 anchorPos = block.GetElementAnchorPos();
			Vector3 upPos = anchorPos + new Vector3(0, 100, 0);
			Vector3 upScale = CFCob.Map.ElementScale * 1.2f;
			Vector3 normalScale = CFCob.Map.ElementScale;

			if (fadeIn) {
				trans.localPosition = upPos;
				trans.localScale = upScale;
				if(null != loader.ElementBhr) {
					loader.ElementBhr.SetAlpha(0);
					loader.ElementBhr.SetColorAlphaFactor(0);
					loader.ElementBhr.EnableColorAlpha(false);
				}
				ItweenUtils.MoveTo(obj, anchorPos, iTween.EaseType.linear, FadeTime).Start();
				ItweenUtils.ScaleTo(obj, normalScale, iTween.EaseType.linear, FadeTime).Start();
				ItweenUtils.Value0To1(obj, FadeTime, (v) => {
					if(null != loader.ElementBhr) {
						loader.ElementBhr.SetAlpha(v);
						loader.ElementBhr.SetColorAlphaFactor(v);
					}
				}).OnComplete(() => {
					if(null != loader.ElementBhr) {
						loader.ElementBhr.EnableColorAlpha(true);
					}
					if(onComplete != null) {
						onComplete();
					}
				}).Start();
			} else {
				trans.localPosition = anchorPos;
				trans.localScale = normalScale;
				if (null != loader.ElementBhr) {
					loader.ElementBhr.EnableColorAlpha(false);
				}
				ItweenUtils.MoveTo(obj, upPos, iTween.EaseType.linear, FadeTime).Start();
				ItweenUtils.ScaleTo(obj, upScale, iTween.EaseType.linear, FadeTime).Start();
				ItweenUtils.Value1To0(obj, FadeTime, (v) => {
					if (null != loader.ElementBhr) {
						loader.ElementBhr.SetAlpha(v);
						loader.ElementBhr.SetColorAlphaFactor(v);
					}
				}).OnComplete(() => {
					if (null != loader.ElementBhr) {
						loader.ElementBhr.EnableColorAlpha(true);
					}
					if (onComplete != null) {
						onComplete();
					}
				}).Start();
			}
		}

		/// <summary>
		/// Clean runs first and also drops the overlay and hint, so callers re-run RefreshExtraShow
		/// and ShowObjectHint afterwards. A null or empty key leaves the piece blank.
		/// </summary>
		public void ShowElement(string key) {
			Clean();
			ElementKey = key;
			if (!string.IsNullOrEmpty(key)) {
				loader.Load(key);
			}
		}

		/// <summary>
		/// Null data only cleans. Empty data unlinks and returns the piece to the map. With the
		/// same key the sprite is kept and only the extras are updated; a new key reloads the
		/// sprite and re-adds the extras that ShowElement's Clean removed. With refreshHint false
		/// and a changed key, the hint is not restored.
		/// </summary>
		public void Refresh(BlockData data, bool refreshHint = true) {
			if (data == null) {
				Clean();
				return;
			}

			if (data.IsEmpty) {
				if (null != curBlock && curBlock.Element == this) {
					curBlock.Element = null;
				}
				map.ReleaseElement(this);
				return;
			}
			RefreshElementLabel(data);
			RefreshElementForbid(data);
			string key = CCombatUtil.GetElementResKey(data);
			if (!string.IsNullOrEmpty(ElementKey) && ElementKey.Equals(key)) {
				if (refreshHint) {
					ShowObjectHint(data.HintLevel);
				}
				RefreshExtraShow(data);
			} else {
				ShowElement(key);
				RefreshExtraShow(data);
				if (refreshHint) {
					ShowObjectHint(data.HintLevel);
				}
			}
		}

		/// <summary>
		/// Reloads only on a key change, and that reload drops the overlay and hint through Clean.
		/// </summary>
		public void RefreshElementOnly(BlockData data) {
			if (data == null || data.IsEmpty) {
				return;
			}
			string key = CCombatUtil.GetElementResKey(data);
			if (!string.IsNullOrEmpty(ElementKey) && ElementKey.Equals(key)) {
				return;
			} else {
				ShowElement(key);
			}
		}

		public void RefreshHint(BlockData data) {
			ShowObjectHint(data.HintLevel);
		}

		/// <summary>
		/// Hides through color and alpha rather than deactivating the GameObject, so running tweens
		/// and pooled children stay in place.
		/// </summary>
		public void SetActive(bool active) {
			if(null != loader.ElementBhr) {
				loader.ElementBhr.SetColorAlphaFactor(active ? 1 : 0);
				loader.ElementBhr.SetColor(active ? Color.white : Color.clear);
			}
		}

		public void LerpColor(float time, Color fromColor, Color toColor) {
			if(null != loader.ElementBhr) {
				loader.ElementBhr.EnableColorAlpha(false);
			}
			ItweenUtils.Value0To1(gameObject, time, (v) => {
				if(null != loader.ElementBhr) {
					Color lerpColor = Color.Lerp(fromColor, toColor, v);
					loader.ElementBhr.SetColor(lerpColor);
				}
			}).OnComplete(() => {
				if(null != loader.ElementBhr) {
					loader.ElementBhr.EnableColorAlpha(true);
				}
			}).Start();
		}
		/// <summary>
		/// Defaults to the 1.2 scale. Fire_ and Ice_ keys add a 0.25 y offset and Hero_ and Sword_
		/// keys use 1.1, so "Fire_3" bounces with offset 0.25 at scale 1.2.
		/// </summary>
		public void BounceScale() {
			if(null == loader || null == loader.ElementBhr) {
				return;
			}

			Vector3 bounceScale = IceFireBounceScale;
			float bounceOffsetY = 0;
			if (ElementKey.StartsWith("Fire_") || ElementKey.StartsWith("Ice_")) {
				bounceOffsetY = 0.25f;
			}
			if (ElementKey.StartsWith("Hero_") || ElementKey.StartsWith("Sword_")) {
				bounceScale = HeroSwordBounceScale;
			}
			loader.ElementBhr.BounceScale(bounceOffsetY, bounceScale);
		}

		/// <summary>
		/// Uses the same dir codes as GetNextPos; any other value bounces with a zero offset.
		/// </summary>
		public void BounceOffset(int dir) {
			if(null == loader || null == loader.ElementBhr) {
				return;
			}
			Vector3 offset = Vector3.zero;
			if(dir == 1) {
				offset = BounceOffsetLeft;
			} else if(dir == 2) {
				offset = BounceOffsetRight;
			} else if(dir == 3) {
				offset = BounceOffsetUp;
			} else if(dir == 4) {
				offset = BounceOffsetDown;
			}
			loader.ElementBhr.BounceOffset(BounceOffsetTime, offset);
		}

		/// <summary>
		/// Placement and size are set only when the hint is first taken from the pool, so a later
		/// level change only calls SetData. The offsets are divided by ElementScale so they stay
		/// block-relative under the parent's scale, e.g. BlockSize 100 and scale 50 give (0.6,
		/// 0.2). Green hints get 1.6x size and red hints a fixed 0.55.
		/// </summary>
		private void ShowObjectHint(Ixvera.Common.HintLevel level) {
			if (level == Ixvera.Common.HintLevel.HintNone) {
				if (null != hintOb) {
					CFCob.Pool.ReleaseObject(objectHintKey, hintOb);
					hintOb = null;
				}
				return;
			}

			if (null == hintOb) {
				hintOb = CFCob.Pool.GetObject(objectHintKey);
				Transform trans = hintOb.transform;
				hintOb.SetActive(true);
				trans.SetParent(transform);
				GameObjectUtil.Normalize(trans);
				Vector3 pos = Vector3.zero;
				pos.x = (CFCob.Map.BlockSize * 0.3f) / CFCob.Map.ElementScale.x;
				pos.y = (CFCob.Map.BlockSize * 0.1f) / CFCob.Map.ElementScale.y;
				Vector3 scale = CFCob.Map.ElementScale * 0.005f;
				if (level == HintLevel.HintGreen) {
					scale *= 1.6f;
				} else if (level == HintLevel.HintRed) {
					scale = Vector3.one * 0.55f;
				}
				trans.localPosition = pos;
				trans.localScale = scale;
			}
			if (null != hintOb) {
				ObjectHintBhr objectHintBhr = hintOb.GetComponent<ObjectHintBhr>();
				if (null != objectHintBhr) {
					objectHintBhr.SetData(level);
				}
			}
		}

		/// <summary>
		/// The old block is unlinked only if it still points here and is refreshed in either case.
		/// The new block takes this element only when its data is non-empty, and block must not be
		/// null.
		/// </summary>
		public void LinkBlock(CBlock block) {
			if (null != curBlock) {
				if (curBlock.Element == this) {
					curBlock.Element = null;
				}
				curBlock.RefreshData();
			}

			curBlock = block;
			if (!curBlock.Data.IsEmpty) {
				curBlock.Element = this;
			}
			curBlock.RefreshData();
		}

		/// <summary>
		/// Same pattern as the extra label, but driven by the block's own LifeTime.
		/// </summary>
		void RefreshElementLabel(BlockData data) {
			if(data.LifeTime > 0) {
				if (null == elementLabel) {
					elementLabel = GetElementLabel();
					elementLabel.SetData(this);
				}
				elementLabel.Refresh();
			} else if (null != elementLabel) {
				ReleaseElementLabel(ref elementLabel);
			}
		}

		/// <summary>
		/// Labels live on the shared label canvas, not under this transform, so they do not follow
		/// the piece by themselves; MoveBack refreshes them after the return tween.
		/// </summary>
		CElementLabel GetElementLabel() {
			GameObject ob = CFCob.Pool.GetObject(elementLabelKey);
			ob.SetActive(true);
			ob.transform.SetParent(CFCob.elementLabelCanvas);
			GameObjectUtil.Normalize(ob);
			CElementLabel label = ob.GetComponent<CElementLabel>();
			if(null != label) {
				label.SetSize(CFCob.Map.mapSize);
			}
			return label;
		}

		void ReleaseElementLabel(ref CElementLabel label) {
			if (null != label) {
				label.Clean();
				if (CFCob.Pool != null) {
					CFCob.Pool.ReleaseObject(elementLabelKey, label.gameObject);
				}
				label = null;
			}
		}

		/// <summary>
		/// The forbid icon is shown only while the extra data has NoEnergy set.
		/// </summary>
		void RefreshElementForbid(BlockData data) {
			if(data.ExtraData.NoEnergy) {
				if (null == elementForbid) {
					elementForbid = GetElementForbid();
					elementForbid.SetData(this);
				}
				elementForbid.Refresh();
			} else if (null != elementForbid) {
				ReleaseElementForbid(ref elementForbid);
			}
		}

		CForbidIcon GetElementForbid() {
			GameObject ob = CFCob.Pool.GetObject(elementForbidKey);
			ob.SetActive(true);
			ob.transform.SetParent(CFCob.elementLabelCanvas);
			GameObjectUtil.Normalize(ob);
			CForbidIcon icon = ob.GetComponent<CForbidIcon>();
			return icon;
		}

		void ReleaseElementForbid(ref CForbidIcon icon) {
			if (null != icon) {
				icon.Clean();
				if (CFCob.Pool != null) {
					CFCob.Pool.ReleaseObject(elementForbidKey, icon.gameObject);
				}
				icon = null;
			}
		}

		/// <summary>
		/// curBlock must be set before calling this. The +10 sorting order is applied only to
		/// movable pieces so they draw above neighbours, and ResetSortingOrder undoes it when the
		/// move ends.
		/// </summary>
		public void BeginMove(CBlock target, Vector3 targetPos, bool canMove) {
			CanMove = canMove;
			SrcPosition = curBlock.GetElementAnchorPos();
			targetBlock = target;
			this.targetPos = targetPos;

			if (CanMove) {
				AddSortingOrder(10);
			}
		}

		/// <summary>
		/// The time uses the larger axis distance clamped to one block, e.g. BlockSize 100 and a
		/// gap of (40,10) give 0.4 * 0.14 = 0.056 s. Clearing lerpTargetPos stops FixedUpdate from
		/// fighting the tween.
		/// </summary>
		public float Move(Action onComplete) {
			if (!CanMove) {
				return MoveBack(onComplete);
			}
			lerpTargetPos = Vector3.zero;
			CanMove = false;

			// Captured for the callback, since a later BeginMove can overwrite the field before
			// the tween ends.
			Vector3 cachedPos = targetPos;
			float maxValue = Mathf.Max(Mathf.Abs(trans.localPosition.x-targetPos.x), Mathf.Abs(trans.localPosition.y-targetPos.y));
			float time = Mathf.Clamp01(maxValue / map.BlockSize) * MoveTime;		// 移动时间
			
			if (null == targetBlock) {
				if (null != curBlock && curBlock.Element == this) {
					curBlock.Element = null;
				}
				sTweenUtil.MoveTo(obj, targetPos, iTween.EaseType.linear, time, null, () => {
					map.ReleaseElement(this);
					ResetSortingOrder();
					if (onComplete != null) {
						onComplete();
					}
				});
			} else {
				// Read before LinkBlock, which replaces the target's Element with this piece.
				CElement oldElement = targetBlock.Element;
				LinkBlock(targetBlock);

				// Snapshot taken now, so the completion refreshes from the data as it was when the
				// move started.
				BlockData temp = new BlockData();
				temp.Copy(targetBlock.Data, false);

				sTweenUtil.MoveTo(obj, targetPos, iTween.EaseType.linear, time, null, () => {					
					if (Application.targetFrameRate != 30) {
						ApplicationUtil.SetNormalFrame();
					}
					
					// A previous occupant means a merge: it goes back to the map, this piece takes
					// the merged data without touching the hint, and the combine effect plays at
					// the cached spot.
					if (null != oldElement) {
						map.ReleaseElement(oldElement);
						Refresh(temp, false);
						map.PlayCombineEffect(temp, this, cachedPos);
						if (null != curBlock) {
							RefreshExtraShow(curBlock.Data);
						}

					} else {
						Refresh(temp, false);
						if (null != curBlock) {
							RefreshExtraShow(curBlock.Data);
						}
					}
					ResetSortingOrder();
					if (onComplete != null) {
						onComplete();
					}
				});
			}
		  return time;	
		}

		/// <summary>
		/// Unlike Move, the time is not clamped, so a piece dragged two blocks away takes 2 *
		/// MoveTime to return. Without a current block it completes at once and returns 0.
		/// </summary>
		public float MoveBack(Action onComplete) {
			lerpTargetPos = Vector3.zero;

			CanMove = false;
			if (null == curBlock) {
				if (onComplete != null) {
					onComplete();
				}
				return 0;
			}

			Vector3 fromPos = curBlock.GetElementAnchorPos();
			float maxValue = Mathf.Max(Mathf.Abs(trans.localPosition.x-fromPos.x), Mathf.Abs(trans.localPosition.y-fromPos.y));
			float time = maxValue / map.BlockSize * MoveTime;		// 移动时间
			sTweenUtil.MoveTo(obj, fromPos, iTween.EaseType.linear, time, null, () => {
				if (onComplete != null) {
					onComplete();
				}
				ResetSortingOrder();
				if (null != elementLabel) {
					elementLabel.Refresh();
				}
				if (null != extraLabel) {
					extraLabel.Refresh();
				}
			});
			return time;
		}

		/// <summary>
		/// Applied to both loaders so the overlay keeps its place above the sprite.
		/// </summary>
		public void AddSortingOrder(int diff) {
			if (null != loader && null != loader.ElementBhr) {
				loader.ElementBhr.AddSortingOrder(diff);
			}
			if (null != extraShowLoader && null != extraShowLoader.ElementBhr) {
				extraShowLoader.ElementBhr.AddSortingOrder(diff);
			}
		}

		public void ResetSortingOrder() {
			if (null != loader && null != loader.ElementBhr) {
				loader.ElementBhr.ResetSortingOrder();
			}
			if (null != extraShowLoader && null != extraShowLoader.ElementBhr) {
				extraShowLoader.ElementBhr.ResetSortingOrder();
			}
		}


		/// <summary>
		/// Approaches the target by a fixed fraction each step and stops once the squared gap is at
		/// most 0.001, about 0.03 units.
		/// </summary>
		private void FixedUpdate() {
			if( lerpTargetPos != Vector3.zero ) {
				Vector3 subVector = this.lerpTargetPos - trans.localPosition;
				if(subVector.sqrMagnitude > 0.001f ) {
					this.trans.localPosition = Vector3.Lerp(this.trans.localPosition, this.lerpTargetPos, Time.fixedDeltaTime * lerpMoveSpeed);
				}
			}
		}
		#endregion
	}
}
