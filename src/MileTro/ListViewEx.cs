/*
 * Shows an IList in a ScrollRect by reusing a fixed pool of item GameObjects laid out as a grid,
 * rebinding each one to a new data index as it scrolls past a reserved margin. Assigning Data
 * builds the pool once, sizes the content, returns the scroll to its start and lays the items out.
 * After that, scroll events call ScrollMove, which recycles whole rows or columns through
 * MoveFristItemToLast and MoveLastItemToFrist. itemList holds the active items ordered by
 * dataIndex, and unUsedItemList holds deactivated spares; AddItem and RemoveItem keep both lists
 * and the content size in step with the data. Every layout branch checks vertical before
 * horizontal, so only one axis is used. Awake must run before Data is assigned.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;

namespace MileTro
{
    /// <summary>
    /// GridView
    /// </summary>
    public class ListViewEx : MonoBehaviour
    {
        /// <summary>
        /// Direction names how items are recycled, not which way the user scrolls: Up and Left move
        /// items from the front of itemList to the back, while Down and Right move them from the
        /// back to the front.
        /// </summary>
        public enum Direction
        {
            Left,
            Right,
            Up,
            Down
        }

        /// <summary>
        /// ScrollView项的宽度
        /// </summary>
        public float ItemWidth;

        /// <summary>
        /// ScrollView项的高度
        /// </summary>
        public float ItemHeight;

        /// <summary>
        /// ScrollView项的水平边距
        /// </summary>
        public float ItemSpaceX;

        /// <summary>
        /// ScrollView项的垂直边距
        /// </summary>
        public float ItemSpaceY;

        /// <summary>
        /// 每一行几列
        /// </summary>
        public int CountIn_A_Row = 1;

        /// <summary>
        /// 每一列几行
        /// </summary>
        public int CountIn_A_Col = 1;

        /// <summary>
        /// 预留行数（不绘制，用于填补超出视区的部分）
        /// </summary>
        public int ReservedRow = 2;

        /// <summary>
        /// 预留列数（不绘制，用于填补超出视区的部分）
        /// </summary>
        public int ReservedCol = 2;

        /// <summary>
        /// 滚动视口区域能够显示多少行
        /// </summary>
        public int ShowRowCountInVertical;

        /// <summary>
        /// 滚动视口区域能够显示多少列
        /// </summary>
        public int ShowColCountInHorizontal;

        /// <summary>
        /// 当创建Item时回调，用于将创建的GameOBject初始化一些属性
        /// </summary>
        public Func<GameObject> onCreateItem = null;

        /// <summary>
        /// 当释放Item时回调，用于将销毁的GameObject做一些释放
        /// </summary>
        public Action<GameObject> onDisposeItem = null;

        /// <summary>
        /// 当Item视图的数据改变时回调
        /// </summary>
        public Action<GameObject, object> onRefreshItem = null;

        /// <summary>
        /// 当获取Item名称时回调
        /// </summary>
        public Func<object, string> onGetItemName = null;

        /// <summary>
        /// 数据容器
        /// </summary>
        private IList datas;

        /// <summary>
        /// 数据集合的数量
        /// </summary>
        private int dataAmount;

        /// <summary>
        /// ScrollView
        /// </summary>
        private ScrollRect scroll;

        /// <summary>
        /// 视口区域
        /// </summary>
        private RectTransform scrollRectTrans;

        /// <summary>
        /// ScrollView的Content
        /// </summary>
        private RectTransform content;

        /// <summary>
        /// Vertical当前的垂直Normalized值
        /// </summary>
        private float verticalNormalizedValue = 1f;

        /// <summary>
        /// Horizontal当前的水平Normalized值
        /// </summary>
        private float horizontalNormalizedValue = 0f;

        /// <summary>
        /// 已使用Item列表
        /// </summary>
        private LinkedList<ListViewItem> itemList;

        /// <summary>
        /// 未使用的Item列表
        /// </summary>
        private LinkedList<ListViewItem> unUsedItemList;

        /// <summary>
        /// 内容容器
        /// </summary>
        public Transform ContentTrans
        {
            get
            {
                return content;
            }
        }

        /// <summary>
        /// Expects a ScrollRect and a RectTransform on the same GameObject; the two linked lists
        /// must exist before the Data setter, AddItem or any scroll callback runs, since all of
        /// them read these lists.
        /// </summary>
        private void Awake()
        {
            itemList = new LinkedList<ListViewItem>();
            unUsedItemList = new LinkedList<ListViewItem>();
            scroll = this.GetComponent<ScrollRect>();
            scrollRectTrans = this.GetComponent<RectTransform>();
            content = scroll.content;
            scroll.onValueChanged.AddListener(OnScrollValueChange);
        }

        /// <summary>
        /// 数据设置
        /// </summary>
        public IList Data
        {
            set
            {
                // The pool is built only the first time non-null data arrives while both lists are
                // empty; later assignments, including those after ClearAll, reuse the existing
                // GameObjects because the unused list then holds them.
                if (null == datas && null != value && itemList.Count == 0 && unUsedItemList.Count == 0)
                {
                    // 没有数据时只做一次创建Item
                    CreateItems();
                }

                // A full relayout happens when the list reference changes or its Count differs
                // from dataAmount, the count recorded at the last assignment; an unchanged list
                // with an unchanged count only rebinds the visible items.
                if (datas != value || dataAmount != (value == null ? 0 : value.Count))
                {
                    this.datas = value;
                    this.dataAmount = null == datas ? 0 : datas.Count;
                    // SetBouns must run before ResetItems, because the start X or Y of the first
                    // cell is derived from content.sizeDelta.
                    SetBouns(null == datas ? 0 : datas.Count);
                    // Returns the scroll to its start and records that normalized value, so the
                    // next scroll callback compares against it rather than against an old
                    // position.
                    ResetScrollInfo();
                    // ResetItems trims or extends the active items to the data count and numbers
                    // them from 0 in grid order; RefreshItems then pushes each item's element into
                    // its view.
                    ResetItems();
                    RefreshItems();
                }
                else
                {
                    // 数据状态没有改变，刷新视图显示
                    RefreshItems();
                }
            }

            get
            {
                return datas;
            }
        }

        /// <summary>
        /// 清除所有
        /// </summary>
        public void ClearAll()
        {
            // Assigning null sets dataAmount to zero, shrinks the content to zero size and moves
            // every active item into the unused pool, deactivated; the pooled GameObjects
            // themselves are kept.
            this.Data = null;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            // Re-assigning the same list rebinds the visible items. If the list's Count has
            // changed since the last assignment, it instead runs a full relayout and scrolls back
            // to the start.
            Data = datas;
        }

        /// <summary>
        /// 根据Item数据刷新
        /// </summary>
        public void RefreshData(object data)
        {
            // Only visible items whose bound element is the same object reference as data are
            // refreshed; elements outside the visible window are not touched.
            RefreshItem(data);
        }

        /// <summary>
        /// 优先释放所有Item资源
        /// </summary>
        public void PreDestroy()
        {
            // Only invokes onDisposeItem on each child of content and leaves itemList and
            // unUsedItemList as they are; inactive pooled children are included, because GetChild
            // returns them too.
            if (null == content)
            {
                return;
            }
            GameObject obj = null;
            // Children are collected first so the callback can detach them without shifting the
            // child indices being walked; this local list shadows the itemList field.
            List<GameObject> itemList = new List<GameObject>(content.childCount);
            for (int i = 0; i < content.childCount; i++)
            {
                obj = content.GetChild(i).gameObject;
                itemList.Add(obj);
            }
            for (int i = 0; i < itemList.Count; i++)
            {
                obj = itemList[i];
                if (null != onDisposeItem)
                {
                    onDisposeItem(obj);
                }
            }
        }

        /// <summary>
        /// 添加一个Item到列表上
        /// </summary>
        public void AddItem(object data)
        {
            // The element is appended to the same list object that was assigned to Data, so the
            // caller's list grows as well.
            datas.Add(data);
            SetBouns(datas.Count);
            // dataAmount is raised together with the list, so a later RefreshData on this list
            // sees no count change and does not trigger a full reset.
            dataAmount += 1;
            // A spare pooled item is activated and placed in the cell after the current last item
            // with the next data index; for example, a last index of 4 gives index 5. An empty
            // itemList starts it at index 0 in the first cell.
            if (unUsedItemList.Count > 0)
            {
                ListViewItem lastItem = itemList.Count == 0 ? null : itemList.Last.Value;
                ListViewItem item = unUsedItemList.First.Value;
                item.itemTrans.gameObject.SetActive(true);
                item.dataIndex = lastItem == null ? 0 : lastItem.dataIndex + 1;
                item.itemTrans.anchoredPosition = InsertLastPos(lastItem);
                itemList.AddLast(item);
                unUsedItemList.RemoveFirst();
                item.RefreshData();
            }
            else
            {
                // With no spare, every pooled item is in use, and the forward ScrollMove recycles
                // front rows only if the first item has already passed the reserved margin;
                // otherwise the new element becomes visible when scrolling reaches it.
                if (scroll.vertical)
                {
                    // 垂直滚动的话，Down列表向底部移动
                    ScrollMove(Direction.Up);
                }
                else if (scroll.horizontal)
                {
                    // 水平滚动的话，Right列表向右移动
                    ScrollMove(Direction.Left);
                }
            }
        }

        /// <summary>
        /// 删除一个Item
        /// </summary>
        public void RemoveItem(object data)
        {
            // Only an element currently bound to an active item can be removed; if data is not
            // visible, neither the list nor the view changes.
            if (itemList.Count == 0 || null == datas || datas.Count == 0)
            {
                return;
            }

            LinkedListNode<ListViewItem> deleteNode = null;
            LinkedListNode<ListViewItem> node = itemList.First;
            while (null != node)
            {
                if (node.Value.IsEqualData(data))
                {
                    deleteNode = node;
                    break;
                }

                node = node.Next;
            }

            if (null == deleteNode)
            {
                return;
            }

            // node is the matched node here. Each following item takes its predecessor's slot and
            // its dataIndex drops by one, closing the gap: removing index 7 from visible 5..14
            // turns items 8..14 into 7..13, each one slot earlier.
            LinkedListNode<ListViewItem> nextNode = node.Next;
            Vector2 lastPos = node.Value.itemTrans.anchoredPosition;
            while (null != node)
            {
                if (null != nextNode)
                {
                    Vector2 curPos = nextNode.Value.itemTrans.anchoredPosition;
                    nextNode.Value.itemTrans.anchoredPosition = lastPos;
                    nextNode.Value.dataIndex -= 1;
                    lastPos = curPos;

                    node = nextNode;
                    nextNode = nextNode.Next;
                }
                else
                {
                    break;
                }
            }

            datas.Remove(data);
            this.itemList.Remove(deleteNode);
            // The content is resized to the new count and dataAmount follows it, so a later
            // RefreshData sees no count change.
            SetBouns(datas.Count);
            dataAmount -= 1;

            {
                // 移动到列表末尾
                ListViewItem lastItem = itemList.Count == 0 ? null : itemList.Last.Value;
                // The freed item goes to the end if data exists past the last visible index
                // (visible 5..13 with 19 elements makes it index 14), else to the front if earlier
                // data exists; otherwise every element is already shown, and it is parked,
                // deactivated, in the pool.
                if (null == lastItem || lastItem.dataIndex == datas.Count - 1)
                {
                    // 移动到列表头部
                    ListViewItem firstItem = itemList.Count == 0 ? null : itemList.First.Value;
                    if (null == firstItem || firstItem.dataIndex <= 0)
                    {
                        unUsedItemList.AddLast(deleteNode);
                        deleteNode.Value.itemTrans.gameObject.SetActive(false);
                    }
                    else
                    {
                        deleteNode.Value.dataIndex = firstItem.dataIndex - 1;
                        this.itemList.AddFirst(deleteNode);
                        deleteNode.Value.itemTrans.anchoredPosition = InsertFristPos(firstItem);
                        deleteNode.Value.RefreshData();
                    }
                }
                else
                {
                    deleteNode.Value.dataIndex = lastItem.dataIndex + 1;
                    itemList.AddLast(deleteNode);
                    deleteNode.Value.itemTrans.anchoredPosition = InsertLastPos(lastItem);
                    deleteNode.Value.RefreshData();
                }
            }
        }

        /// <summary>
        /// 滚动值变化回调
        /// </summary>
        /// <param name="offset"></param>
        public void OnScrollValueChange(Vector2 offset)
        {
            // The offset argument is not used; the stored normalized value is compared with the
            // current one instead. A vertical value of 1 is the top, so a rise recycles the last
            // row to the top (Down) and a fall recycles the first row to the bottom (Up).
            if (scroll.vertical)
            {
                if (scroll.verticalNormalizedPosition - verticalNormalizedValue > 0)
                {
                    ScrollMove(Direction.Down);
                    verticalNormalizedValue = scroll.verticalNormalizedPosition;
                }
                else if (scroll.verticalNormalizedPosition - verticalNormalizedValue < 0)
                {
                    ScrollMove(Direction.Up);
                    verticalNormalizedValue = scroll.verticalNormalizedPosition;
                }
            }
            else if (scroll.horizontal)
            {
                // A horizontal value of 0 is the left end, so a rise moves toward the end and
                // recycles leading columns to the back (Left); a fall does the reverse (Right).
                if (scroll.horizontalNormalizedPosition - horizontalNormalizedValue > 0)
                {
                    ScrollMove(Direction.Left);
                    horizontalNormalizedValue = scroll.horizontalNormalizedPosition;
                }
                else if (scroll.horizontalNormalizedPosition - horizontalNormalizedValue < 0)
                {
                    ScrollMove(Direction.Right);
                    horizontalNormalizedValue = scroll.horizontalNormalizedPosition;
                }
            }
        }

        /// <summary>
        /// 滚动
        /// </summary>
        private void ScrollMove(Direction dir)
        {
            // Each loop pass moves one whole row or column and repeats until the edge item is back
            // within the reserved margin, so a large jump recycles several rows at once. The loop
            // stops early when the move helper reports the data boundary.
            if (itemList.Count == 0)
            {
                return;
            }
            // vertical
            if (scroll.vertical)
            {
                // Content y plus the first item's y is that item's offset once the scroll is
                // applied; when it exceeds ReservedRow row pitches, such as 2 * (100 + 10) = 220,
                // the first row is moved to the bottom.
                if (dir == Direction.Up)
                {
                    // Poll the frist item
                    while (content.anchoredPosition.y + itemList.First.Value.itemTrans.anchoredPosition.y > ReservedRow * (ItemHeight + ItemSpaceY))
                    {
                        // Move the frist item to last
                        if (MoveFristItemToLast(CountIn_A_Row))
                        {
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else if (dir == Direction.Down)
                {
                    // This is the matching test at the bottom edge: the last item's offset must
                    // drop below the viewport height plus the reserved pitches, such as -(220 +
                    // 600) = -820 for a 600-high viewport, before the last row moves to the top.
                    while (content.anchoredPosition.y + itemList.Last.Value.itemTrans.anchoredPosition.y < -(ReservedRow * (ItemHeight + ItemSpaceY) + scrollRectTrans.rect.height))
                    {
                        // Move the last item of the list to the frist
                        if (MoveLastItemToFrist(CountIn_A_Row))
                        {
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            // horizontal
            else if (scroll.horizontal)
            {
                if (dir == Direction.Left)
                {
                    // Horizontal item offsets decrease as content x decreases; the first column
                    // moves to the end once it lies more than ReservedCol column pitches to the
                    // left.
                    while (content.anchoredPosition.x + itemList.First.Value.itemTrans.anchoredPosition.x < -ReservedCol * (ItemWidth + ItemSpaceX))
                    {
                        // Move the frist item to last
                        if (MoveFristItemToLast(CountIn_A_Col))
                        {
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else if (dir == Direction.Right)
                {
                    // Poll the last item
                    while (content.anchoredPosition.x + itemList.Last.Value.itemTrans.anchoredPosition.x > ReservedCol * (ItemWidth + ItemSpaceX) + scrollRectTrans.rect.width)
                    {
                        // Move the last item of the list to the frist
                        if (MoveLastItemToFrist(CountIn_A_Col))
                        {
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        private void RefreshItems()
        {
            // Rebinds every active item to the element at its dataIndex; an empty itemList makes
            // this do nothing.
            LinkedListNode<ListViewItem> node = itemList.First;
            while (node != null)
            {
                node.Value.RefreshData();
                node = node.Next;
            }
        }

        /// <summary>
        /// 刷新Item
        /// </summary>
        /// <param name="data"></param>
        private void RefreshItem(object data)
        {
            LinkedListNode<ListViewItem> node = itemList.First;
            while (node != null)
            {
                node.Value.RefreshData(data);
                node = node.Next;
            }
        }

        /// <summary>
        /// 创建Item
        /// </summary>
        private void CreateItems()
        {
            // The pool covers the visible rows plus ReservedRow on each side, times the items per
            // row: 3 * (2 * 2 + 5) = 27. ShowRowCountInVertical or ShowColCountInHorizontal must
            // be set beforehand, since nothing here measures the viewport.
            int createCount = 0;
            if (scroll.vertical)
            {
                createCount = CountIn_A_Row * (ReservedRow * 2 + ShowRowCountInVertical);
            }
            else if (scroll.horizontal)
            {
                createCount = CountIn_A_Col * (ReservedCol * 2 + ShowColCountInHorizontal);
            }

            for (int i = 0; i < createCount; i++)
            {
                GameObject item = null;
                // If onCreateItem is missing or returns null, that slot is skipped, so the pool
                // can be smaller than createCount; the gaps in dataIndex are renumbered by the
                // ResetItems that the Data setter runs next.
                if (null != onCreateItem)
                {
                    item = onCreateItem();
                }
                if (null != item)
                {
                    item.transform.SetParent(content.transform, false);
                    ListViewItem listViewItem = new ListViewItem(this);
                    listViewItem.dataIndex = i;
                    listViewItem.itemTrans = item.GetComponent<RectTransform>();
                    listViewItem.itemTrans.localScale = Vector3.one;
                    itemList.AddLast(listViewItem);
                }
            }
        }

        /// <summary>
        /// 设置Content的大小
        /// </summary>
        /// <param name="dataCount"></param>
        private void SetBouns(int dataCount)
        {
            // Height comes from the number of rows rounded up, with spacing only between rows: 7
            // elements at 3 per row, height 100 and spacing 10 give (7 + 2) / 3 = 3 rows and 3 *
            // 100 + 2 * 10 = 320. Width is one full row; zero data gives zero size.
            if (scroll.vertical)
            {
                if (dataCount != 0)
                {
                    float width = CountIn_A_Row * ItemWidth + (CountIn_A_Row - 1) * ItemSpaceX;
                    int rowCount = (dataCount + CountIn_A_Row - 1) / CountIn_A_Row;
                    float height = rowCount * ItemHeight + (rowCount - 1) * ItemSpaceY;
                    content.sizeDelta = new Vector2(width, height);
                }
                else
                {
                    content.sizeDelta = Vector2.zero;
                }
            }
            else if (scroll.horizontal)
            {
                // Here height is one full column of CountIn_A_Col items, and width grows with the
                // rounded-up column count.
                if (dataCount != 0)
                {
                    float height = CountIn_A_Col * ItemHeight + (CountIn_A_Col - 1) * ItemSpaceY;
                    int colCount = (dataCount + CountIn_A_Col - 1) / CountIn_A_Col;
                    float width = colCount * ItemWidth + (colCount - 1) * ItemSpaceX;
                    content.sizeDelta = new Vector2(width, height);
                }
                else
                {
                    content.sizeDelta = Vector2.zero;
                }
            }
        }

        /// <summary>
        /// 重置滚动信息
        /// </summary>
        private void ResetScrollInfo()
        {
            // 垂直模式
            if (scroll.vertical)
            {
                // A value of 1 is the top of a vertical ScrollRect and 0 is the left end of a
                // horizontal one; the stored copy must match so OnScrollValueChange sees no false
                // delta.
                scroll.verticalNormalizedPosition = 1f;
                verticalNormalizedValue = scroll.verticalNormalizedPosition;
            }
            // 水平模式
            else if (scroll.horizontal)
            {
                scroll.horizontalNormalizedPosition = 0f;
                horizontalNormalizedValue = scroll.horizontalNormalizedPosition;
            }
        }

        /// <summary>
        /// 重置Item排序信息
        /// </summary>
        private void ResetItems()
        {
            // 回收或删除多余的Item
            RecoverOrRemoveUnUsedItems();

            // Items get consecutive indices from 0 and fill each row left to right. With 3 per
            // row, index 5 is column 2, row 1, giving x = 2 * (100 + 10) + startX and y = -(100 +
            // 10); the first row sits at y 0.
            if (scroll.vertical)
            {
                int index = 0;
                float startX = GetVerticalItemStartXPos();
                LinkedListNode<ListViewItem> node = itemList.First;
                while (null != node)
                {
                    ListViewItem item = node.Value;
                    item.dataIndex = index;
                    int c = index % CountIn_A_Row;
                    int r = index / CountIn_A_Row;
                    float posX = c * ItemWidth + (c != 0 ? c * ItemSpaceX : 0) + startX;
                    float posY = -r * ItemHeight - (r != 0 ? r * ItemSpaceY : 0);
                    item.itemTrans.anchoredPosition3D = new Vector3(posX, posY, 0);
                    index++;

                    node = node.Next;
                }
            }
            else if (scroll.horizontal)
            {
                // Horizontal mode fills each column top to bottom: index / CountIn_A_Col is the
                // column and the remainder is the row, with the first column at x 0 and rows
                // stepping down from startY.
                int index = 0;
                float startY = GetHorizontalItemStartYPos();
                LinkedListNode<ListViewItem> node = itemList.First;
                while (null != node)
                {
                    ListViewItem item = node.Value;
                    item.dataIndex = index;
                    int c = index / CountIn_A_Col;
                    int r = index % CountIn_A_Col;
                    float posX = c * ItemWidth + (c != 0 ? c * ItemSpaceX : 0);
                    float posY = -r * ItemHeight - (r != 0 ? r * ItemSpaceY : 0) + startY;
                    item.itemTrans.anchoredPosition3D = new Vector3(posX, posY, 0);
                    index++;

                    node = node.Next;
                }
            }
        }

        /// <summary>
        /// 获取第一个Item的起始X坐标
        /// </summary>
        /// <returns></returns>
        private float GetVerticalItemStartXPos()
        {
            // Half the content width left of centre, plus half an item: a width of 320 and an item
            // width of 100 give -160 + 50 = -110. This reads the sizeDelta that SetBouns set.
            return -content.sizeDelta.x / 2 + ItemWidth / 2;
        }

        /// <summary>
        /// 获取第一个Item的起始Y坐标
        /// </summary>
        /// <returns></returns>
        private float GetHorizontalItemStartYPos()
        {
            // Half the content height above centre, minus half an item: a height of 320 and an
            // item height of 100 give 160 - 50 = 110.
            return content.sizeDelta.y / 2 - ItemHeight / 2;
        }

        /// <summary>
        /// 回收或移除多余的Item
        /// </summary>
        private void RecoverOrRemoveUnUsedItems()
        {
            int dataCount = null == datas ? 0 : datas.Count;
            // Surplus items are taken from the end of itemList, deactivated and appended to the
            // unused pool; no GameObject is destroyed here.
            if (itemList.Count > dataCount)
            {
                int removeCount = itemList.Count - dataCount;
                for (int i = 0; i < removeCount; i++)
                {
                    ListViewItem removeNode = itemList.Last.Value;
                    unUsedItemList.AddLast(removeNode);
                    itemList.RemoveLast();
                    removeNode.itemTrans.gameObject.SetActive(false);
                }
            }
            else if (itemList.Count < dataCount)
            {
                // Any shortfall is filled from the front of the pool for as long as the pool
                // lasts, so when there is more data than pooled items, itemList ends at the pool
                // size.
                int reuseCount = dataCount - itemList.Count;
                for (int i = 0; i < reuseCount; i++)
                {
                    if (unUsedItemList.Count <= 0)
                    {
                        break;
                    }
                    ListViewItem addNode = unUsedItemList.First.Value;
                    itemList.AddLast(addNode);
                    unUsedItemList.RemoveFirst();
                    addNode.itemTrans.gameObject.SetActive(true);
                }
            }
        }

        /// <summary>
        /// 插入到顶部的位置
        /// </summary>
        /// <returns></returns>
        private Vector2 InsertFristPos(ListViewItem frist)
        {
            float posX = 0;
            float posY = 0;
            if (scroll.vertical)
            {
                // A first item in column 0 has its predecessor in the last column of the row
                // above: with 3 per row, x = 2 * (100 + 10) + startX and y = first y + 110.
                // Otherwise the predecessor sits one column pitch to the left on the same row.
                if (frist.dataIndex % CountIn_A_Row == 0)
                {
                    posX = (CountIn_A_Row - 1) * (ItemWidth + ItemSpaceX) + GetVerticalItemStartXPos();
                    posY = frist.itemTrans.anchoredPosition.y + (ItemSpaceY + ItemHeight);
                }
                else
                {
                    posX = frist.itemTrans.anchoredPosition.x - (ItemSpaceX + ItemWidth);
                    posY = frist.itemTrans.anchoredPosition.y;
                }
            }
            else if (scroll.horizontal)
            {
                // Horizontally, a first item in row 0 has its predecessor in the bottom row of the
                // previous column; otherwise it sits one row pitch higher in the same column.
                if (frist.dataIndex % CountIn_A_Col == 0)
                {
                    posX = frist.itemTrans.anchoredPosition.x - (ItemSpaceX + ItemWidth);
                    posY = GetHorizontalItemStartYPos() - (CountIn_A_Col - 1) * (ItemHeight + ItemSpaceY);
                }
                else
                {
                    posX = frist.itemTrans.anchoredPosition.x;
                    posY = frist.itemTrans.anchoredPosition.y + (ItemSpaceY + ItemHeight);
                }
            }
            return new Vector2(posX, posY);
        }

        /// <summary>
        /// 插入到底部的位置
        /// </summary>
        /// <returns></returns>
        private Vector2 InsertLastPos(ListViewItem last)
        {
            float posX = 0;
            float posY = 0;
            if (scroll.vertical)
            {
                // No last item means the first cell (startX, 0). A last item in the final column,
                // such as index 5 with 3 per row, sends the next item to the start of the row
                // below; otherwise it goes one column pitch to the right.
                if (last == null)
                {
                    posX = GetVerticalItemStartXPos();
                    posY = 0;
                }
                else if (last.dataIndex % CountIn_A_Row == CountIn_A_Row - 1)
                {
                    posX = GetVerticalItemStartXPos();
                    posY = last.itemTrans.anchoredPosition.y - (ItemSpaceY + ItemHeight);
                }
                else
                {
                    posX = last.itemTrans.anchoredPosition.x + ItemSpaceX + ItemWidth;
                    posY = last.itemTrans.anchoredPosition.y;
                }
            }
            else if (scroll.horizontal)
            {
                // With no last item, the first cell is (0, startY). After a last item in the
                // bottom row, the next item starts the following column at startY; otherwise it
                // goes one row pitch lower.
                if (last == null)
                {
                    posX = 0;
                    posY = GetHorizontalItemStartYPos();
                }
                else if (last.dataIndex % CountIn_A_Col == CountIn_A_Col - 1)
                {
                    posX = last.itemTrans.anchoredPosition.x + (ItemSpaceX + ItemWidth);
                    posY = GetHorizontalItemStartYPos();
                }
                else
                {
                    posX = last.itemTrans.anchoredPosition.x;
                    posY = last.itemTrans.anchoredPosition.y - (ItemSpaceY + ItemHeight);
                }
            }
            return new Vector2(posX, posY);
        }

        /// <summary>
        /// 从顶部移动N个对象到底部
        /// </summary>
        /// <param name="count"></param>
        private bool MoveFristItemToLast(int count)
        {
            // Moves up to count items from the front of itemList to the back with the next data
            // index. It returns false once the last item holds the final element (index 19 of 20);
            // items already moved in this call stay moved.
            for (int i = 0; i < count; i++)
            {
                ListViewItem frist = itemList.First.Value;
                ListViewItem last = itemList.Last.Value;
                if (last.dataIndex + 1 >= Data.Count)
                {
                    return false;
                }
                frist.itemTrans.anchoredPosition = InsertLastPos(last);
                frist.dataIndex = last.dataIndex + 1;
                itemList.RemoveFirst();
                itemList.AddLast(frist);
                frist.RefreshData();
            }
            return true;
        }

        /// <summary>
        /// 从底部移动N个对象到顶部
        /// </summary>
        /// <param name="count"></param>
        private bool MoveLastItemToFrist(int count)
        {
            // Moves up to count items from the back of itemList to the front with the previous
            // data index; it returns false once the first item holds index 0.
            for (int i = 0; i < count; i++)
            {
                ListViewItem frist = itemList.First.Value;
                ListViewItem last = itemList.Last.Value;
                if (frist.dataIndex <= 0)
                {
                    return false;
                }
                last.itemTrans.anchoredPosition = InsertFristPos(frist);
                last.dataIndex = frist.dataIndex - 1;
                itemList.RemoveLast();
                itemList.AddFirst(last);
                last.RefreshData();
            }
            return true;
        }

        /// <summary>
        /// Item事件结构
        /// </summary>
        public class ListViewItem
        {
            public ListViewItem(ListViewEx parent)
            {
                this.parent = parent;
            }

            /// <summary>
            /// 数据索引
            /// </summary>
            public int dataIndex;

            /// <summary>
            /// Item的根Transform
            /// </summary>
            public RectTransform itemTrans;

            /// <summary>
            /// GridView
            /// </summary>
            private ListViewEx parent;

            /// <summary>
            /// 判断数据是否相等
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            public bool IsEqualData(object data)
            {
                // An index outside Data, for example after the data shrank, counts as no match;
                // otherwise the element is compared by reference, since both operands are typed
                // object.
                if (dataIndex < 0 || dataIndex >= parent.Data.Count)
                {
                    return false;
                }
                return parent.Data[dataIndex] == data;
            }

            /// <summary>
            /// 刷新数据
            /// </summary>
            public void RefreshData()
            {
                // Skips an item whose index no longer falls inside Data; otherwise it passes the
                // element to onRefreshItem and renames the GameObject through onGetItemName, each
                // only when that callback is set.
                if (dataIndex < 0 || dataIndex >= parent.Data.Count)
                {
                    return;
                }

                object data = parent.Data[dataIndex];
                if (null != parent.onRefreshItem)
                {
                    parent.onRefreshItem(itemTrans.gameObject, data);
                }
                if (null != parent.onGetItemName)
                {
                    itemTrans.gameObject.name = parent.onGetItemName(data);
                }
            }

            /// <summary>
            /// 根据Item数据刷新
            /// </summary>
            public void RefreshData(object data)
            {
                if (dataIndex < 0 || dataIndex >= parent.Data.Count)
                {
                    return;
                }

                object srcData = parent.Data[dataIndex];
                // Stops unless the bound element is the very same object as data, so only the
                // items showing it are updated.
                if (srcData != data)
                {
                    return;
                }

                if (null != parent.onRefreshItem)
                {
                    parent.onRefreshItem(itemTrans.gameObject, srcData);
                }
                if (null != parent.onGetItemName)
                {
                    itemTrans.gameObject.name = parent.onGetItemName(data);
                }
            }
        }
    }
}
