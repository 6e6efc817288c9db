/*
 * Drives the on-screen grid of a tile-sliding combat board. It lays out pooled block views in a
 * square grid sized from stage data and links pooled element views to those cells. It turns swipes
 * and arrow keys into a direction, works out which elements would slide, and animates them while
 * the drag lasts. It then snaps them back or hands the move to the combat controller through
 * CFCob.Move. When the controller calls OnMoveEnd, the elements play their moves, and after the
 * last one finishes, queued effects, attacks, hints and terrain refresh run and input opens again.
 * Awake must run before Init, because Init fills the element, block, hero and effect pools, and
 * Init must run before SetData builds a board.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using MileTroUtils;
using Ixvera.Gs;
using Ixvera.Common;
using System;
using System.Linq;

namespace MileTro
{
	/// <summary>
	/// Public fields are serialized by Unity, so the sizes, scales, prefab and anchor transforms
	/// below come from the inspector.
	/// </summary>
	public class CMap : CObject
	{
		//偏移值
		public int bottomDelta;
		public int topDelta;

		/// <summary>
		/// Side length of the square board; SetData and Reload overwrite it from StageInfo.MapSize,
		/// and CreateBlocks only picks sizes for 4 or 5.
		/// </summary>
		public int mapSize;
		/// <summary>
		/// Turned into MapEffectScale in Awake, with z fixed at 1.
		/// </summary>
		public int mapEffectScale;
		/// <summary>
		/// Used for a 4x4 board, while elementSmallScale is used for a 5x5 board, both through
		/// CreateBlocks.
		/// </summary>
		public int elementBigScale;
		public int elementSmallScale;
		public int blockEffectBigScale;
		public int blockEffectSmallScale;
		
		/// <summary>
		/// Added to the computed top-left cell position, so it moves the whole grid without
		/// changing spacing.
		/// </summary>
		public Vector2 BlocksCenter;

		/// <summary>
		/// Side length of one cell on a 4x4 board; blockSizeSmall is used for 5x5.
		/// </summary>
		public int blockSizeBig;
		public int blockSizeSmall;

		/// <summary>
		/// Gap between neighbouring cells; the small value pairs with 5x5 boards.
		/// </summary>
		public int blockBigInterval;
		public int blockSmallInterval;
		
		/// <summary>
		/// Instantiated by CreateBlock and must carry a CBlock component, since
		/// GetComponent&lt;CBlock&gt; is used without a null check.
		/// </summary>
		public GameObject blockPrefab;
		public RectTransform bottomPosRt;
		public Transform attackPosition;

		/// <summary>
		/// 大招 - 烈焰之柱
		/// </summary>
		public Transform firePillarPosition;

		/// <summary>
		/// 大招 - 冰河世纪
		/// </summary>
		public Transform icePillarPosition;

		/// <summary>
		/// 大招 - 焰海
		/// </summary>
		public Transform fireSeaPosition;

		/// <summary>
		/// 大招 - 冰河风暴
		/// </summary>
		public Transform iceStormPosition;

		/// <summary>
		/// 疯狂状态 - 技能释放位置
		/// </summary>
		public Transform[] crazyAttackPosition;

		/// <summary>
		/// 怪物释放位置
		/// </summary>
		public Transform monsterPositon;

		/// <summary>
		/// Indexed [row][col]; row 0 is the top row, because CreateBlocks lowers y as the row index
		/// grows.
		/// </summary>
		CBlock[][] blocks;
		public CBlock[][] Blocks
		{
			get
			{
				return blocks;
			}
			set
			{
                
				this.blocks = value;
			}
		}
        /// <summary>
        /// Set per board size in CreateBlocks; elements taken back from the pool receive it through
        /// Reset.
        /// </summary>
        Vector3 elementScale;
		public Vector3 ElementScale
		{
			get
			{
				return elementScale;
			}
			private set
			{
                
				this.elementScale = value;
			}
		}
        Vector3 blockEffectScale;
		public Vector3 BlockEffectScale
		{
			get
			{
				return blockEffectScale;
			}
			private set
			{
                
				this.blockEffectScale = value;
			}
		}
        Vector3 mapEffectScaleValue;
		public Vector3 MapEffectScale
		{
			get
			{
				return mapEffectScaleValue;
			}
			private set
			{
                
				this.mapEffectScaleValue = value;
			}
		}
        /// <summary>
        /// Cell side in use; CreateBlocks also derives the drag limits maxMoveDistance and
        /// minMoveDistance from it.
        /// </summary>
        int blockSize;
		public int BlockSize
		{
			get
			{
				return blockSize;
			}
			private set
			{
                
				this.blockSize = value;
			}
		}

		/// <summary>
		/// onBlockClickEvt is copied into each block's click callback when blocks are built, so
		/// reassigning it later does not reach blocks that already exist.
		/// </summary>
		public Action<PointerEventData> onBeginDragEvt;
		public Action<PointerEventData> onDragEvt;
		public Action<PointerEventData> onEndDragEvt;
		public Action<CBlock> onBlockClickEvt;
		
		/// <summary>
		/// Elements handed out are tracked in loadedElements until ReleaseElement puts them back
		/// here.
		/// </summary>
		Stack<CElement> elementsPool = new Stack<CElement>();
		Stack<CBlock> blocksPool = new Stack<CBlock>();
		/// <summary>
		/// Off-screen parking spot for blocks sitting in blocksPool.
		/// </summary>
		readonly Vector3 BLOCK_HIDE_POS = new Vector3(1000, 1000, 0);

		CPlayEffectPool effectPool;
		const int DefaultEffectCount = 20;

		Stack<CHero> heroPool = new Stack<CHero>();
		/// <summary>
		/// Used as a set of heroes that are playing; the value is always 1, and Dictionary.Add
		/// throws if the same hero is added twice.
		/// </summary>
		Dictionary<CHero,int> heroPlay = new Dictionary<CHero,int>();
		const int DefaultHeroCount = 4;

		CombatReplaceMaskCtrl replaceMaskCtrl;
		public CombatReplaceMaskCtrl ReplaceMask
		{
			get { return replaceMaskCtrl; }
		}

		Transform mapTrans;

		/// <summary>
		/// Minimum seconds between the end of one drag or key move and the start of the next.
		/// </summary>
		const float DragTimeInterval = 0.2f;
		float lastDragEndTime = 0;

		Vector2 lastStartDragPos;
		/// <summary>
		/// Direction chosen in OnBeginDrag and reused by OnDrag and OnEndDrag for the rest of the
		/// gesture.
		/// </summary>
		int dir;

		//所有滑动相关
		float moveTime = 0.15f;
		public float MoveTime
		{
			get { return moveTime; }
		}

		float maxMoveDistance;
		float minMoveDistance;
		/// <summary>
		/// How far blocked elements are nudged during a drag when nothing can move, giving a
		/// springy feel.
		/// </summary>
		float springDistance = 10;

		/// <summary>
		/// Whether the pending direction would move at least one element, as reported by
		/// GetMovingElements.
		/// </summary>
		bool moved = false;
		/// <summary>
		/// Cleared when a drag start is rejected, so OnDrag and OnEndDrag ignore the rest of that
		/// gesture.
		/// </summary>
		bool dragValid = true;

		/// <summary>
		/// Input gate: false from the moment a move is sent until the last element animation
		/// completes.
		/// </summary>
		bool allMoveEnd = true;

        /// <summary>
        /// Set to 0 in Awake; drag callbacks whose pointerId differs are ignored, so other touches
        /// cannot drive the board.
        /// </summary>
        int validDragPointer = 0;
		/// <summary>
		/// Filled by GetMovingElements for the pending move and cleared in OnMoveEnd after the
		/// moves start.
		/// </summary>
		List<CElement> movingElements = new List<CElement>();
		/// <summary>
		/// Every element taken from the pool and not yet released; Clean releases all of them.
		/// </summary>
		List<CElement> loadedElements = new List<CElement>();

		/// <summary>
		/// Caches the transform used as parent for pooled objects; needs a UICtrlPair with a
		/// "ReplaceMask" control on this object.
		/// </summary>
		void Awake()
		{
            MapEffectScale = new Vector3(mapEffectScale, mapEffectScale, 1f);
            var pair                = GetComponent<UICtrlPair>();
            replaceMaskCtrl         = pair.GetCtrlComponent<CombatReplaceMaskCtrl>("ReplaceMask");
            mapTrans = transform;
            validDragPointer = 0;
		}

		/// <summary>
		/// Pre-creates 25 elements and 25 blocks, enough for the 5x5 board; the pools still grow on
		/// demand if more are needed.
		/// </summary>
		public override void Init(CFCombat cfCob)
		{
			base.Init(cfCob);

			//计算所有可能的元素
			int size = 5;
			for (var i = 0; i < size * size; i++)
			{
				CElement elm = CreateElement();
				elementsPool.Push(elm);
			}
			for (var i = 0; i < size * size; i++)
			{
				CBlock block = CreateBlock();
				blocksPool.Push(block);
			}

			effectPool = new CPlayEffectPool(mapTrans, DefaultEffectCount);
			effectPool.Init(cfCob);

			for (int i = 0; i < DefaultHeroCount; i++)
			{
				var hero = CreateHero();
				heroPool.Push(hero);
			}

			replaceMaskCtrl.Init(CFCob);
		}
		
		/// <summary>
		/// Returns all cells, heroes and elements to their pools and reopens input, so the same
		/// instance can be reused for another board.
		/// </summary>
		public override void Clean()
		{
			if (Blocks != null)
			{
				for (int i = 0; i < mapSize; i++)
				{
					for (int j = 0; j < mapSize; j++)
					{
						ReleaseBlock(Blocks[i][j]);
					}
				}
				Blocks = null;
			}
			
			foreach (var kv in heroPlay)
			{
				ReleaseHero(kv.Key);
			}
			heroPlay.Clear();

			// A copy is iterated because ReleaseElement removes entries from loadedElements.
			List<CElement> eles = new List<CElement>(loadedElements);
			for (int i = 0; i < eles.Count; i++)
			{
				ReleaseElement(eles[i]);
			}
			loadedElements.Clear();
			movingElements.Clear();

			effectPool.Clean();

			replaceMaskCtrl.Clean();

			allMoveEnd = true;
		}

		/// <summary>
		/// Reads the board size, builds the cells and then shows each cell's element and static
		/// terrain without animation.
		/// </summary>
		public override void SetData()
		{
			mapSize = CFCob.Cob.StageInfo.MapSize;
			CreateBlocks();
			for (int i = 0; i < mapSize; i++)
			{
				for (int j = 0; j < mapSize; j++)
				{
					AppearElementImmediately(Blocks[i][j]);
					CreateTerrain(Blocks[i][j]);
				}
			}
		}
		
		/// <summary>
		/// Releases the old cells using the old mapSize before reading the new one, so the loops
		/// match the array being released; Blocks must already exist.
		/// </summary>
		public void Reload(CFCombat cfCob)
		{
			for (int i = 0; i < mapSize; i++)
			{
				for (int j = 0; j < mapSize; j++)
				{
					ReleaseBlock(Blocks[i][j]);
				}
			}
			mapSize = cfCob.Cob.StageInfo.MapSize;
			CreateBlocks();
			RefreshAllElements();
		}
		
		/// <summary>
		/// Example for mapSize 4, BlockSize 100 and interval 10: totalWidth = 400 + 30 = 430, left
		/// = -215 + 50 = -165 (plus BlocksCenter.x), and column 3 lands at -165 + 3*110 = 165,
		/// which centres the grid.
		/// </summary>
		void CreateBlocks()
		{
			// If mapSize is neither 4 nor 5, the size and scales keep their previous values and
			// the big interval is used.
			int totalInterval = blockBigInterval;
            if (mapSize == 4)
			{
				BlockSize = blockSizeBig;
				totalInterval = blockBigInterval;
                ElementScale = new Vector3(elementBigScale, elementBigScale, elementBigScale);
				BlockEffectScale = new Vector3(blockEffectBigScale, blockEffectBigScale, blockEffectBigScale);
			}
			else if (mapSize == 5)
			{
				BlockSize = blockSizeSmall;
				totalInterval = blockSmallInterval;
                ElementScale = new Vector3(elementSmallScale, elementSmallScale, elementSmallScale);
                BlockEffectScale = new Vector3(blockEffectSmallScale, blockEffectSmallScale, blockEffectSmallScale);
			}
			int totalWidth = mapSize * BlockSize + (mapSize - 1) * totalInterval;
			int totalHeight = totalWidth;

			int left = (int)(-totalWidth / 2 + BlockSize / 2 + BlocksCenter.x);
			int top = (int)(totalHeight / 2 - BlockSize / 2 + BlocksCenter.y);

			Vector2 size = new Vector2(BlockSize, BlockSize);

			// Cleared before each cell is registered again under index i*mapSize+j.
			replaceMaskCtrl.Clean();
			
			// A drag is clamped to one full cell, and one third of a cell (33.3 for size 100) is
			// the threshold OnEndDrag needs to commit a move.
			maxMoveDistance = BlockSize;
			minMoveDistance = BlockSize / 3f;

			Blocks = new CBlock[mapSize][];
			// The model grid is indexed [row][col] in the same way as Blocks.
			var map = CFCob.Cob.Blocks;

			for (int i = 0; i < mapSize; i++)
			{
				Blocks[i] = new CBlock[mapSize];
				for (int j = 0; j < mapSize; j++)
				{
					CBlock block = GetBlockInPool();
					block.name = string.Format("Block_{0}_{1}", i, j);
					Blocks[i][j] = block;

					// Callbacks are set again on every build because pooled blocks may come from
					// an earlier board.
					block.onBeginDragEvt = OnBeginDrag;
					block.onDragEvt      = OnDrag;
					block.onEndDragEvt   = OnEndDrag;
					block.onClickEvt     = onBlockClickEvt;
					block.onLongTimePressEvt = OnBlockLongTimePress;
					block.onLongTimePressUpEvt = OnBlockLongTimePressUp;

					int x = left + j * (BlockSize + totalInterval);
					int y = top - i * (BlockSize + totalInterval);
					Vector3 localPos = new Vector3(x, y, 0);
					block.transform.localPosition = localPos;
					replaceMaskCtrl.SetBlockMask(i * mapSize + j, size, localPos);

					block.GetComponent<RectTransform>().sizeDelta = size;
					Blocks[i][j].SetData(mapSize, map[i][j]);
				}
			}
		}

		/// <summary>
		/// Indexes directly with the data's row and column, so an out-of-range cell throws instead
		/// of returning null.
		/// </summary>
		public CBlock GetCBlock(BlockData block)
		{
			var b = Blocks[block.Row][block.Col];
			return b;
		}

		/// <summary>
		/// A null filter returns every cell; the list is in row-major order.
		/// </summary>
		public List<CBlock> GetCBlocks(Func<BlockData, bool> filter)
		{
			List<CBlock> list = new List<CBlock>();
			for (int i = 0; i < mapSize; i++)
			{
				for(int j=0;j<mapSize;j++)
				{
					if (null != filter && !filter(Blocks[i][j].Data))
					{
						continue;
					}
					list.Add(Blocks[i][j]);
				}
			}
			return list;
		}

		/// <summary>
		/// Vector3 converts to a Vector4 with w = 0 here, so the map's translation is not applied;
		/// WorldToLocalPos below does a full point transform.
		/// </summary>
		public Vector3 WorldToLocalPosition(Vector3 worldPos)
		{
			return mapTrans.worldToLocalMatrix * worldPos;
		}
		
		/// <summary>
		/// Existing elements are refreshed and snapped to their cell anchor; cells without one get
		/// a new element, which AppearElementImmediately skips for empty data.
		/// </summary>
		public void RefreshAllElements()
		{
            for (int i = 0; i < mapSize; i++)
            {
                for (int j = 0; j < mapSize; j++)
                {
                    CBlock block = Blocks[i][j];
                    block.RefreshData();
					CElement element = block.Element;
					
					if (null != element)
					{
    						element.Refresh(block.Data, true);
    						element.SetPos(block.GetElementAnchorPos());
					}
					else
					{
						AppearElementImmediately(block);
					}
				}
			}
		}
		
		/// <summary>
		/// Only updates an element already on the cell; it never creates one.
		/// </summary>
		public void RefreshBlock(BlockData data)
		{
			CBlock block = Blocks[data.Row][data.Col];
			block.RefreshData();
			if (null != block.Element)
			{
				block.Element.Refresh(data, true);
			}
		}

		/// <summary>
		/// Refreshes the cell's data and calls Release on its element, if it has one.
		/// </summary>
		public void DestroyBlock(BlockData data)
		{
			CBlock block = Blocks[data.Row][data.Col];
			block.RefreshData();
			if (null != block.Element)
			{
				block.Element.Release();
			}
		}
		
		/// <summary>
		/// Guarded because it also runs from OnMoveEnd completion callbacks, which may fire after
		/// Clean set Blocks to null.
		/// </summary>
		public void RefreshObjectHints()
		{
			if (null == Blocks) return;
			for (int i = 0; i < mapSize; i++)
			{
				for (int j = 0; j < mapSize; j++)
				{
					CBlock block = Blocks[i][j];
					if (null != block.Element)
					{
						block.Element.RefreshHint(block.Data);
					}
				}
			}
		}
		
		public void BounceElement(BlockData data)
		{
			CBlock block = Blocks[data.Row][data.Col];
			if (null != block.Element)
			{
				block.Element.BounceScale();
			}
		}

		public void ShakeTerrain(BlockData data)
		{
			CBlock block = Blocks[data.Row][data.Col];
			if (null != block.Terrain)
			{
				block.Terrain.Shake();
			}
		}
		
		/// <summary>
		/// The hint shown comes from each cell's own data.
		/// </summary>
		public void HintObjects(List<BlockData> blocks, HintLevel level)
		{
			for (int i = 0; i < blocks.Count; i++)
			{
				CBlock block = Blocks[blocks[i].Row][blocks[i].Col];
				if (null != block.Element)
				{
					block.Element.RefreshHint(block.Data);
				}
			}
		}

		/// <summary>
		/// Each pair is (row, column).
		/// </summary>
		public void HintBlocks(List<KeyValuePair<int, int>> blocks, HintLevel level, int effectNo)
		{
			for (int i = 0; i < blocks.Count; i++)
			{
				CBlock block = Blocks[blocks[i].Key][blocks[i].Value];
				block.ShowBlockHint(level, effectNo);
			}
		}

		/// <summary>
		/// The new element is linked right away, and the old one stays visible until the appear
		/// animation ends. It is released then only if it still points at this cell, so an element
		/// that has meanwhile moved elsewhere is kept.
		/// </summary>
		public void AppearNew(BlockData data, int dir)
		{
			if (null == data || data.IsEmpty)
			{
				return;
			}
			CBlock block = Blocks[data.Row][data.Col];
			block.RefreshData();
			
			var element = GetElementInPool();
			if (null == element)
			{
				return;
			}

			var old = block.Element;
			element.LinkBlock(block);
			element.Appear(block, dir, () =>
			{
				if(null != old && old.Block == block)
				{
					ReleaseElement(old);
				}
			});
		}
        
		/// <summary>
		/// 不需要link没有事件，这个是用来展示随机生成的假数据的元素
		/// </summary>
		public void FakeAppearNew(BlockData data, int dir)
		{
			// The element is never linked to the cell, and it puts itself back into the pool when
			// its animation ends.
			if (null == data || data.IsEmpty)
			{
				return;
			}
			CBlock block = Blocks[data.Row][data.Col];
			var element = GetElementInPool();
			if (null == element)
			{
				return;
			}
            
			element.FakeAppear(data, block.GetElementAnchorPos(), dir, () =>
			{
				ReleaseElement(element);
			});
		}

		/// <summary>
		/// Same as the animated overload but shows the element at once.
		/// </summary>
		public void AppearNew(BlockData data)
		{
			if (null == data || data.IsEmpty)
			{
				return;
			}
			CBlock block = Blocks[data.Row][data.Col];
			AppearElementImmediately(block);
		}
		
		/// <summary>
		/// Reuses the cell's current element if it has one; otherwise takes one from the pool and
		/// links it.
		/// </summary>
		public void AppearElementImmediately(CBlock block)
		{
			BlockData data = block.Data;
			if (null == data || data.IsEmpty)
			{
				return;
			}
            
			block.RefreshData();
			if (null != block.Element)
			{
				block.Element.AppearImmediately(block);
			}
			else
			{
				var element = GetElementInPool();
				if (null == element)
				{
					return;
				}
				
				element.LinkBlock(block);
				element.AppearImmediately(block);
			}

		}

		/// <summary>
		/// Combat stays suspended until the coroutine finishes and calls Suspend(false).
		/// </summary>
		public void ResetMap(List<List<BlockData>> list)
		{
			CFCob.Suspend(true);
			StartCoroutine(_ResetMap(list));
		}
        
		/// <summary>
		/// Each inner list is one wave. The timing is 0.25 s before the first wave, 0.15 s after
		/// each non-empty wave and 0.4 s at the end; for example, three waves take 0.25 + 0.45 +
		/// 0.4 = 1.1 s. Empty lists are skipped with no delay.
		/// </summary>
		System.Collections.IEnumerator _ResetMap(List<List<BlockData>> list)
		{
			var obj = DlgMgr.Instance.OpenDlg("DeadMapDlg", DlgGroup.Top);
			var dlg = obj.GetComponent<DeadMapDlg>();
            yield return new WaitForSeconds(0.25f);
			for (int i = 0; i < list.Count; i++)
			{
				var lst = list[i];
				if (lst.Count == 0)
				{
					continue;
				}
				for (int j = 0; j < lst.Count; j++)
				{
					var data = lst[j];
					CBlock block = Blocks[data.Row][data.Col];
					block.RefreshData();
					CElement oldElement = block.Element;
					if ( null != oldElement)
					{
						// The old element is unlinked first so the new one can take the cell while
						// the old one fades out and returns to the pool.
						block.Element = null;
						oldElement.PlayFadeEffect(block, false, () =>
						{
							ReleaseElement(oldElement);
						});
					}

					// GetElementInPool never returns null, because it creates a new element when
					// the pool is empty.
					var element = GetElementInPool();
					string elementKey = CCombatUtil.GetElementResKey(data);
					element.ShowElement(elementKey);
					element.RefreshExtraShow(data);
					element.LinkBlock(block);
					element.PlayFadeEffect(block, true, null);
				}
				yield return new WaitForSeconds(0.15f);
			}
			yield return new WaitForSeconds(0.4f);
			
            CFCob.Suspend(false);
			// The dialog is closed by name when its component was not found.
			if (null != dlg)
			{
				dlg.Close();
			}
			else
			{
				DlgMgr.Instance.CloseDlg("DeadMapDlg");
			}
		}
		
		/// <summary>
		/// Pooled elements are reset to the current ElementScale; every element handed out is
		/// recorded in loadedElements.
		/// </summary>
		CElement GetElementInPool()
		{
			CElement elm = null;
			if (elementsPool.Count > 0)
			{
				elm = elementsPool.Pop();
				elm.Reset(ElementScale);
			}
			else
			{
				elm = CreateElement();
			}
			loadedElements.Add(elm);
			return elm;
		}

		/// <summary>
		/// The Contains check stops an element from being pushed twice; a second release leaves
		/// loadedElements as it is.
		/// </summary>
		public void ReleaseElement(CElement element)
		{
			if (null == element)
			{
				return;
			}
			element.name = "Element";
			element.Release();
			element.SetParent(mapTrans);
			if (elementsPool.Contains(element))
			{
				return;
			}
			elementsPool.Push(element);
			loadedElements.Remove(element);
		}

		/// <summary>
		/// Built in code and parented under the map, with the element scale in effect at creation
		/// time.
		/// </summary>
		CElement CreateElement()
		{
			GameObject elmGo = new GameObject("Element");
			Transform elmTrans = elmGo.transform;
			elmTrans.SetParent(mapTrans);
			GameObjectUtil.Normalize(elmTrans);
			elmTrans.localScale = ElementScale;
			CElement elm = elmGo.AddComponent<CElement>();
			elm.Init(CFCob);
			elm.SetMap(this);
			return elm;
		}
		
		/// <summary>
		/// New blocks are parked off-screen until CreateBlocks positions them.
		/// </summary>
		CBlock CreateBlock()
		{
			GameObject blockGo = UnityEngine.Object.Instantiate(blockPrefab) as GameObject;
			blockGo.SetActive(true);
			blockGo.name = "BlockPrefab";
			
			Transform blockTrans = blockGo.transform;
			blockTrans.SetParent(mapTrans);
			GameObjectUtil.Normalize(blockTrans);
			blockTrans.localPosition = BLOCK_HIDE_POS;

			CBlock block = blockGo.GetComponent<CBlock>();
			block.Init(CFCob);
			return block;
		}

		/// <summary>
		/// CreateBlocks assigns the position, size and callbacks after this returns.
		/// </summary>
		CBlock GetBlockInPool()
		{
			CBlock block = null;
			if (blocksPool.Count > 0)
			{
				block = blocksPool.Pop();
				GameObjectUtil.Normalize(block.gameObject);
				return block;
			}
			
			block = CreateBlock();
			return block;
		}
        
		/// <summary>
		/// Stops and pools the cell's element and clears the link before the block is pooled and
		/// parked off-screen; the Blocks array still holds the reference until it is replaced.
		/// </summary>
		public void ReleaseBlock(CBlock block)
		{
			if (null != block.Element)
			{
				block.Element.Stop();
				ReleaseElement(block.Element);
				block.Element = null;
			}
            block.Clean();
			block.gameObject.name = "BlockPrefab";

			blocksPool.Push(block);
			Transform blockTrans = block.transform;
			blockTrans.SetParent(mapTrans);
			blockTrans.localPosition = BLOCK_HIDE_POS;
		}
        
		/// <summary>
		/// Looks up the cell through GetCBlock, so the terrain's block must lie inside the board.
		/// </summary>
		public void CreateTerrain(BTerrainData terrain, bool isStatic)
		{
			var block = GetCBlock(terrain.Block);
			if (null == block) return;

			if (block.Terrain != null)
			{
				block.Terrain.Create(terrain, isStatic);
			}
		}

		/// <summary>
		/// Always creates the terrain as static, matching the instant setup in SetData.
		/// </summary>
		public void CreateTerrain(CBlock block)
		{
			if (block.Terrain != null)
			{
				block.Terrain.Create(block.Data.Terrain, true);
			}
		}
		
		public void RefreshTerrain(BTerrainData terrain)
		{
			var block = GetCBlock(terrain.Block);
			if (null == block) return;

			if (block.Terrain != null)
			{
				block.Terrain.Refresh();
			}
		}

		/// <summary>
		/// Cell data is refreshed after the terrain is cleaned so it reflects the removal.
		/// </summary>
		public void DestroyTerrain(BTerrainData terrain)
		{
			var block = GetCBlock(terrain.Block);
			if (null == block) return;

			if (block.Terrain != null)
			{
				block.Terrain.Clean();
			}
			block.RefreshData();
		}
		
		/// <summary>
		/// Waits moveTime so the current slide can finish, then reads the element on the source
		/// cell at that moment and moves it onto the target cell.
		/// </summary>
		public void TerrainElementMoveNext(BlockData one, BlockData other)
		{
			CBlock target = GetCBlock(one);
			CBlock current = GetCBlock(other);
			sTweenUtil.CallBackLater(current.gameObject, moveTime, () =>
			{
				CElement element = current.Element;
				if (null != element)
				{
					element.BeginMove(target, target.GetElementAnchorPos(), true);
					element.Move(null);
				}
			});
		}
		
		/// <summary>
		/// A temporary element plays the appear animation at 60 fps; when it ends the frame rate
		/// returns to 30, the temporary element is pooled, and the target cell's real element is
		/// refreshed or created.
		/// </summary>
		public void TerrainElementMoveTwo(BlockData target, BlockData data, int dir)
		{
			CElement element = GetElementInPool();
			if (null == element)
			{
				return;
			}

			if (UnityEngine.Application.targetFrameRate != 60)
			{
				MileTroUtils.ApplicationUtil.SetFastFrame();
			}

			CBlock targetBlock = GetCBlock(target);
			element.Appear(CCombatUtil.GetElementResKey(data), targetBlock.GetElementAnchorPos(), dir, () =>
			{
				if (UnityEngine.Application.targetFrameRate != 30)
				{
					MileTroUtils.ApplicationUtil.SetNormalFrame();
				}
				ReleaseElement(element);

				targetBlock.RefreshData();
				if (null != targetBlock.Element)
				{
					targetBlock.Element.Refresh(target, true);
				}
				else
				{
					AppearElementImmediately(targetBlock);
				}
			});
		}

		/// <summary>
		/// After updating the element's extra display, plays the frozen sound for PropType 1 or the
		/// poison sound for PropType 2; other values play nothing.
		/// </summary>
		public void SetBlockExtraProp(BlockData one)
		{
			var block = GetCBlock(one);
			if (null == block) return;

			if (null != block.Element)
			{
				block.Element.RefreshExtraShow(one);
			}
			var bData = block.Data;
		    if(bData!=null)
		    {
		        var bExtra = block.Data.ExtraData;
                if(bExtra!=null)
                {
                    if(bExtra.PropType == 1)
                    {
                        SoundMgr.Instance.PlayShot("frzon");
                    }
                    else if(bExtra.PropType == 2)
                    {
                        SoundMgr.Instance.PlayShot("poison");
                    }

                }
		    }
		}

		/// <summary>
		/// All overloads go to effectPool; angle defaults to 0 and the callback to null.
		/// </summary>
		public CEffect PlayEffect(string key, Vector3 pos, Vector3 scale)
		{
			return PlayEffect(key, pos, scale, null);
		}
        
		public CEffect PlayEffect(string key, Vector3 pos, Vector3 scale,float angle)
		{
			return effectPool.PlayEffect(key, pos, scale, null,angle);
		}

		public CEffect PlayEffect(string key, Vector3 pos, Vector3 scale, System.Action<CEffect> onPlayEnd)
		{
			return effectPool.PlayEffect(key, pos, scale, onPlayEnd , 0f);
		}
		
		/// <summary>
		/// Picks effect keys from the "combineEffect" config by element kind, checking fire first,
		/// then ice, with sword as the fallback. It then layers wave, ground and particle effects
		/// at the element scale, plus an extra wave at max level.
		/// </summary>
		public void PlayCombineEffect(BlockData data, CElement element, Vector3 pos)
		{
			if (data.IsEmpty)
			{
				return;
			}
			var dbase = ConfigMgr.Instance.GetCombatBhr("combineEffect");
			if (null == dbase)
			{
				return;
			}
			string elmKey =string.Empty;
			string waveKey = string.Empty;
			Color color = Color.white;
			if (data.IsFire)
			{
				elmKey = dbase.QueryString("fire");
				waveKey = dbase.QueryString("fireWave");
				color = ColorDefine.ParticleFireColor;
			}
			else if (data.IsIce)
			{
				elmKey = dbase.QueryString("ice");
				waveKey = dbase.QueryString("iceWave");
				color = ColorDefine.ParticleIceColor;
			}
			else
			{
				elmKey = dbase.QueryString("sword");
				waveKey = dbase.QueryString("swordWave");
				color = ColorDefine.ParticleNormalColor;
			}

			//消除特效；大消除背景特效
			PlayEffect(elmKey, pos, ElementScale);
			PlayEffect(waveKey, pos, ElementScale);
			if (data.IsMaxLevel)
			{
				PlayEffect("CombineBigWave", pos, ElementScale);
			}
			//地表闪烁
			PlayEffect("GroundShine", pos, ElementScale);
			CEffect particle = PlayEffect("CombineParticle", pos, ElementScale);
			if (null != particle)
			{
				particle.SetColor(color);
			}
			//放大收缩
			if (null != element)
			{
				element.BounceScale();
			}
            
			//伤害
			CFCob.combineCanvas.PlayCombineText(data, pos);
			
			//sound
			SoundMgr.Instance.PlayShot("combine");
		}
		
		/// <summary>
		/// Delayed by moveTime so the hero effect starts after the slide; the hero's onPlayEnd
		/// later removes it from heroPlay and pools it.
		/// </summary>
		public void PlayHeroEffect(DamageContainer damage)
		{
			CBlock block = Blocks[damage.Row][damage.Col];
			sTweenUtil.CallBackLater(block.gameObject, moveTime, () =>
			{
				var hero = GetHeroInPool();
				hero.SetData(block, damage);
				heroPlay.Add(hero, 1);
			});
		}

		/// <summary>
		/// 引导中释放的--大招、疯狂时技能
		/// </summary>
		public void PlaySpecialAttackEffect(DamageContainer damage)
		{
			CFCob.BombAP.AddDamage(damage);
		}
		
		/// <summary>
		/// Each hero removes itself from heroPlay and goes back to the pool when it finishes
		/// playing.
		/// </summary>
		CHero CreateHero()
		{
			GameObject heroGo = new GameObject("Hero");
			Transform heroTrans = heroGo.transform;
			heroTrans.SetParent(mapTrans);
			GameObjectUtil.Normalize(heroTrans);
			CHero hero = heroGo.AddComponent<CHero>();
			hero.Init(CFCob);
			hero.Map = this;
			hero.onPlayEnd = (CHero h) =>
			{
				heroPlay.Remove(h);
				ReleaseHero(h);
			};
			return hero;
		}
		
		CHero GetHeroInPool()
		{
			CHero hero = null;
			if (heroPool.Count > 0)
			{
				hero = heroPool.Pop();
				GameObjectUtil.Normalize(hero.gameObject);
				return hero;
			}
			hero = CreateHero();
			return hero;
		}
		
		/// <summary>
		/// Does not touch heroPlay; callers remove the entry themselves.
		/// </summary>
		void ReleaseHero(CHero hero)
		{
			hero.Clean();
			heroPool.Push(hero);
		}

		/// <summary>
		/// GetKeyDown is only true on the frame a key is pressed, so this must be polled every
		/// frame. Only one direction is handled per call, in the order left, right, up, down, and
		/// the cooldown starts even if Move then rejects the input.
		/// </summary>
		public void OnKeyBoardOperate()
		{
			if (Time.realtimeSinceStartup - lastDragEndTime < DragTimeInterval)
			{
				return;
			}
			if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.A))
			{
				lastDragEndTime = Time.realtimeSinceStartup;
				Move(DirDefine.Left);
			}
			else if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.D))
			{
				lastDragEndTime = Time.realtimeSinceStartup;
				Move(DirDefine.Right);
			}
			else if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.W))
			{
				lastDragEndTime = Time.realtimeSinceStartup;
				Move(DirDefine.Up);
			}
			else if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.S))
			{
				lastDragEndTime = Time.realtimeSinceStartup;
				Move(DirDefine.Down);
			}
		}
		
		/// <summary>
		/// A pending effect queue is fast-forwarded and uses up the input, so the player must press
		/// again once effects are done.
		/// </summary>
		public void Move(int dir)
		{
			if (!CFCob.CanMove())
			{
				return;
			}

			if (TryPlayEffect())
			{
				return;
			}

			if (!allMoveEnd)
			{
				return;
			}
			
			// When nothing can slide, every element plays a bounce toward the direction instead of
			// sending a move.
			moved = GetMovingElements(movingElements, dir);
			if (moved)
			{
				allMoveEnd = false;
				CFCob.Move(dir);
			}
			else
			{
				for (int i = 0; i < mapSize; i++)
				{
					for (int j = 0; j < mapSize; j++)
					{
						CBlock block = Blocks[i][j];
						if (null != block.Element)
						{
							block.Element.BounceOffset(dir);
						}
					}
				}
			}
		}

		/// <summary>
		/// Walks each line from the wall side: for Up, one = row i and next = row i+1, so a 4x4
		/// column gives the pairs (0,1), (1,2) and (2,3). The edge cell is handled only while
		/// isFirst, so each element is added to the list once.
		/// </summary>
		bool GetMovingElements(List<CElement> list, int dir)
		{
			list.Clear();
			bool moved = false;
			switch (dir)
			{
				case DirDefine.Up:
				{
					for (int j = 0; j < mapSize; j++)
					{
						for (int i = 0; i < mapSize-1; i++)
						{
							CBlock one = Blocks[i][j];
							CBlock next = Blocks[i + 1][j];
							bool isFirst = (i == 0);
							if (ProcBlock(one, next, dir, isFirst, list))
							{
								moved = true;
							}
						}
					}
					break;
				}
				case DirDefine.Down:
				{
					for (int j = 0; j < mapSize; j++)
					{
						for (int i = mapSize-1; i > 0; i--)
						{
							CBlock one = Blocks[i][j];
							CBlock next = Blocks[i - 1][j];
							bool isFirst = (i == mapSize-1);
							if (ProcBlock(one, next, dir, isFirst, list))
							{
								moved = true;
							}
						}
					}
					break;
				}
				case DirDefine.Left:
				{
					for (int i = 0; i < mapSize; i++)
					{
						for (int j = 0; j < mapSize-1; j++)
						{
							CBlock one = Blocks[i][j];
							CBlock next = Blocks[i][j + 1];
							bool isFirst = (j == 0);
							if (ProcBlock(one, next, dir, isFirst, list))
							{
								moved = true;
							}
						}
					}
					break;
				}
				case DirDefine.Right:
				{
					for (int i = 0; i < mapSize; i++)
					{
						for (int j = mapSize-1; j > 0; j--)
						{
							CBlock one = Blocks[i][j];
							CBlock next = Blocks[i][j - 1];
							bool isFirst = (j == mapSize-1);
							if (ProcBlock(one, next, dir, isFirst, list))
							{
								moved = true;
							}
						}
					}
					break;
				}
			}

			// A fully empty board still counts as moved, so the move is sent to the controller.
			if (!moved && CFCob.Cob.IsAllEmpty())
			{
				moved = true;
			}
			return moved;
		}

		/// <summary>
		/// Returns true only when the element behind slides one cell forward. The edge element
		/// moves toward the wall only on Border terrain that triggers a collision; otherwise it is
		/// held at its anchor.
		/// </summary>
		bool ProcBlock(CBlock one, CBlock next, int dir, bool isFirst, List<CElement> list)
		{
			bool moved = false;
			CElement firstElement = one.Element;
			CElement secondElement = next.Element;
			if (null != firstElement)
			{
				if (isFirst)
				{
					if (one.Data.Terrain.TriggerType == TColliderTriggerType.Border)
					{
						bool triggered = one.Data.Terrain.CanTriggerCollision(next.Data);
						if (triggered)
						{
							firstElement.BeginMove(null, firstElement.GetNextPos(dir, one.GetElementAnchorPos()), true);
						}
					}
					else
					{
						firstElement.BeginMove(one, one.GetElementAnchorPos(), false);
					}
					list.Add(firstElement);
				}
			}
			if (null != secondElement)
			{
				//二号陷阱不能推出，一号有单位阻挡
				//一号陷阱可以掉落，二号陷阱为空，二号为空或者和一号可以合成
				if (next.Data.Terrain.CanDragOut() && one.Data.Terrain.CanDrop(next.Data) && ((null != firstElement && firstElement.CanMove)
				   || (one.Data.IsEmpty || CFCob.Cob.CheckCombineTwoBlocks(one.Data, next.Data))))
				{
					secondElement.BeginMove(one, one.GetElementAnchorPos(), true);
					moved = true;
				}
				else
				{
					secondElement.BeginMove(one, one.GetElementAnchorPos(), false);
				}
				list.Add(secondElement);
			}
			return moved;
		}
		
		/// <summary>
		/// Direction comes from the first drag delta's larger axis, and ties go vertical. A zero
		/// delta keeps the previous direction.
		/// </summary>
		public void OnBeginDrag(PointerEventData data)
		{
            if (validDragPointer != data.pointerId)
            {
                return;
            }

			if (Time.realtimeSinceStartup - lastDragEndTime < DragTimeInterval || !CFCob.CanMove())
			{
				dragValid = false;
				return;
			}

			if (TryPlayEffect())
			{
				dragValid = false;
				return;
			}
			if (!allMoveEnd)
			{
				dragValid = false;
				return;
			}

			// The frame rate is raised for the drag and brought back to 30 in OnEndDrag.
			if (UnityEngine.Application.targetFrameRate != 60)
			{
				MileTroUtils.ApplicationUtil.SetFastFrame();
			}

			Vector2 dt = data.delta;
			if (Mathf.Abs(dt.x) > Mathf.Abs(dt.y))
			{
				if (dt.x > 0)
				{
					dir = DirDefine.Right;
				}
				else if (dt.x < 0)
				{
					dir = DirDefine.Left;
				}
			}
			else
			{
				if (dt.y > 0)
				{
					dir = DirDefine.Up;
				}
				else if (dt.y < 0)
				{
					dir = DirDefine.Down;
				}
			}

			moved = GetMovingElements(movingElements, dir);
			dragValid = true;
			lastStartDragPos = data.position;
		}

		/// <summary>
		/// Example with dir Right, maxMoveDistance 100 and a delta of (80, 10): the projection is
		/// 80, movable elements follow by 80, and blocked ones move 10 (springDistance) only when
		/// nothing can move.
		/// </summary>
		public void OnDrag(PointerEventData data)
		{
            if (validDragPointer != data.pointerId)
            {
                return;
            }

			if (!dragValid)
			{
				return;
			}

			Vector2 delta = data.position - lastStartDragPos;
			Vector3 dirVector = GetDirVector(dir);
			float up = Vector2.Dot(delta, dirVector);
			float low = Mathf.Clamp(up, 0, maxMoveDistance);
			float backLow = Mathf.Clamp(low, 0, springDistance);
			for (int i = 0; i < movingElements.Count; i++)
			{
				CElement element = movingElements[i];
				if (element.CanMove)
				{
					element.LerpPos(element.SrcPosition + dirVector * low);
				}
				else
				{
					if(!moved)
						element.LerpPos(element.SrcPosition + dirVector * backLow);
				}
			}
		}

		/// <summary>
		/// Example with BlockSize 100: a 30 px projection is below 33.3, so elements snap back and
		/// input reopens, while 50 px sends the move.
		/// </summary>
		public void OnEndDrag(PointerEventData data)
		{
            if (validDragPointer != data.pointerId)
            {
                return;
            }
			if (!dragValid)
			{
				return;
			}
			lastDragEndTime = Time.realtimeSinceStartup;

			Vector2 delta = data.position - lastStartDragPos;
			Vector2 dirVector = GetDirVector(dir);
			float up = Vector2.Dot(delta, dirVector);
			float low = Mathf.Clamp(up, 0, maxMoveDistance);

			if (low < minMoveDistance || !moved)
			{
				for (int i = 0; i < movingElements.Count; i++)
				{
					movingElements[i].MoveBack(null);
				}
				allMoveEnd = true;
			}
			else
			{
				allMoveEnd = false;
                CFCob.Move(dir);
			}

			if (UnityEngine.Application.targetFrameRate != 30)
			{
				MileTroUtils.ApplicationUtil.SetNormalFrame();
			}
		}
        
        
		/// <summary>
		/// Only replays need this, because live input already filled movingElements in Move or
		/// OnBeginDrag.
		/// </summary>
		public void OnMoveBegin(int dir)
		{
			if (CFCob.Cob.IsInReplay)
			{
                TryPlayEffect();
				GetMovingElements(movingElements, dir);
			}
		}

		/// <summary>
		/// Each element reports completion through the shared captured count, and the last one runs
		/// the queued effects, attacks, hints and terrain refresh and then reopens input.
		/// </summary>
		public void OnMoveEnd(int dir)
		{
			int count = movingElements.Count;
			if (count == 0)
			{
				allMoveEnd = true;
				return;
			}
			
			if (UnityEngine.Application.targetFrameRate != 60)
			{
				MileTroUtils.ApplicationUtil.SetFastFrame();
			}

			float tempMoveTime = 0;
			for (int i = 0; i < movingElements.Count; i++)
			{
				float elementmoveTime = movingElements[i].Move(
					() =>
					{
						count--;
						if (count <= 0)
						{
                            TryPlayEffect();
                            TryPlayCardAttackEffect();
							TryPlayBombAttackEffect();
							RefreshObjectHints();
                            RefreshAllTerrain();
							allMoveEnd = true;
							if (UnityEngine.Application.targetFrameRate != 30)
							{
								MileTroUtils.ApplicationUtil.SetNormalFrame();
							}
						}
					});
				if (tempMoveTime < elementmoveTime)
				{
					tempMoveTime = elementmoveTime;
				}
			}
			// Set to the longest element move, so later delays that use moveTime wait for the
			// whole slide.
			moveTime = tempMoveTime;

			// Safe to clear right away, since the callbacks capture count and not the list.
			movingElements.Clear();
		}

        void RefreshAllTerrain()
        {
            for (int i = 0; i < mapSize; i++)
            {
                for (int j = 0; j < mapSize; j++)
                {
                    var data = Blocks[i][j].Terrain;
                    if(data!=null)
                    {
                        data.Refresh();
                    }
                }
            }
        }

		void TryPlayCardAttackEffect()
		{
			if (CFCob.CardAP != null)
			{
				CFCob.CardAP.Play();
			}
		}
        
		void TryPlayBombAttackEffect()
		{
			if (CFCob.BombAP != null)
			{
				CFCob.BombAP.Play();
			}
		}

		/// <summary>
		/// Returning true means queued effects were fast-forwarded, and callers drop the current
		/// input.
		/// </summary>
		bool TryPlayEffect()
		{
			if (CFCob.EffectPlayer != null && !CFCob.EffectPlayer.IsEmpty)
			{
				CFCob.EffectPlayer.QuickPlay();
				return true;
			}
			return false;
		}
		
		void OnBlockClick(CBlock block)
		{
			if (null != onBlockClickEvt)
			{
				onBlockClickEvt(block);
			}
		}

		/// <summary>
		/// An unknown direction gives a zero vector, so drag projections become 0.
		/// </summary>
		Vector3 GetDirVector(int dir)
		{
			switch (dir)
			{
				case DirDefine.Up:
					return Vector3.up;
				case DirDefine.Down:
					return Vector3.down;
				case DirDefine.Left:
					return Vector3.left;
				case DirDefine.Right:
					return Vector3.right;
			}
			return Vector3.zero;
		}

		/// <summary>
		/// Labels stay shown on every cell while the press is held and hide when it is released.
		/// </summary>
		void OnBlockLongTimePress(CBlock block)
		{
			ShowBlocskLabel();
		}
		void OnBlockLongTimePressUp(CBlock block)
		{
			HideBlocksLabel();
		}

		void ShowBlocskLabel()
		{
			if (Blocks == null) return;

			for (int i = 0; i < mapSize; i++)
			{
				for (int j = 0; j < mapSize; j++)
				{
					Blocks[i][j].ShowBlockLabel();
				}
			}
		}
		void HideBlocksLabel()
		{
			if (Blocks == null) return;

			for (int i = 0; i < mapSize; i++)
			{
				for (int j = 0; j < mapSize; j++)
				{
					Blocks[i][j].HideBlockLabel();
				}
			}
		}

		/// <summary>
		/// Losing focus cancels any drag in progress: elements return to their place, the gesture
		/// is voided and input reopens.
		/// </summary>
		void OnApplicationFocus(bool focus)
		{
			if (!focus)
			{
				for (int i = 0; i < movingElements.Count; i++)
				{
					movingElements[i].MoveBack(null);
				}
				dragValid = false;
				allMoveEnd = true;
				HideBlocksLabel();
			}
		}
		/// <summary>
		/// Full point transform, including the map's translation, rotation and scale.
		/// </summary>
		public Vector3 WorldToLocalPos(Vector3 worldPos)
		{
			return mapTrans.InverseTransformPoint(worldPos);
		}
	}
}
