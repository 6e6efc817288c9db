/*
 * Carries the combat's events out to listeners, such as the view, through public delegate fields.
 * Each field has an OnX method that invokes it only when it is set, so the combat can raise any
 * event whether or not anyone listens. A listener may assign a field or combine several handlers
 * with +=. Handlers run synchronously inside the combat call that raised them, so a handler that
 * throws stops the rest of that call. Some raisers also change combat state before or after
 * notifying: OnEnd fills the result's operation record, and OnChangeStage resumes the clock.
 * Dispose calls ClearNotifications to drop every listener.
 */
using System;
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs.Monster_Effect;

namespace Ixvera.Gs
{
    /// <summary>
    /// Notifications of Combat: each OnX tells the view (and any other listener) through the
    /// delegate field onX, which is left unset when nobody listens.
    /// </summary>
    public partial class Combat
    {
        /// <summary>
        /// Each field is null until a listener assigns it. Because the field is public, any holder
        /// of the combat can also overwrite or clear another listener's handler.
        /// </summary>
        public Action onInit;
        public Action onStart;
        public Action onEnd;
        public Action onLimitChange;
        public Action<BlockData> onBlockDestroy;
        public Action<BlockData> onBlockBright;
        public Action<BlockData> onBlockRefresh;
        public Action<BlockData> onNextBlock;
        public Action<BlockData, int> onAppearBlock;
        /// <summary>
        /// Unlike the other fields, onResetMap, onSpawnNew, onReSpawnNew and onSlightMoveObject
        /// have no OnX method in this file, so any code that raises them must check them for null
        /// itself.
        /// </summary>
        public Action<List<List<BlockData>>> onResetMap;
        public Action<BlockData> onSpawnNew;
        public Action<BlockData> onReSpawnNew;
        public Action<BlockData, int> onSlightMoveObject;
        public Action<BlockData, int> onFakeAppearBlock;
        public Action<int> onMonsterLifeChange;
        public Action<List<KeyValuePair<int, int>>, HintLevel, int> onHintBlocks;
        public Action<List<BlockData>, HintLevel> onHintObjects;
        public Action onMonsterEffectRefresh;
        public Action<MonsterEffect> onMonsterEffectAdd;
        public Action<MonsterEffect> onMonsterEffectRemove;
        public Action<MonsterEffect, Dictionary<string, object>> onMonsterEffectCast;
        public Action<MonsterEffect> onMonsterEffectReduction;
        public Action<MonsterEffect> onMonsterEffectReset;
        public Action<List<DamageContainer>, int> onReceiveDamage;
        public Action<BlockData, PropertyType, int> onAddEnergy;
        public Action<int, int> onCardEnergyChange;
        public Action<int> onMoveEnd;
        public Action onRoundEnd;
        public Action<int> onMoveBegin;
        public Action<int> onCombo;
        public Action<BlockData> onReplace;
        public Action onReplaceReady;
        public Action onFrozenBegin;
        public Action onFrozen;
        public Action onFrozenEnd;
        public Action onDizzy;
        public Action onDizzyEnd;
        public Action<bool> onSurviveChangeStage;
        public Action<AchievementBase> onAchievementFinish;
        public Action<int> onReduceReplaceCD;
        public Action<BTerrainData, bool> onCreateTerrain;
        public Action<BTerrainData> onRefreshTerrain;
        public Action<BTerrainData> onDestroyTerrain;
        public Action<BlockData, BlockData> onTerrainElementMoveNext;
        public Action<BlockData, BlockData, int> onTerrainElementMoveTwo;
        public Action<BlockData> onSetBlockExtraProp;
        public Action<BlockData> onRefreshBlockExtraProp;
        public Action<int, int> onPvpRoundResult;
        public Action<CardEffect, Dictionary<string, object>, bool> onCardEffectCast;
        public Action<string, Dictionary<string, object>, bool> onCastAction;
        public Action<int, IList<BlockData>> onChangeStage;

        /// <summary>
        /// Init raises this as its last step, after any saved operations have been applied again,
        /// so listeners see the restored board and monster.
        /// </summary>
        protected void OnInit()
        {
            if (onInit != null)
            {
                onInit();
            }
        }

        /// <summary>
        /// Start raises this only when the combat has not already ended. Start then sends
        /// OnNextBlock and OnLimitChange, so a listener gets onStart before the first next piece
        /// and the first limit.
        /// </summary>
        protected void OnStart()
        {
            if (onStart != null)
            {
                onStart();
            }
        }

        /// <summary>
        /// The combat is over; Result holds the outcome and the operation record.
        /// </summary>
        protected void OnEnd()
        {
            // In CheckEnd, ProcessEnd runs before this and also writes the record. ToArray takes a
            // snapshot, so operations recorded after a BuyLimit only reach userOperate when the
            // combat ends again.
            combatResult.userOperate = clientOperRecord.ToArray();
            if (onEnd != null)
            {
                onEnd();
            }
        }

        /// <summary>
        /// LeftRound or LeftTime (in whole seconds) changed.
        /// </summary>
        private void OnLimitChange()
        {
            // Tick raises this only when LeftTime crosses a whole second. For example, going from
            // 3050 to 2950 ms changes 3050/1000=3 to 2950/1000=2 and notifies, while going from
            // 2950 to 2850 leaves 2 unchanged and does not. Buy, Start and OnChangeStage raise it
            // on every call.
            if (onLimitChange != null)
            {
                onLimitChange();
            }
        }

        /// <summary>
        /// This method and the other public OnX methods can be raised from outside the class. The
        /// private and protected ones can be raised only from within the combat.
        /// </summary>
        public void OnBlockDestroy(BlockData bdata)
        {
            if (onBlockDestroy != null)
            {
                onBlockDestroy(bdata);
            }
        }

        public void OnBlockBright(BlockData bdata)
        {
            if (onBlockBright != null)
            {
                onBlockBright(bdata);
            }
        }

        public void OnBlockRefresh(BlockData bdata)
        {
            if (onBlockRefresh != null)
            {
                onBlockRefresh(bdata);
            }
        }

        /// <summary>
        /// The piece that enters after the next swipe.
        /// </summary>
        private void OnNextBlock(BlockData data)
        {
            // Start passes the nextBlock that Init generated, so a listener first learns the
            // upcoming piece when the clock starts, not when the combat is built.
            if (onNextBlock != null)
            {
                onNextBlock(data);
            }
        }

        /// <summary>
        /// A piece appeared in the cell; way is the swipe it came with (0 for none).
        /// </summary>
        public void OnAppearBlock(BlockData data, int way)
        {
            // The same BlockData object is passed to the listener, so a listener that keeps it
            // will see later changes to that cell's piece.
            if (onAppearBlock != null)
            {
                onAppearBlock(data, way);
            }
        }

        /// <summary>
        /// This has the same signature as OnAppearBlock but is a separate event, so a listener can
        /// tell the two apart.
        /// </summary>
        public void OnFakeAppearBlock(BlockData data, int way)
        {
            if (onFakeAppearBlock != null)
            {
                onFakeAppearBlock(data, way);
            }
        }

        /// <summary>
        /// The monster's life changed by index (positive for damage, negative for healing).
        /// </summary>
        public void OnMonsterLifeChange(int index)
        {
            if (onMonsterLifeChange != null)
            {
                onMonsterLifeChange(index);
            }
        }

        /// <summary>
        /// The listener receives the caller's list, not a copy.
        /// </summary>
        public void OnHintBlocks(List<KeyValuePair<int, int>> list, HintLevel level, int extraParam)
        {
            if (onHintBlocks != null)
            {
                onHintBlocks(list, level, extraParam);
            }
        }

        public void OnHintObjects(List<BlockData> list, HintLevel level)
        {
            if (onHintObjects != null)
            {
                onHintObjects(list, level);
            }
        }

        public void OnMonsterEffectRefresh()
        {
            if (onMonsterEffectRefresh != null)
            {
                onMonsterEffectRefresh();
            }
        }

        public void OnMonsterEffectAdd(MonsterEffect me)
        {
            if (onMonsterEffectAdd != null)
            {
                onMonsterEffectAdd(me);
            }
        }

        public void OnMonsterEffectRemove(MonsterEffect me)
        {
            if (onMonsterEffectRemove != null)
            {
                onMonsterEffectRemove(me);
            }
        }

        /// <summary>
        /// data is handed over as it is, and its keys are whatever the effect that casts puts in.
        /// </summary>
        public void OnMonsterEffectCast(MonsterEffect me, Dictionary<string, object> data)
        {
            if (onMonsterEffectCast != null)
            {
                onMonsterEffectCast(me, data);
            }
        }

        public void OnMonsterEffectReduction(MonsterEffect me)
        {
            if (onMonsterEffectReduction != null)
            {
                onMonsterEffectReduction(me);
            }
        }

        public void OnMonsterEffectReset(MonsterEffect me)
        {
            if (onMonsterEffectReset != null)
            {
                onMonsterEffectReset(me);
            }
        }

        /// <summary>
        /// containerList and damage are passed through untouched, and nothing here checks that they
        /// agree with each other.
        /// </summary>
        public void OnReceiveDamage(List<DamageContainer> containerList, int damage)
        {
            if (onReceiveDamage != null)
            {
                onReceiveDamage(containerList, damage);
            }
        }

        /// <summary>
        /// A volley struck with a combo (its normal attacks and the extra combo of the cards).
        /// </summary>
        public void OnCombo(int combo)
        {
            if (onCombo != null)
            {
                onCombo(combo);
            }
        }

        public void OnAddEnergy(BlockData blockData, PropertyType type, int energy)
        {
            if (onAddEnergy != null)
            {
                onAddEnergy(blockData, type, energy);
            }
        }

        /// <summary>
        /// A card's energy changed by change outside a merge (a cast, a skill).
        /// </summary>
        public void OnCardEnergyChange(int cardId, int change)
        {
            if (onCardEnergyChange != null)
            {
                onCardEnergyChange(cardId, change);
            }
        }

        /// <summary>
        /// OnMoveBegin and OnMoveEnd receive the same kind of int, so a listener can pair a move's
        /// begin and end by that value.
        /// </summary>
        public void OnMoveEnd(int move)
        {
            if (onMoveEnd != null)
            {
                onMoveEnd(move);
            }
        }

        public void OnRoundEnd()
        {
            if (onRoundEnd != null)
            {
                onRoundEnd();
            }
        }

        public void OnMoveBegin(int move)
        {
            if (onMoveBegin != null)
            {
                onMoveBegin(move);
            }
        }

        public void OnReplace(BlockData blockData)
        {
            if (onReplace != null)
            {
                onReplace(blockData);
            }
        }

        public void OnReplaceReady()
        {
            if (onReplaceReady != null)
            {
                onReplaceReady();
            }
        }

        public void OnFrozenBegin()
        {
            if (onFrozenBegin != null)
            {
                onFrozenBegin();
            }
        }

        public void OnFrozen()
        {
            if (onFrozen != null)
            {
                onFrozen();
            }
        }

        public void OnFrozenEnd()
        {
            if (onFrozenEnd != null)
            {
                onFrozenEnd();
            }
        }

        public void OnDizzy()
        {
            if (onDizzy != null)
            {
                onDizzy();
            }
        }

        public void OnDizzyEnd()
        {
            if (onDizzyEnd != null)
            {
                onDizzyEnd();
            }
        }

        /// <summary>
        /// isAdd is passed straight through, and this method does not change the stage itself.
        /// </summary>
        public void OnSurviveChangeStage(bool isAdd)
        {
            if (onSurviveChangeStage != null)
            {
                onSurviveChangeStage(isAdd);
            }
        }

        public void OnAchievementFinish(AchievementBase achievement)
        {
            if (onAchievementFinish != null)
            {
                onAchievementFinish(achievement);
            }
        }

        public void OnReduceReplaceCD(int val)
        {
            if (onReduceReplaceCD != null)
            {
                onReduceReplaceCD(val);
            }
        }

        public void OnCreateTerrain(BTerrainData terrain, bool isStatic)
        {
            if (onCreateTerrain != null)
            {
                onCreateTerrain(terrain, isStatic);
            }
        }

        public void OnRefreshTerrain(BTerrainData terrain)
        {
            if (onRefreshTerrain != null)
            {
                onRefreshTerrain(terrain);
            }
        }

        public void OnDestroyTerrain(BTerrainData terrain)
        {
            if (onDestroyTerrain != null)
            {
                onDestroyTerrain(terrain);
            }
        }

        public void OnTerrainElementMoveNext(BlockData blockA, BlockData blockB)
        {
            if (onTerrainElementMoveNext != null)
            {
                onTerrainElementMoveNext(blockA, blockB);
            }
        }

        public void OnTerrainElementMoveTwo(BlockData blockA, BlockData blockB, int count)
        {
            if (onTerrainElementMoveTwo != null)
            {
                onTerrainElementMoveTwo(blockA, blockB, count);
            }
        }

        public void OnSetBlockExtraProp(BlockData block)
        {
            if (onSetBlockExtraProp != null)
            {
                onSetBlockExtraProp(block);
            }
        }

        public void OnRefreshBlockExtraProp(BlockData block)
        {
            if (onRefreshBlockExtraProp != null)
            {
                onRefreshBlockExtraProp(block);
            }
        }

        public void OnPvpRoundResult(int roundWinner, int hpDiff)
        {
            if (onPvpRoundResult != null)
            {
                onPvpRoundResult(roundWinner, hpDiff);
            }
        }

        /// <summary>
        /// This overload reports the cast as finished by passing isFinish as true.
        /// </summary>
        public void OnCardEffectCast(CardEffect cardEffect, Dictionary<string, object> param)
        {
            OnCardEffectCast(cardEffect, param, true);
        }

        public void OnCardEffectCast(CardEffect cardEffect, Dictionary<string, object> param, bool isFinish)
        {
            if (onCardEffectCast != null)
            {
                onCardEffectCast(cardEffect, param, isFinish);
            }
        }

        /// <summary>
        /// An effect acted (actionId names what the view plays); manual when it came from a card
        /// the player cast rather than from a swipe.
        /// </summary>
        public void OnCastAction(string key, Dictionary<string, object> param)
        {
            // This overload passes manual as false, so callers that do not say otherwise are
            // reported as not player-cast.
            OnCastAction(key, param, false);
        }

        public void OnCastAction(string key, Dictionary<string, object> param, bool manual)
        {
            if (onCastAction != null)
            {
                onCastAction(key, param, manual);
            }
        }

        /// <summary>
        /// The next sub-stage's monster is ready: leftRound were the rounds left of the last one
        /// and blocks the pieces its leftover upgraded, as they were before. The combat goes on.
        /// </summary>
        public void OnChangeStage(int count, IList<BlockData> blocks)
        {
            // Clearing waitingStage first lets CheckEnd, which returns early while the flag is
            // set, advance or end the combat again. With the base DoWhenChangeStage, the flag is
            // true only during that synchronous call.
            waitingStage = false;
            // Suspend(false) also resets lastTime to the current time. Without that reset, Driver
            // would count the time spent waiting for the stage as elapsed ticks and run them all
            // at once.
            Suspend(false);
            // The clock is already unsuspended here, so a handler that calls AddOperate on this
            // event is accepted instead of ignored.
            if (onChangeStage != null)
            {
                // In the base DoWhenChangeStage, count is LeftRound, and blocks is the
                // upgradedBlocks list, which is cleared at the start of that method.
                onChangeStage(count, blocks);
            }
            // The limit is sent after onChangeStage so that a listener building the new
            // sub-stage's view then receives the new rounds or time.
            OnLimitChange();
        }

        private void ClearNotifications()
        {
            // Dispose calls this after clearing the event trigger. Once it has run, every OnX call
            // does nothing, and the combat no longer holds references to listener objects.
            onInit = null;
            onStart = null;
            onEnd = null;
            onLimitChange = null;
            onBlockDestroy = null;
            onBlockBright = null;
            onBlockRefresh = null;
            onNextBlock = null;
            onAppearBlock = null;
            onFakeAppearBlock = null;
            onMonsterLifeChange = null;
            onHintBlocks = null;
            onHintObjects = null;
            onMonsterEffectRefresh = null;
            onMonsterEffectAdd = null;
            onMonsterEffectRemove = null;
            onMonsterEffectCast = null;
            onMonsterEffectReduction = null;
            onMonsterEffectReset = null;
            onReceiveDamage = null;
            onAddEnergy = null;
            onCardEnergyChange = null;
            onMoveEnd = null;
            onRoundEnd = null;
            onMoveBegin = null;
            onCombo = null;
            onReplace = null;
            onReplaceReady = null;
            onFrozenBegin = null;
            onFrozen = null;
            onFrozenEnd = null;
            onDizzy = null;
            onDizzyEnd = null;
            onSurviveChangeStage = null;
            onAchievementFinish = null;
            onReduceReplaceCD = null;
            onCreateTerrain = null;
            onRefreshTerrain = null;
            onDestroyTerrain = null;
            onTerrainElementMoveNext = null;
            onTerrainElementMoveTwo = null;
            onSetBlockExtraProp = null;
            onRefreshBlockExtraProp = null;
            onPvpRoundResult = null;
            // The four fields that have no OnX method are cleared here as well, so
            // ClearNotifications resets every delegate field declared above.
            onResetMap = null;
            onSpawnNew = null;
            onReSpawnNew = null;
            onSlightMoveObject = null;
            onCardEffectCast = null;
            onCastAction = null;
            onChangeStage = null;
        }
    }
}
