using System.Collections.Generic;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// One chapter of the world map: the chapter's view (resource Key) set at its place on the
    /// map, with the flags of its stages. The layer orders the chapter's backgrounds against its
    /// neighbours: the chapter played now on top.
    /// </summary>
    public class MapChapterBhr
    {
        public const int TopLayer = 1;
        public const int MiddleLayer = 0;
        public const int BottomLayer = -1;

        private const int LayerOrderStep = 100;

        private LoadRequest request;
        private GameObject go;
        private int chapterId;
        private Dictionary<int, FlagScript> flags = new Dictionary<int, FlagScript>();
        private int[] backOrders;

        public MapChapterBhr()
        {
        }

        public string Key { get; set; }

        public GameObject Go
        {
            get { return go; }
        }

        public SpriteRenderer[] backs { get; set; }

        /// <summary>
        /// Loads the chapter's view placed at chapterPos (in the space of the parent the map puts
        /// it under); display shows it at once.
        /// </summary>
        public void Setup(int chapterId, Vector3 chapterPos, bool display)
        {
            Clean();
            this.chapterId = chapterId;
            if (!string.IsNullOrEmpty(Key) && null != ResourceMgr.Instance.GetResInfo(Key))
            {
                ResourceMgr.Instance.CreateRequestSyn(Key, (req) =>
                {
                    request = req;
                }, (req) =>
                {
                    var prefab = request.Load();
                    if (null != prefab)
                    {
                        go = Object.Instantiate(prefab) as GameObject;
                    }
                }, null);
            }
            if (null == go)
            {
                go = new GameObject("Chapter_" + chapterId);
            }
            go.name = "Chapter_" + chapterId;
            go.transform.localPosition = chapterPos;

            var all = go.GetComponentsInChildren<FlagScript>(true);
            for (int i = 0; i < all.Length; i++)
            {
                flags[all[i].index] = all[i];
            }
            if (null == backs)
            {
                backs = go.GetComponentsInChildren<SpriteRenderer>(true);
            }
            backOrders = new int[backs.Length];
            for (int i = 0; i < backs.Length; i++)
            {
                backOrders[i] = backs[i].sortingOrder;
            }
            go.SetActive(display);
        }

        /// <summary>
        /// The flag of the stage numbered stageid, or null when the chapter has none for it.
        /// </summary>
        public FlagScript GetFlag(int stageid)
        {
            int index = (stageid - 1) % MapBhr.STAGE_PER_CHAPTER + 1;
            FlagScript flag;
            flags.TryGetValue(index, out flag);
            return flag;
        }

        internal IEnumerable<FlagScript> Flags
        {
            get { return flags.Values; }
        }

        public void ShowMonster(bool show)
        {
            foreach (var flag in flags.Values)
            {
                flag.ShowMonster(show);
            }
        }

        public void SetLayer(int layer)
        {
            if (null == backs)
            {
                return;
            }
            for (int i = 0; i < backs.Length; i++)
            {
                if (null != backs[i])
                {
                    backs[i].sortingOrder = backOrders[i] + layer * LayerOrderStep;
                }
            }
        }

        public void Clean()
        {
            flags.Clear();
            if (null != go)
            {
                Object.Destroy(go);
                go = null;
            }
            if (null != request)
            {
                request.Dispose();
                request = null;
            }
            backs = null;
        }
    }
}
