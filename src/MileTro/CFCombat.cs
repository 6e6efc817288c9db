using System;
using System.Collections;
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using Ixvera.Gs.Monster_Effect;
using Swift;
using Swift.Lib;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    /// <summary>
    /// The combat on screen: it holds the running Ixvera.Gs.Combat (Cob), drives it every frame,
    /// turns the player's swipes and card casts into its operations and shows what it reports
    /// through the views of the combat object (map, monster, canvases, players of the skill and
    /// monster shows). It sits on the root of the combat view that CombatMgr loads once; each
    /// combat goes Clean, Prepare, SetData, and ends by handing its result to CombatMgr.
    /// A missing view part is left out of the show, so a combat also runs without its art.
    /// </summary>
    public class CFCombat : MonoBehaviour
    {
        public CMap map;
        public CMonster monster;
        public CBackground background;
        public CNextBlock nextBlock;
        public CCardsCanvas cardsCanvas;
        public CCombineCanvas combineCanvas;
        public CDamageLabelCanvas damageCanvas;
        public CStaticCanvas staticCanvas;
        public Transform elementLabelCanvas;
        public Button setBtn;
        public Button storeBtn;
        public Text storePiece;
        public Text storeCd;

        private CardEffectPlayer cardEffectPlayer;
        private bool inited = false;
        private bool ending = false;

        public Combat Cob { get; set; }

        public CMap Map
        {
            get { return map; }
            set { map = value; }
        }

        public CMonster Monster
        {
            get { return monster; }
            set { monster = value; }
        }

        /// <summary>
        /// The combat's object pool, kept by CombatMgr.
        /// </summary>
        public ObjectPool Pool
        {
            get { return CombatMgr.Instance.Pool; }
        }

        public CardAttackPlayer CardAP { get; set; }

        public BombAttackPlayer BombAP { get; set; }

        /// <summary>
        /// Plays the monster's skills and the actions the combat casts; the map plays what is
        /// queued once a swipe's pieces have landed.
        /// </summary>
        public MonsterEffectPlayer EffectPlayer { get; set; }

        public TargetSelector Selector { get; set; }

        /// <summary>
        /// Shows each cell's piece key and terrain (a debug switch of the GM panel).
        /// </summary>
        public bool ShowBlockDebugInfo { get; set; }

        #region life cycle

        /// <summary>
        /// Once, after the combat view is loaded: the view parts learn their combat.
        /// </summary>
        public void Init()
        {
            if (inited)
            {
                return;
            }
            inited = true;
            if (null != map)
            {
                map.Init(this);
                map.onBlockClickEvt = OnBlockClick;
            }
            if (null != monster)
            {
                monster.Init(this);
            }
            if (null != background)
            {
                background.Init(this);
            }
            if (null != nextBlock)
            {
                nextBlock.Init(this);
            }
            if (null != cardsCanvas)
            {
                cardsCanvas.Init(this);
            }
            if (null != combineCanvas)
            {
                combineCanvas.Init(this);
            }
            if (null != damageCanvas)
            {
                damageCanvas.Init(this);
                if (null != damageCanvas.lifeBar)
                {
                    damageCanvas.lifeBar.Init(this);
                }
                if (null != damageCanvas.damageBar)
                {
                    damageCanvas.damageBar.Init(this);
                }
                if (null != monster)
                {
                    monster.BindLifeBar(damageCanvas.lifeBar);
                    monster.BindDamageBar(damageCanvas.damageBar);
                }
            }
            if (null != staticCanvas)
            {
                staticCanvas.Init(this);
            }
            if (null != setBtn)
            {
                setBtn.onClick.AddListener(OnSetBtn);
            }
            if (null != storeBtn)
            {
                storeBtn.onClick.AddListener(OnStoreBtn);
            }
        }

        /// <summary>
        /// Drops the combat and everything shown of it; the view stays for the next one.
        /// </summary>
        public void Clean()
        {
            ending = false;
            if (null != Cob)
            {
                Cob.Dispose();
                Cob = null;
            }
            if (null != Selector)
            {
                Selector.Dispose();
                Selector = null;
            }
            if (null != EffectPlayer)
            {
                EffectPlayer.Dispose();
                EffectPlayer = null;
            }
            if (null != cardEffectPlayer)
            {
                cardEffectPlayer.Dispose();
                cardEffectPlayer = null;
            }
            if (null != CardAP)
            {
                CardAP.Dispose();
                CardAP = null;
            }
            if (null != BombAP)
            {
                BombAP.Dispose();
                BombAP = null;
            }
            StopAllCoroutines();
            if (null != map)
            {
                map.Clean();
            }
            if (null != monster)
            {
                monster.Destroy();
            }
            if (null != background)
            {
                background.Destroy();
            }
            if (null != nextBlock)
            {
                nextBlock.Clean();
            }
            if (null != cardsCanvas)
            {
                cardsCanvas.Clean();
            }
            if (null != combineCanvas)
            {
                combineCanvas.Clean();
            }
            if (null != damageCanvas)
            {
                damageCanvas.Clean();
            }
            if (null != staticCanvas)
            {
                staticCanvas.Clean();
            }
        }

        /// <summary>
        /// Fresh players of the shows and a fresh target selector for the next combat.
        /// </summary>
        public void Prepare()
        {
            ending = false;
            CardAP = new CardAttackPlayer(this);
            BombAP = new BombAttackPlayer(this);
            EffectPlayer = new MonsterEffectPlayer(this);
            cardEffectPlayer = new CardEffectPlayer(this);
            Selector = new TargetSelector(this);
        }

        /// <summary>
        /// Builds the combat of args and starts it: "server" holds the combat the server started
        /// (CombatMgr's start replies, or the server part of a record), "client" the client's
        /// record when the combat is a replay, "local" the operations saved of an interrupted
        /// combat. onComplete runs once the combat runs with its monster and background loaded.
        /// </summary>
        public void SetData(Dbase args, Action onComplete)
        {
            Dbase server = args.QueryDbase("server");
            Dbase client = args.QueryDbase("client");
            Cob = CreateCombat(BuildInput(server, client));
            RegisterCombatEvent();
            Cob.Init(args.QueryDbase("local"));
            StartCoroutine(LoadAndStart(onComplete));
        }

        IEnumerator LoadAndStart(Action onComplete)
        {
            if (null != monster)
            {
                yield return StartCoroutine(monster.LoadRes(Cob.StageInfo.Icon));
                monster.Appear();
            }
            if (null != background)
            {
                yield return StartCoroutine(background.LoadRes());
            }

            if (null != map)
            {
                map.SetData();
            }
            if (null != cardsCanvas)
            {
                cardsCanvas.SetData();
            }
            if (null != combineCanvas)
            {
                combineCanvas.SetData();
            }
            if (null != damageCanvas)
            {
                damageCanvas.SetData();
                if (null != damageCanvas.lifeBar)
                {
                    damageCanvas.lifeBar.SetData(Cob.Enemy);
                }
            }
            if (null != staticCanvas)
            {
                staticCanvas.SetData();
            }

            RefreshStore();
            if (Cob.IsInReplay)
            {
                OpenReplayDlg();
            }

            Cob.Start(GetCurTime);
            if (null != onComplete)
            {
                onComplete();
            }
        }

        static long GetCurTime()
        {
            return (long)(Time.time * 1000);
        }

        void Update()
        {
            if (null == Cob)
            {
                return;
            }
            Cob.Driver();
            if (null != EffectPlayer)
            {
                EffectPlayer.Update();
            }
            if (null != cardEffectPlayer)
            {
                cardEffectPlayer.Update();
            }
            if (null != map && Cob.IsRunning && !Cob.IsInReplay)
            {
                map.OnKeyBoardOperate();
            }
        }

        void OnApplicationPause(bool pause)
        {
            if (pause)
            {
                CLocalDataUtil.SaveToLocal(this);
            }
        }

        #endregion

        #region combat

        /// <summary>
        /// The input of a combat from the server's start reply (or record): the stage, its seed,
        /// the cards and the state the server keeps for the mode; with the client's record it is
        /// a replay of that record.
        /// </summary>
        static CombatInput BuildInput(Dbase server, Dbase client)
        {
            var input = new CombatInput();
            input.StageId = server.QueryInt("stage");
            input.SubStage = server.QueryInt("subStage");
            input.Type = server.QueryInt("type");
            input.Version = server.QueryString("cVersion", GlobalConst.Combat_Ver);
            input.StageVersion = server.QueryInt("sVersion");
            input.RandomSeed = server.QueryInt("seed");
            input.CombatGuid = server.QueryInt("cGuid");
            input.CampginProgress = server.QueryInt("progress");
            input.CardsInfo = server.QueryDbase("cardsInfo");
            input.StoredDb = server.QueryDbase("storedDb");
            input.OpponentData = server.QueryDbase("opponent");
            input.serverArgs = server;
            input.clientArgs = client;
            input.IsInReplay = null != client;
            return input;
        }

        /// <summary>
        /// The combat of the input's mode.
        /// </summary>
        static Combat CreateCombat(CombatInput input)
        {
            switch (input.Type)
            {
                case (int)Mer.COD.CombatType.Challenge:
                    return new ChallengeCombat(input);
                case (int)Mer.COD.CombatType.Survive:
                    return new SurviveCombat(input);
                case (int)Mer.COD.CombatType.StageGuess:
                    return new GuessCombat(input);
                case (int)Mer.COD.CombatType.Pvp:
                    return new PvpCombat(input);
                case (int)Mer.COD.CombatType.Select:
                    return new SelectCardCombat(input);
                default:
                    return new CampaginCombat(input);
            }
        }

        /// <summary>
        /// The player may swipe: the combat runs, nothing holds it and no target is being chosen.
        /// </summary>
        public bool CanMove()
        {
            return null != Cob && Cob.IsRunning && !Cob.IsSuspend && !Cob.IsInReplay && !ending
                && (null == Selector || !Selector.IsSelecting);
        }

        /// <summary>
        /// The player may use a card.
        /// </summary>
        public bool IsCombatEnable()
        {
            return null != Cob && Cob.IsRunning && !Cob.IsSuspend && !Cob.IsInReplay && !ending;
        }

        /// <summary>
        /// A swipe (DirDefine): the combat takes it as the player's next operation.
        /// </summary>
        public void Move(int dir)
        {
            if (!CanMove())
            {
                return;
            }
            Cob.AddOperate(new UserOperate((int)UserOperate.Type.Select, new int[] { dir }));
        }

        /// <summary>
        /// Casts card's skill with args (the answer to its question, the chosen cells).
        /// </summary>
        public void PlaySkill(CCard card, List<int> args)
        {
            if (!IsCombatEnable() || null == card || null == card.Data)
            {
                return;
            }
            var paras = new int[(null != args ? args.Count : 0) + 1];
            paras[0] = card.Data.Id;
            for (int i = 1; i < paras.Length; i++)
            {
                paras[i] = args[i - 1];
            }
            Cob.AddOperate(new UserOperate((int)UserOperate.Type.UseCard, paras));
        }

        /// <summary>
        /// The lost combat goes on with more rounds or time (the lost dialog's buy).
        /// </summary>
        public bool BuyLimit()
        {
            if (null == Cob || !Cob.BuyLimit())
            {
                return false;
            }
            ending = false;
            return true;
        }

        public void Suspend(bool suspend)
        {
            if (null != Cob)
            {
                Cob.Suspend(suspend);
            }
        }

        /// <summary>
        /// What an interrupted combat is rebuilt from (saved on the device).
        /// </summary>
        public Dbase ExportOperate()
        {
            return null != Cob ? Cob.ExportOperate() : null;
        }

        #endregion

        #region shows called by the views

        public void ChangeCardEnergy(int cardId, int energy, bool bySkill)
        {
            if (null != cardsCanvas)
            {
                cardsCanvas.ChangeCardEnergy(cardId, energy, bySkill);
            }
        }

        public void PlayDamageLabel(DamageData damage, PropertyType property)
        {
            if (null != damageCanvas)
            {
                damageCanvas.PlayDamageLabel(damage, property);
            }
        }

        /// <summary>
        /// Shakes the background; a big hit also blurs it.
        /// </summary>
        public void ShakeMap(bool big)
        {
            if (null == background)
            {
                return;
            }
            background.Shake();
            if (big)
            {
                background.Blur();
            }
        }

        /// <summary>
        /// The attack a hero made of data's piece would strike with, before its combo and luck.
        /// </summary>
        public string GetBlockLabel(BlockData data)
        {
            if (null == Cob || null == data || data.IsEmpty)
            {
                return string.Empty;
            }
            double attack = GlobalConst.BasicAttack + Cob.Prop.ExtraAttack;
            if (data.IsHero)
            {
                attack *= LevelAmp(GlobalConst.HeroLvDamageAmp, data.Level);
            }
            else
            {
                attack *= LevelAmp(GlobalConst.ElementLvDamageAmp, data.Level);
            }
            if (data.SwordLv > 0)
            {
                attack *= LevelAmp(GlobalConst.SwordLvDamageAmp, data.SwordLv);
            }
            return CCombatUtil.GetAttackTxt((int)attack);
        }

        static double LevelAmp(int[] table, int level)
        {
            if (null == table || table.Length == 0 || level <= 0)
            {
                return 1;
            }
            int index = level < table.Length ? level : table.Length - 1;
            return table[index];
        }

        /// <summary>
        /// Before the combat starts showing: the monster's skills are told once it is on.
        /// </summary>
        public void PreSetMonsterEffectInfo()
        {
            if (null != staticCanvas)
            {
                staticCanvas.RefreshEffects();
            }
        }

        /// <summary>
        /// Opens the list of the monster's skills; a time stage waits for it to close before its
        /// clock runs. roundLimit is the stage's limit the list shows with it.
        /// </summary>
        public void ShowMonsterEffectInfo(bool isTimeStage, int roundLimit)
        {
            if (null == Cob || Cob.IsInReplay)
            {
                if (isTimeStage)
                {
                    Suspend(false);
                }
                return;
            }
            var effects = CCombatUtil.BuildMonsterEffectInfo(Cob.StageInfo);
            if (null == effects || effects.Count == 0)
            {
                if (isTimeStage)
                {
                    Suspend(false);
                }
                return;
            }
            var dlg = OpenEffectDescDlg(effects);
            if (null == dlg)
            {
                if (isTimeStage)
                {
                    Suspend(false);
                }
                return;
            }
            dlg.onClose = () =>
            {
                dlg.onClose = null;
                if (isTimeStage)
                {
                    Suspend(false);
                }
            };
        }

        /// <summary>
        /// The list of the monster's skills, asked for from the combat (a tap on a skill icon);
        /// the combat holds while it is open.
        /// </summary>
        public void OpenMonsterEffectInfo()
        {
            if (null == Cob || !IsCombatEnable())
            {
                return;
            }
            var dlg = OpenEffectDescDlg(CCombatUtil.BuildMonsterEffectInfo(Cob.StageInfo));
            if (null == dlg)
            {
                return;
            }
            Suspend(true);
            dlg.onClose = () =>
            {
                dlg.onClose = null;
                Suspend(false);
            };
        }

        EffectDescDlg OpenEffectDescDlg(Dictionary<string, string> effects)
        {
            if (null == effects)
            {
                return null;
            }
            var go = DlgMgr.Instance.OpenDlg("EffectDescDlg", DlgGroup.Top);
            if (null == go)
            {
                return null;
            }
            var dlg = go.GetComponent<EffectDescDlg>();
            if (null != dlg)
            {
                dlg.SetData(effects, Cob.StageInfo);
            }
            return dlg;
        }

        /// <summary>
        /// A pvp fight opens on both players; onDone runs when the panel has shown them.
        /// </summary>
        public void ShowPvpPlayerInfo(Action onDone)
        {
            var dlg = OpenPvpCombatDlg();
            if (null == dlg)
            {
                if (null != onDone)
                {
                    onDone();
                }
                return;
            }
            dlg.SetRoundResult(0, 0, onDone);
        }

        PvpCombatDlg OpenPvpCombatDlg()
        {
            var go = DlgMgr.Instance.OpenDlg("PvpCombatDlg", DlgGroup.Normal);
            if (null == go)
            {
                return null;
            }
            DlgMgr.Instance.EnableDlg("PvpCombatDlg", true);
            var dlg = go.GetComponent<PvpCombatDlg>();
            if (null != dlg)
            {
                dlg.Clean();
                dlg.SetData(this);
            }
            return dlg;
        }

        void OpenReplayDlg()
        {
            var go = DlgMgr.Instance.OpenDlg("CombatReplayDlg", DlgGroup.Normal);
            if (null == go)
            {
                return;
            }
            var dlg = go.GetComponent<CombatReplayDlg>();
            if (null != dlg)
            {
                dlg.SetData(this);
            }
        }

        void OnSetBtn()
        {
            if (null == Cob || ending)
            {
                return;
            }
            var go = DlgMgr.Instance.OpenDlg("CombatSetDlg", DlgGroup.Normal);
            if (null != go)
            {
                var dlg = go.GetComponent<CombatSetDlg>();
                if (null != dlg)
                {
                    // Held while the dialog is open; its close goes on with the combat.
                    Suspend(true);
                    dlg.SetData(this);
                }
            }
        }

        /// <summary>
        /// A tap on the storage slot once its cooldown is over: the cell to swap with the slot is
        /// chosen as a card's targets are (a piece goes in, the stored piece comes back out), and
        /// the Replace goes to the combat as a swipe does. A second tap lets the choice go.
        /// </summary>
        void OnStoreBtn()
        {
            if (null != Selector && Selector.IsSelecting)
            {
                Selector.TryCancel();
                return;
            }
            if (!CanMove() || !Cob.IsReplaceReady)
            {
                return;
            }
            BlockData store = Cob.GetTempData(0, 0);
            var info = new SelectionInfo(1, data => !(data.IsEmpty && store.IsEmpty) && (null == data.Terrain || data.Terrain.CanPutToStorage()), true);
            Selector.Start(info, targets =>
            {
                if (IsCombatEnable() && null != targets)
                {
                    Cob.AddOperate(new UserOperate((int)UserOperate.Type.Replace, new int[] { targets[0] / 10, targets[0] % 10 }));
                }
            });
        }

        /// <summary>
        /// A tap on a cell picks it while a card's targets are being chosen.
        /// </summary>
        void OnBlockClick(CBlock block)
        {
            if (null != Selector && Selector.IsSelecting)
            {
                Selector.Select(block);
            }
        }

        #endregion

        #region combat notifications

        void RegisterCombatEvent()
        {
            var cob = Cob;
            cob.onEnd = OnEnd;
            cob.onLimitChange = OnLimitChange;
            cob.onBlockDestroy = OnBlockDestroy;
            cob.onBlockBright = OnBlockBright;
            cob.onBlockRefresh = OnBlockRefresh;
            cob.onNextBlock = OnNextBlock;
            cob.onAppearBlock = OnAppearBlock;
            cob.onResetMap = OnResetMap;
            cob.onSpawnNew = OnSpawnNew;
            cob.onReSpawnNew = OnBlockRefresh;
            cob.onSlightMoveObject = OnSlightMoveObject;
            cob.onFakeAppearBlock = OnFakeAppearBlock;
            cob.onMonsterLifeChange = OnMonsterLifeChange;
            cob.onHintBlocks = OnHintBlocks;
            cob.onHintObjects = OnHintObjects;
            cob.onMonsterEffectRefresh = OnMonsterEffectRefresh;
            cob.onMonsterEffectAdd = OnMonsterEffectAdd;
            cob.onMonsterEffectRemove = OnMonsterEffectRemove;
            cob.onMonsterEffectCast = OnMonsterEffectCast;
            cob.onMonsterEffectReset = OnMonsterEffectReset;
            cob.onReceiveDamage = OnReceiveDamage;
            cob.onAddEnergy = OnAddEnergy;
            cob.onMoveBegin = OnMoveBegin;
            cob.onMoveEnd = OnMoveEnd;
            cob.onReplace = OnReplace;
            cob.onReplaceReady = RefreshStore;
            cob.onReduceReplaceCD = cd => RefreshStore();
            cob.onRoundEnd += RefreshStore;
            cob.onDizzy = OnDizzy;
            cob.onDizzyEnd = OnDizzyEnd;
            cob.onSurviveChangeStage = OnSurviveChangeStage;
            cob.onCreateTerrain = OnCreateTerrain;
            cob.onRefreshTerrain = OnRefreshTerrain;
            cob.onDestroyTerrain = OnDestroyTerrain;
            cob.onTerrainElementMoveNext = OnTerrainElementMoveNext;
            cob.onTerrainElementMoveTwo = OnTerrainElementMoveTwo;
            cob.onSetBlockExtraProp = OnSetBlockExtraProp;
            cob.onRefreshBlockExtraProp = OnSetBlockExtraProp;
            cob.onPvpRoundResult = OnPvpRoundResult;
            cob.onCardEffectCast = OnCardEffectCast;
            cob.onCastAction = OnCastAction;
            cob.onChangeStage = OnChangeStage;
            cob.onCombo = OnCombo;
        }

        void OnLimitChange()
        {
            if (null != staticCanvas)
            {
                staticCanvas.RefreshLimit();
            }
        }

        void OnBlockDestroy(BlockData data)
        {
            if (null != map && null != map.Blocks)
            {
                map.DestroyBlock(data);
            }
        }

        void OnBlockBright(BlockData data)
        {
            if (null != map && null != map.Blocks)
            {
                map.BounceElement(data);
            }
        }

        void OnBlockRefresh(BlockData data)
        {
            if (null != map && null != map.Blocks)
            {
                map.RefreshBlock(data);
            }
        }

        void OnNextBlock(BlockData data)
        {
            if (null != nextBlock)
            {
                nextBlock.SetData(data);
            }
        }

        void OnAppearBlock(BlockData data, int way)
        {
            if (null != map && null != map.Blocks)
            {
                map.AppearNew(data, way);
            }
        }

        void OnResetMap(List<List<BlockData>> list)
        {
            if (null != map && null != map.Blocks)
            {
                map.ResetMap(list);
            }
        }

        void OnSpawnNew(BlockData data)
        {
            if (null != map && null != map.Blocks)
            {
                map.AppearNew(data);
            }
        }

        void OnSlightMoveObject(BlockData data, int dir)
        {
            if (null == map || null == map.Blocks)
            {
                return;
            }
            var block = map.GetCBlock(data);
            if (null != block && null != block.Element)
            {
                block.Element.BounceOffset(dir);
            }
        }

        void OnFakeAppearBlock(BlockData data, int way)
        {
            if (null != map && null != map.Blocks)
            {
                map.FakeAppearNew(data, way);
            }
        }

        /// <summary>
        /// Life changed outside an attack (a heal): the bar shows the monster's life once no hit
        /// is still on its way.
        /// </summary>
        void OnMonsterLifeChange(int index)
        {
            if (null == damageCanvas || null == damageCanvas.lifeBar)
            {
                return;
            }
            if (null == monster || monster.ReceivedDamage.Count == 0)
            {
                damageCanvas.lifeBar.SyncLife();
            }
        }

        void OnHintBlocks(List<KeyValuePair<int, int>> list, HintLevel level, int effectNo)
        {
            if (null != map && null != map.Blocks)
            {
                map.HintBlocks(list, level, effectNo);
            }
        }

        void OnHintObjects(List<BlockData> list, HintLevel level)
        {
            if (null != map && null != map.Blocks)
            {
                map.HintObjects(list, level);
            }
        }

        void OnMonsterEffectRefresh()
        {
            if (null != staticCanvas)
            {
                staticCanvas.RefreshEffects();
            }
        }

        void OnMonsterEffectAdd(MonsterEffect effect)
        {
            if (null != staticCanvas)
            {
                staticCanvas.AddEffect(effect);
            }
        }

        void OnMonsterEffectRemove(MonsterEffect effect)
        {
            if (null != staticCanvas)
            {
                staticCanvas.RemoveEffect(effect.EffectName);
            }
        }

        void OnMonsterEffectCast(MonsterEffect effect, Dictionary<string, object> data)
        {
            if (null != EffectPlayer)
            {
                EffectPlayer.Trigger(effect, data);
            }
        }

        void OnMonsterEffectReset(MonsterEffect effect)
        {
            if (null == staticCanvas)
            {
                return;
            }
            var cEffect = staticCanvas.GetEffect(effect.EffectName);
            if (null != cEffect)
            {
                cEffect.TempCd = effect.GetLeftRound();
                cEffect.Refresh();
            }
        }

        /// <summary>
        /// A volley struck the monster: each attack is queued on the monster view and lands with
        /// its show. A hero's strike is played by the map's heroes, an attack with hits of its own
        /// (a skill, a bomb) by the card's show, any other lands at once.
        /// </summary>
        void OnReceiveDamage(List<DamageContainer> list, int total)
        {
            if (null == monster)
            {
                return;
            }
            monster.ReceiveDamage(list);
            for (int i = 0; i < list.Count; i++)
            {
                var container = list[i];
                if (container.AttackType == AttackType.Normal && null != map && null != map.Blocks)
                {
                    map.PlayHeroEffect(container);
                }
                else if (container.EffectDamage.Count == 0)
                {
                    for (int j = 0; j < container.allDamages.Count; j++)
                    {
                        PlayDamageLabel(container.allDamages[j], container.Property);
                        monster.ApplyDamage(container.allDamages[j]);
                    }
                }
            }
            if (null != damageCanvas && total > 0)
            {
                damageCanvas.PlayDPS(total);
            }
        }

        void OnAddEnergy(BlockData data, PropertyType property, int energy)
        {
            if (null == map || null == map.Blocks)
            {
                return;
            }
            var block = map.GetCBlock(data);
            if (null != block)
            {
                block.OnAddEnergy(property, energy);
            }
        }

        void OnMoveBegin(int dir)
        {
            if (null != map && null != map.Blocks)
            {
                map.OnMoveBegin(dir);
            }
        }

        /// <summary>
        /// A swipe is done: the pieces slide on the map, and the combat so far is kept on the
        /// device in case the game is cut off.
        /// </summary>
        void OnMoveEnd(int dir)
        {
            if (null != map && null != map.Blocks)
            {
                map.OnMoveEnd(dir);
            }
            if (null != staticCanvas)
            {
                staticCanvas.RefreshLimit();
            }
            CLocalDataUtil.SaveToLocal(this);
        }

        void OnCombo(int combo)
        {
            if (null != combineCanvas)
            {
                combineCanvas.PlayComboEffect(combo);
            }
        }

        /// <summary>
        /// A piece went into the storage slot, or the stored one came out onto its cell (on an
        /// empty cell it appears there).
        /// </summary>
        void OnReplace(BlockData data)
        {
            if (null != map && null != map.Blocks && !data.IsEmpty && null == map.GetCBlock(data).Element)
            {
                map.AppearNew(data);
            }
            else
            {
                OnBlockRefresh(data);
            }
            RefreshStore();
        }

        /// <summary>
        /// The storage slot shows the stored piece and the moves left before it can be used again.
        /// </summary>
        void RefreshStore()
        {
            if (null == Cob)
            {
                return;
            }
            if (null != storePiece)
            {
                storePiece.text = CCombatUtil.GetElementResKey(Cob.GetTempData(0, 0));
            }
            if (null != storeCd)
            {
                storeCd.text = Cob.ReplaceCD > 0 ? Cob.ReplaceCD.ToString() : string.Empty;
            }
        }

        void OnDizzy()
        {
            SoundMgr.Instance.PlayLoopShot("dizzy");
        }

        void OnDizzyEnd()
        {
            SoundMgr.Instance.StopShot("dizzy");
        }

        void OnSurviveChangeStage(bool isAdd)
        {
            if (null != staticCanvas)
            {
                staticCanvas.RefreshLimit();
            }
        }

        void OnCreateTerrain(BTerrainData terrain, bool isStatic)
        {
            if (null != map && null != map.Blocks)
            {
                map.CreateTerrain(terrain, isStatic);
            }
        }

        void OnRefreshTerrain(BTerrainData terrain)
        {
            if (null != map && null != map.Blocks)
            {
                map.RefreshTerrain(terrain);
            }
        }

        void OnDestroyTerrain(BTerrainData terrain)
        {
            if (null != map && null != map.Blocks)
            {
                map.DestroyTerrain(terrain);
            }
        }

        void OnTerrainElementMoveNext(BlockData one, BlockData other)
        {
            if (null != map && null != map.Blocks)
            {
                map.TerrainElementMoveNext(one, other);
            }
        }

        void OnTerrainElementMoveTwo(BlockData target, BlockData data, int dir)
        {
            if (null != map && null != map.Blocks)
            {
                map.TerrainElementMoveTwo(target, data, dir);
            }
        }

        void OnSetBlockExtraProp(BlockData data)
        {
            if (null != map && null != map.Blocks)
            {
                map.SetBlockExtraProp(data);
            }
        }

        /// <summary>
        /// A pvp round is over: the combat holds while the panel shows who won it; the panel
        /// goes on with the fight, or ends it after the last round.
        /// </summary>
        void OnPvpRoundResult(int round, int winCup)
        {
            Suspend(true);
            var dlg = OpenPvpCombatDlg();
            if (null != dlg)
            {
                dlg.SetRoundResult(round, winCup, null);
            }
            else
            {
                Suspend(false);
            }
            if (null != staticCanvas)
            {
                staticCanvas.RefreshPvpRelative();
            }
        }

        void OnCardEffectCast(CardEffect effect, Dictionary<string, object> param, bool manual)
        {
            if (null != cardEffectPlayer)
            {
                cardEffectPlayer.Trigger(effect, param);
            }
        }

        void OnCastAction(string key, Dictionary<string, object> param, bool manual)
        {
            if (null != EffectPlayer)
            {
                EffectPlayer.TriggerParallel(key, param);
                EffectPlayer.Play();
            }
        }

        /// <summary>
        /// The next monster of a sub-stage mode comes on: the old one fades, the new one appears
        /// with its life and skills, the pieces the last stage upgraded show their new level, and
        /// the combat (held while the server checked the stage) goes on.
        /// </summary>
        void OnChangeStage(int leftRound, IList<BlockData> upgraded)
        {
            StartCoroutine(ChangeStage(upgraded));
        }

        IEnumerator ChangeStage(IList<BlockData> upgraded)
        {
            Suspend(true);
            if (null != monster)
            {
                bool faded = false;
                monster.FadeOut(() => { faded = true; });
                while (!faded)
                {
                    yield return null;
                }
                monster.Destroy();
                yield return StartCoroutine(monster.LoadRes(Cob.StageInfo.Icon));
                monster.Appear();
            }
            if (null != damageCanvas && null != damageCanvas.lifeBar)
            {
                damageCanvas.lifeBar.SetData(Cob.Enemy);
            }
            if (null != staticCanvas)
            {
                staticCanvas.RefreshMonster();
                staticCanvas.RefreshLimit();
            }
            if (null != map && null != map.Blocks && null != upgraded)
            {
                for (int i = 0; i < upgraded.Count; i++)
                {
                    map.RefreshBlock(Cob.GetBlock(upgraded[i].Row, upgraded[i].Col));
                }
            }
            if (null != Cob && !Cob.IsEnd)
            {
                Suspend(false);
            }
        }

        /// <summary>
        /// The combat is over. A replay tells its panel (which the replay dialog listens for); a
        /// pvp fight is finished by its round panel; any other combat waits for its shows to land
        /// and is then finished with the server by CombatMgr.
        /// </summary>
        void OnEnd()
        {
            if (ending)
            {
                return;
            }
            ending = true;
            if (Cob.IsInReplay)
            {
                return;
            }
            CLocalDataUtil.RemoveLocalData(this);
            if (Cob.Input.Type == (int)Mer.COD.CombatType.Pvp)
            {
                return;
            }
            StartCoroutine(FinishLater());
        }

        IEnumerator FinishLater()
        {
            var cob = Cob;
            // The last strikes land first; a beaten monster fades away.
            float wait = 0f;
            while (null != monster && monster.ReceivedDamage.Count > 0 && wait < 3f)
            {
                wait += Time.deltaTime;
                yield return null;
            }
            if (null != monster && cob.Result.IsWin)
            {
                bool faded = false;
                monster.FadeOut(() => { faded = true; });
                while (!faded)
                {
                    yield return null;
                }
            }
            if (cob != Cob)
            {
                yield break;
            }
            CombatMgr.Instance.FinishCombat(this);
        }

        #endregion
    }
}
