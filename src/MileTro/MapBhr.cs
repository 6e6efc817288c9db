using System;
using System.Collections.Generic;
using HedgehogTeam.EasyTouch;
using Ixvera.Common;
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// The world map (the root of its view): the chapters laid one above the other from
    /// CHAPTER_START_OFFSET, CHAPTER_HEIGHT apart, each with the flags of STAGE_PER_CHAPTER
    /// stages, the camera that looks at them, the guide over the newest flag and the clouds over
    /// the chapters not reached yet. The flags show the stages of one difficulty (battle type).
    /// </summary>
    public class MapBhr : MonoBehaviour
    {
        public const float CHAPTER_HEIGHT = 55f;
        public const float CHAPTER_START_OFFSET = -8.85f;
        public const int STAGE_PER_CHAPTER = 18;

        private const float GuideAnimTime = 0.25f;
        private const float StarResultTime = 0.5f;

        public MoveCamera moveBhr;
        public AnimationCurve curve;
        public Transform mapObjectPanelTrans;
        public GameObject flagGuide;
        public GameObject guideAnim;
        public GameObject bossGuideAnim;
        public SpriteAtlas flagAtlas;
        public GameObject[] clouds;
        public Canvas MapUICanvas;

        private Dictionary<int, MapChapterBhr> chapters = new Dictionary<int, MapChapterBhr>();
        private int battleType = (int)Difficulty.Normal;
        private int shownChapter = 0;

        public MapBhr()
        {
        }

        public static Vector3 GetChapterPos(int chapter)
        {
            return new Vector3(0f, CHAPTER_START_OFFSET + (chapter - 1) * CHAPTER_HEIGHT, 0f);
        }

        public static Vector3 GetChapterTopPos(int chapter)
        {
            return GetChapterPos(chapter) + new Vector3(0f, CHAPTER_HEIGHT, 0f);
        }

        /// <summary>
        /// The chapter index of a stage number.
        /// </summary>
        static int GetChapterOf(int stageNumber)
        {
            return (stageNumber - 1) / STAGE_PER_CHAPTER + 1;
        }

        /// <summary>
        /// The flag of the stage numbered flagPos, or null while its chapter is not loaded.
        /// </summary>
        public FlagScript GetFlagScript(int flagPos)
        {
            MapChapterBhr chapter;
            if (flagPos <= 0 || !chapters.TryGetValue(GetChapterOf(flagPos), out chapter))
            {
                return null;
            }
            return chapter.GetFlag(flagPos);
        }

        /// <summary>
        /// Loads the chapter index (or refreshes it when loaded) with its flags showing the stages
        /// of battleType.
        /// </summary>
        public void LoadChapter(int index, int battleType)
        {
            this.battleType = battleType;
            MapChapterBhr chapter;
            if (!chapters.TryGetValue(index, out chapter))
            {
                chapter = new MapChapterBhr();
                var info = ConfigMgr.Instance.GetChapterInfo(index);
                chapter.Key = null != info ? info.mapKey : null;
                chapter.Setup(index, GetChapterPos(index), true);
                chapter.Go.transform.SetParent(null != mapObjectPanelTrans ? mapObjectPanelTrans : transform, false);
                chapters.Add(index, chapter);
            }
            var player = PlayerMgr.Instance.Player;
            int latest = GetLatestStage();
            foreach (var flag in chapter.Flags)
            {
                int number = (index - 1) * STAGE_PER_CHAPTER + flag.index;
                var data = null != player ? CommonLayerExtra.GetStageData(player, number, battleType) : null;
                flag.SetStage(number);
                flag.SetData(data, latest);
                flag.ShowMonster(MapMgr.Instance.ShowMonster);
            }
        }

        /// <summary>
        /// Loads the chapters up to the player's current one and drops those past it (after a
        /// change of difficulty).
        /// </summary>
        internal void LoadChapters(int battleType)
        {
            var player = PlayerMgr.Instance.Player;
            int current = null != player ? CommonLayerExtra.GetCurChapter(player) : 1;
            var keys = new List<int>(chapters.Keys);
            for (int i = 0; i < keys.Count; i++)
            {
                if (keys[i] > current)
                {
                    chapters[keys[i]].Clean();
                    chapters.Remove(keys[i]);
                }
            }
            for (int i = 1; i <= current; i++)
            {
                LoadChapter(i, battleType);
            }
            shownChapter = current;
            SetMapTopPos(current);
            ResetChapterStatus();
        }

        public void SetMapTopPos(int pos)
        {
            if (null != moveBhr)
            {
                moveBhr.SetMapTopPos(GetChapterTopPos(pos));
            }
        }

        /// <summary>
        /// Looks at the stage's flag: at once as the map loads, else over the camera's focus time,
        /// after which the touch (stopped while the camera moves) works again.
        /// </summary>
        public void MoveCameraToStage(int stage, bool isLoadMap)
        {
            var flag = GetFlagScript(stage);
            Vector3 pos = null != flag ? flag.transform.position : GetChapterPos(GetChapterOf(Math.Max(stage, 1)));
            if (null == moveBhr)
            {
                EasyTouch.SetEnabled(true);
                return;
            }
            if (isLoadMap)
            {
                moveBhr.ForcePos(new Vector3(pos.x, pos.y, moveBhr.moveCamera.transform.position.z));
                return;
            }
            moveBhr.LerpToStage(pos, () => { EasyTouch.SetEnabled(true); });
        }

        public void SetFlagData(StageData data)
        {
            if (null == data || null == data.Info)
            {
                return;
            }
            var flag = GetFlagScript(data.Info.StageNumber);
            if (null != flag)
            {
                flag.SetData(data, GetLatestStage());
            }
        }

        /// <summary>
        /// The number of the newest stage the player passed in the shown difficulty.
        /// </summary>
        int GetLatestStage()
        {
            var player = PlayerMgr.Instance.Player;
            if (null == player)
            {
                return 0;
            }
            return GlobalConst.GetStageNumber(CommonLayerExtra.GetCurrentStageIndex(player, battleType));
        }

        public void ShowFlagEnemyView(bool isShow)
        {
            foreach (var chapter in chapters.Values)
            {
                chapter.ShowMonster(isShow);
            }
        }

        public void ShowStarResult(int stage)
        {
            ShowStarResult(stage, null);
        }

        /// <summary>
        /// The stars won on the stage's flag light up, then callback runs.
        /// </summary>
        public void ShowStarResult(int stage, Action callback)
        {
            var flag = GetFlagScript(stage);
            if (null == flag)
            {
                if (null != callback)
                {
                    callback();
                }
                return;
            }
            flag.SetStars(0);
            int stars = null != flag.Data ? flag.Data.BestStar : 0;
            sTweenUtil.CallBackLater(flag.gameObject, StarResultTime, () =>
            {
                flag.SetStars(stars);
                if (null != callback)
                {
                    callback();
                }
            });
        }

        public void PassFlag(Dbase bord, int flagPos)
        {
            PassFlag(bord, flagPos, null);
        }

        /// <summary>
        /// The stage at flagPos was passed with the combat result bord: its flag shows the stars
        /// of the score and the guide moves on to the next flag.
        /// </summary>
        public void PassFlag(Dbase bord, int flagPos, Action callback)
        {
            var flag = GetFlagScript(flagPos);
            if (null != flag && null != bord)
            {
                flag.SetStars(CombatUtil.CalcStar(bord.QueryInt("stage"), bord.QueryInt("score")));
            }
            var next = GetFlagScript(flagPos + 1);
            if (null == next)
            {
                if (null != callback)
                {
                    callback();
                }
                return;
            }
            next.SetData(null, flagPos);
            DisappearFlagGuideAnim(next, callback);
        }

        /// <summary>
        /// After the last stage of a chapter, the next chapter is loaded and the camera goes up to
        /// it; callback runs in any case.
        /// </summary>
        public void TryMoveToNewChapter(StageInfo curInfo, Action callback)
        {
            if (null == curInfo || !CommonLayerExtra.IsPassNewChapter(curInfo.id))
            {
                if (null != callback)
                {
                    callback();
                }
                return;
            }
            int next = curInfo.Chapter + 1;
            LoadChapter(next, battleType);
            SetMapTopPos(next);
            ResetChapterStatus();
            EnterChapter(next);
            if (null != callback)
            {
                callback();
            }
        }

        public void TryShowNewChapterInfo(int battleType, Action callback)
        {
            TryShowNewChapterInfo(battleType, callback, callback);
        }

        /// <summary>
        /// When the player reached a chapter not shown yet, its information (and the cards it
        /// unlocks) is shown and callback runs as it closes; otherwise callback2 runs.
        /// </summary>
        public void TryShowNewChapterInfo(int battleType, Action callback, Action callback2)
        {
            var player = PlayerMgr.Instance.Player;
            int current = null != player ? CommonLayerExtra.GetCurChapter(player) : 1;
            if (battleType != (int)Difficulty.Normal || current <= shownChapter)
            {
                if (null != callback2)
                {
                    callback2();
                }
                return;
            }
            shownChapter = current;
            var go = DlgMgr.Instance.OpenDlg("ChapterInfoDlg", DlgGroup.Top);
            var dlg = null != go ? go.GetComponent<ChapterInfoDlg>() : null;
            if (null == dlg)
            {
                if (null != callback)
                {
                    callback();
                }
                return;
            }
            dlg.SetData(current, GetUnlockCards(current), callback);
        }

        static List<CardInfo> GetUnlockCards(int chapter)
        {
            var list = new List<CardInfo>();
            foreach (var card in ConfigMgr.Instance.GetCards().Values)
            {
                var stage = ConfigMgr.Instance.GetStage(card.unlockStage);
                if (null != stage && stage.Chapter == chapter && stage.Difficulty == (int)Difficulty.Normal)
                {
                    list.Add(card);
                }
            }
            return list;
        }

        public void AppearFlagGuideAnim(FlagScript flag)
        {
            AppearFlagGuideAnim(flag, null);
        }

        /// <summary>
        /// The guide grows over flag (the boss guide over a chapter's last flag).
        /// </summary>
        public void AppearFlagGuideAnim(FlagScript flag, Action callback)
        {
            ShowFlagGuideAnim(flag, true);
            if (null == flagGuide)
            {
                if (null != callback)
                {
                    callback();
                }
                return;
            }
            flagGuide.transform.localScale = Vector3.zero;
            sTweenUtil.ScaleTo(flagGuide, Vector3.one, iTween.EaseType.easeOutQuad, GuideAnimTime, null, callback);
        }

        public void DisappearFlagGuideAnim(FlagScript flag)
        {
            DisappearFlagGuideAnim(flag, null);
        }

        /// <summary>
        /// The guide shrinks away where it stands and grows again over flag, the newest one.
        /// </summary>
        public void DisappearFlagGuideAnim(FlagScript flag, Action callback)
        {
            if (null == flagGuide || !flagGuide.activeSelf)
            {
                AppearFlagGuideAnim(flag, callback);
                return;
            }
            sTweenUtil.ScaleTo(flagGuide, Vector3.zero, iTween.EaseType.easeInQuad, GuideAnimTime, null, () =>
            {
                AppearFlagGuideAnim(flag, callback);
            });
        }

        /// <summary>
        /// Shows the guide over flag at once, or hides it.
        /// </summary>
        public void ShowFlagGuideAnim(FlagScript flag, bool flg)
        {
            if (null == flagGuide)
            {
                return;
            }
            bool show = flg && null != flag;
            flagGuide.SetActive(show);
            if (!show)
            {
                return;
            }
            flagGuide.transform.position = flag.transform.position;
            flagGuide.transform.localScale = Vector3.one;
            bool boss = flag.index == STAGE_PER_CHAPTER;
            if (null != guideAnim)
            {
                guideAnim.SetActive(!boss);
            }
            if (null != bossGuideAnim)
            {
                bossGuideAnim.SetActive(boss);
            }
        }

        /// <summary>
        /// The camera goes to the chapter's start.
        /// </summary>
        public void EnterChapter(int chapter)
        {
            if (null != moveBhr)
            {
                moveBhr.LerpToStage(GetChapterPos(chapter) + new Vector3(0f, CHAPTER_HEIGHT * 0.5f, 0f));
            }
        }

        /// <summary>
        /// The player's chapter on top of the others, the passed ones under it and the clouds
        /// over the chapters not reached.
        /// </summary>
        public void ResetChapterStatus()
        {
            var player = PlayerMgr.Instance.Player;
            int current = null != player ? CommonLayerExtra.GetCurChapter(player) : 1;
            foreach (var pair in chapters)
            {
                int layer = pair.Key == current ? MapChapterBhr.TopLayer
                    : (pair.Key < current ? MapChapterBhr.MiddleLayer : MapChapterBhr.BottomLayer);
                pair.Value.SetLayer(layer);
            }
            if (null != clouds)
            {
                for (int i = 0; i < clouds.Length; i++)
                {
                    if (null != clouds[i])
                    {
                        clouds[i].SetActive(i + 1 > current);
                    }
                }
            }
        }

        /// <summary>
        /// Drops the loaded chapters.
        /// </summary>
        internal void Clean()
        {
            foreach (var chapter in chapters.Values)
            {
                chapter.Clean();
            }
            chapters.Clear();
        }

        void OnDestroy()
        {
            Clean();
        }
    }
}
