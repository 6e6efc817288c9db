using System;
using System.Collections;
using Ixvera.Common;
using Swift;
using Swift.Lib;
using UnityEngine;
using COD = Mer.COD;

namespace MileTro
{
    /// <summary>
    /// Keeps the world map of the main stage: loads it (the "Map" view, with MapBhr on its root),
    /// fills its flags with the player's stages of the current difficulty and brings it up to
    /// date after a combat. onMapRefresh tells the main dialog that the map was refreshed.
    /// </summary>
    public class MapMgr
    {
        /// <summary>The resource of the map view.</summary>
        public const string MapKey = "Map";

        private static MapMgr instance = new MapMgr();

        public static MapMgr Instance
        {
            get { return instance; }
            set { instance = value; }
        }

        private MapBhr map;
        private LoadRequest request;

        public MapMgr()
        {
            ShowMonster = false;
        }

        public MapBhr Map
        {
            get { return map; }
        }

        /// <summary>
        /// The flags show their stages' monsters.
        /// </summary>
        public bool ShowMonster { get; set; }

        public Action onMapRefresh;

        public void Dispose()
        {
            DestroyMap();
            onMapRefresh = null;
        }

        public void DestroyMap()
        {
            if (null != map)
            {
                map.Clean();
                UnityEngine.Object.Destroy(map.gameObject);
                map = null;
            }
            if (null != request)
            {
                request.Dispose();
                request = null;
            }
        }

        /// <summary>
        /// Loads the map under trans (the main stage) and shows the player's stages on it.
        /// Without its resource the map is a bare object that still holds the chapters.
        /// </summary>
        public IEnumerator LoadMap(Transform trans)
        {
            DestroyMap();
            GameObject go = null;
            if (null != ResourceMgr.Instance.GetResInfo(MapKey))
            {
                ResourceMgr.Instance.CreateRequestSyn(MapKey, (req) =>
                {
                    request = req;
                }, (req) =>
                {
                    var prefab = request.Load();
                    if (null != prefab)
                    {
                        go = UnityEngine.Object.Instantiate(prefab) as GameObject;
                    }
                }, null);
            }
            if (null == go)
            {
                LogManager.Instance.Error("can not load map view " + MapKey);
                go = new GameObject(MapKey);
            }
            go.transform.SetParent(trans);
            GameObjectUtil.Normalize(go.transform);
            map = go.GetComponent<MapBhr>();
            if (null == map)
            {
                map = go.AddComponent<MapBhr>();
            }
            yield return null;
            RefreshMapData();
        }

        /// <summary>
        /// Shows the stages of the current difficulty (after a change of it) and looks at the
        /// newest one.
        /// </summary>
        public void RefreshMapData()
        {
            var player = PlayerMgr.Instance.Player;
            if (null == map || null == player)
            {
                return;
            }
            int difficulty = PlayerMgr.Instance.CurrentStageDiffculty;
            map.LoadChapters(difficulty);
            int current = GlobalConst.GetStageNumber(CommonLayerExtra.GetCurrentStageIndex(player, difficulty));
            var next = map.GetFlagScript(current + 1);
            map.ShowFlagGuideAnim(next, null != next);
            map.MoveCameraToStage(null != next ? current + 1 : current, true);
            if (null != onMapRefresh)
            {
                onMapRefresh();
            }
        }

        public void RefreshFlagEnemyView(bool rigthNow)
        {
            ShowMonster = rigthNow;
            if (null != map)
            {
                map.ShowFlagEnemyView(rigthNow);
            }
        }

        /// <summary>
        /// Back from a campaign combat ({"combat": its result}): the won stage's flag shows its
        /// stars, a passed chapter leads to the next one and its information.
        /// </summary>
        public void RefreshStageByCombatData(Dbase combatData)
        {
            if (null == map || null == combatData)
            {
                return;
            }
            int type = combatData.QueryInt("type");
            if ((type != 0 && type != (int)COD.CombatType.Campaign) || !combatData.QueryBoolean("win"))
            {
                return;
            }
            var info = ConfigMgr.Instance.GetStage(combatData.QueryInt("stage"));
            if (null == info)
            {
                return;
            }
            map.ShowStarResult(info.StageNumber, () =>
            {
                if (!combatData.QueryBoolean("isPassLatest"))
                {
                    return;
                }
                map.TryMoveToNewChapter(info, () =>
                {
                    map.TryShowNewChapterInfo(info.Difficulty, null);
                });
            });
        }

        public void FocusToNormal()
        {
            if (null != map && null != map.moveBhr)
            {
                map.moveBhr.FocusToNormal();
            }
        }

        public void FocusToNormalImm()
        {
            if (null != map && null != map.moveBhr)
            {
                map.moveBhr.FocusToNormalImm();
            }
        }

        public void LerpToStage(Vector3 target, Action call)
        {
            if (null != map && null != map.moveBhr)
            {
                map.moveBhr.LerpToStage(target, call);
            }
            else if (null != call)
            {
                call();
            }
        }

        public FlagScript GetFlagScript(int id)
        {
            return null != map ? map.GetFlagScript(id) : null;
        }
    }
}
