/*
 * Registers how Lua code sees objects of type Ixvera.Gs.Combat through xLua. The single static
 * method, __Register, takes a Lua state and finds that state's object translator. It then fills
 * the type's tables for instance methods, property getters and property setters, and closes the
 * object registration. Last, it opens and closes a class registration that carries the constructor
 * hook. Each Lua call such as Init, Start or Driver, each read such as IsEnd or LeftTime, and each
 * assignment to a callback slot is bound to a handler of this partial class. The Begin,
 * RegisterFunc and End calls must run in this order on the same state.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public partial class MerGsCombatWrap
    {
        /// <summary>
        /// Called per Lua state for this type. Every step below works on L alone, so a registration
        /// made for one state does nothing for another. The method returns nothing; its effect is
        /// the set of tables that the Begin and End pairs build inside that state.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// The pool maps a raw Lua state to its translator. The same instance is passed to
			// BeginObjectRegister and to both End calls, so the type's tables are tied to the
			// translator that pushes and fetches Combat objects for this state.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Every registration below is keyed by this Type. The method, getter and setter names
			// therefore apply to every Combat instance pushed into this state, not to one
			// particular object.
			System.Type type = typeof(Ixvera.Gs.Combat);
			// The numbers are counts that match the lists below: 0 metamethods, 101 RegisterFunc
			// calls with METHOD_IDX, 80 with GETTER_IDX and 52 with SETTER_IDX, with -1 passed as
			// the last argument. When a name is added to or removed from a list, change the
			// matching count here too, so the counts keep describing what is actually registered.
			Utils.BeginObjectRegister(type, L, translator, 0, 101, 80, 52, -1);
			
			// METHOD_IDX, GETTER_IDX and SETTER_IDX name tables that BeginObjectRegister left on
			// the Lua stack. Every registration must therefore sit between Begin and End, with no
			// other stack push or pop in between. The string is the exact Lua key, so Lua code
			// must use this spelling and case, for example obj:Dispose().
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Dispose", _m_Dispose);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Start", _m_Start);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetReplaySpeed", _m_SetReplaySpeed);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeState", _m_ChangeState);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Suspend", _m_Suspend);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Driver", _m_Driver);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOperate", _m_AddOperate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetScore", _m_GetScore);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DebugInfo", _m_DebugInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnSubStageResult", _m_OnSubStageResult);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "BuildClientResult", _m_BuildClientResult);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ExportOperate", _m_ExportOperate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ExportToDb", _m_ExportToDb);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RestoreFromDb", _m_RestoreFromDb);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTempData", _m_GetTempData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "TriggerDailyTask", _m_TriggerDailyTask);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFinishedTasks", _m_GetFinishedTasks);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ExportDailyTask", _m_ExportDailyTask);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateCrazyDamage", _m_CreateCrazyDamage);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateSpecialDamage", _m_CreateSpecialDamage);
			// These upper-case On* names are callable methods. The lower-case on* names further
			// down are separate keys used to read and assign callback slots. Lua keys are
			// case-sensitive, so OnBlockDestroy and onBlockDestroy are two distinct entries and
			// never replace each other.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnBlockDestroy", _m_OnBlockDestroy);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnBlockBright", _m_OnBlockBright);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnBlockRefresh", _m_OnBlockRefresh);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnAppearBlock", _m_OnAppearBlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnFakeAppearBlock", _m_OnFakeAppearBlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMonsterLifeChange", _m_OnMonsterLifeChange);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnHintBlocks", _m_OnHintBlocks);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnHintObjects", _m_OnHintObjects);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMonsterEffectRefresh", _m_OnMonsterEffectRefresh);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMonsterEffectAdd", _m_OnMonsterEffectAdd);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMonsterEffectRemove", _m_OnMonsterEffectRemove);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMonsterEffectCast", _m_OnMonsterEffectCast);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMonsterEffectReduction", _m_OnMonsterEffectReduction);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMonsterEffectReset", _m_OnMonsterEffectReset);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnReceiveDamage", _m_OnReceiveDamage);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnCardEffectCast", _m_OnCardEffectCast);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnCastAction", _m_OnCastAction);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnAddEnergy", _m_OnAddEnergy);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnCardEnergyChange", _m_OnCardEnergyChange);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMoveEnd", _m_OnMoveEnd);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnRoundEnd", _m_OnRoundEnd);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMoveBegin", _m_OnMoveBegin);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnReplace", _m_OnReplace);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnReplaceReady", _m_OnReplaceReady);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnFrozenBegin", _m_OnFrozenBegin);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnFrozen", _m_OnFrozen);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnFrozenEnd", _m_OnFrozenEnd);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnDizzy", _m_OnDizzy);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnDizzyEnd", _m_OnDizzyEnd);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnChangeStage", _m_OnChangeStage);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnSurviveChangeStage", _m_OnSurviveChangeStage);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnAchievementFinish", _m_OnAchievementFinish);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnReduceReplaceCD", _m_OnReduceReplaceCD);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnCreateTerrain", _m_OnCreateTerrain);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnRefreshTerrain", _m_OnRefreshTerrain);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnDestroyTerrain", _m_OnDestroyTerrain);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnTerrainElementMoveNext", _m_OnTerrainElementMoveNext);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnTerrainElementMoveTwo", _m_OnTerrainElementMoveTwo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnSetBlockExtraProp", _m_OnSetBlockExtraProp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnRefreshBlockExtraProp", _m_OnRefreshBlockExtraProp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPvpRoundResult", _m_OnPvpRoundResult);
			// From IsAllEmpty down to InitMapTerrain, the entries bind query and action methods on
			// blocks, cards and terrain. Registration only binds a name to a function. Argument
			// counts and types are checked, if at all, inside each handler when Lua makes the
			// call.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsAllEmpty", _m_IsAllEmpty);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ProcBlock", _m_ProcBlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckCombineTwoBlocks", _m_CheckCombineTwoBlocks);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SkillAddCardEnergy", _m_SkillAddCardEnergy);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SkillReduceCardEnergy", _m_SkillReduceCardEnergy);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBlockCount", _m_GetBlockCount);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBlocks", _m_GetBlocks);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBlock", _m_GetBlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetArround4", _m_GetArround4);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCards", _m_GetCards);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpgradeBlock", _m_UpgradeBlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpgradeBlockToMax", _m_UpgradeBlockToMax);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeBlocks", _m_ChangeBlocks);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeBlock", _m_ChangeBlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DestroyBlock", _m_DestroyBlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DestroyBlocks", _m_DestroyBlocks);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ExchangeBlock", _m_ExchangeBlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RandomSpawn", _m_RandomSpawn);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutToMap", _m_PutToMap);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HintObjects", _m_HintObjects);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HintBlocks", _m_HintBlocks);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FrozenMove", _m_FrozenMove);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LazzyFrozenMove", _m_LazzyFrozenMove);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReduceReplaceCD", _m_ReduceReplaceCD);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddAttackInfo", _m_AddAttackInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddAttackHero", _m_AddAttackHero);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCard", _m_GetCard);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddDamage", _m_AddDamage);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddAttackProperty", _m_AddAttackProperty);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HasAttackProperty", _m_HasAttackProperty);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsBorder", _m_IsBorder);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AppendMoveEndTerrainData", _m_AppendMoveEndTerrainData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ProcessTerrainMoveEnd", _m_ProcessTerrainMoveEnd);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetBlockExtraProp", _m_SetBlockExtraProp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateStaticTerrain", _m_CreateStaticTerrain);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateDynTerrain", _m_CreateDynTerrain);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateTerrain", _m_CreateTerrain);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DestroyTerrain", _m_DestroyTerrain);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitMapTerrain", _m_InitMapTerrain);
			
			// A getter runs whenever Lua reads that field on a Combat object. A name that has a
			// getter but no entry in the setter list below, such as Blocks, Enemy, IsEnd or
			// LeftTime, has no write path registered by this method.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Blocks", _g_get_Blocks);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Enemy", _g_get_Enemy);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Input", _g_get_Input);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Result", _g_get_Result);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SubStage", _g_get_SubStage);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "StageInfo", _g_get_StageInfo);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PrefabLimitLst", _g_get_PrefabLimitLst);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "EnemyCount", _g_get_EnemyCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Cards", _g_get_Cards);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Cache", _g_get_Cache);
            // FrozenCount through IsInReplay expose live state of the combat. Each read calls the
            // getter handler again, so Lua code that needs a current value must read the field
            // again rather than reuse a result read before a move or round.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "FrozenCount", _g_get_FrozenCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsMoveFrozen", _g_get_IsMoveFrozen);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsEnd", _g_get_IsEnd);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsRunning", _g_get_IsRunning);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsSuspend", _g_get_IsSuspend);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LeftRound", _g_get_LeftRound);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LeftTime", _g_get_LeftTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MoveCount", _g_get_MoveCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CostTime", _g_get_CostTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "TotalMoveCount", _g_get_TotalMoveCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "TotalCostTime", _g_get_TotalCostTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ReplaceCD", _g_get_ReplaceCD);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsReplaceReady", _g_get_IsReplaceReady);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Random", _g_get_Random);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Prop", _g_get_Prop);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Achievement", _g_get_Achievement);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "EventTrigger", _g_get_EventTrigger);
            // Log is the only one of the first 29 getter names that also has a setter. That setter
            // is the first entry in the setter list.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Log", _g_get_Log);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsInReplay", _g_get_IsInReplay);
            // The 50 on* getters return whatever each callback slot currently holds. Lua can read
            // an existing handler, for example to keep and call it, before assigning a new one
            // through the matching setter.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onInit", _g_get_onInit);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onStart", _g_get_onStart);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onEnd", _g_get_onEnd);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onLimitChange", _g_get_onLimitChange);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onBlockDestroy", _g_get_onBlockDestroy);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onBlockBright", _g_get_onBlockBright);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onBlockRefresh", _g_get_onBlockRefresh);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onNextBlock", _g_get_onNextBlock);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onAppearBlock", _g_get_onAppearBlock);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onFakeAppearBlock", _g_get_onFakeAppearBlock);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onResetMap", _g_get_onResetMap);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onSpawnNew", _g_get_onSpawnNew);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onReSpawnNew", _g_get_onReSpawnNew);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onSlightMoveObject", _g_get_onSlightMoveObject);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onMonsterLifeChange", _g_get_onMonsterLifeChange);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onHintBlocks", _g_get_onHintBlocks);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onHintObjects", _g_get_onHintObjects);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onMonsterEffectRefresh", _g_get_onMonsterEffectRefresh);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onMonsterEffectAdd", _g_get_onMonsterEffectAdd);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onMonsterEffectRemove", _g_get_onMonsterEffectRemove);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onMonsterEffectCast", _g_get_onMonsterEffectCast);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onMonsterEffectReduction", _g_get_onMonsterEffectReduction);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onMonsterEffectReset", _g_get_onMonsterEffectReset);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onReceiveDamage", _g_get_onReceiveDamage);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onCardEffectCast", _g_get_onCardEffectCast);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onCastAction", _g_get_onCastAction);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onAddEnergy", _g_get_onAddEnergy);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onCardEnergyChange", _g_get_onCardEnergyChange);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onMoveEnd", _g_get_onMoveEnd);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onRoundEnd", _g_get_onRoundEnd);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onMoveBegin", _g_get_onMoveBegin);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onReplace", _g_get_onReplace);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onReplaceReady", _g_get_onReplaceReady);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onFrozenBegin", _g_get_onFrozenBegin);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onFrozen", _g_get_onFrozen);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onFrozenEnd", _g_get_onFrozenEnd);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onDizzy", _g_get_onDizzy);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onDizzyEnd", _g_get_onDizzyEnd);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onChangeStage", _g_get_onChangeStage);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onSurviveChangeStage", _g_get_onSurviveChangeStage);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onAchievementFinish", _g_get_onAchievementFinish);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onReduceReplaceCD", _g_get_onReduceReplaceCD);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onCreateTerrain", _g_get_onCreateTerrain);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onRefreshTerrain", _g_get_onRefreshTerrain);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onDestroyTerrain", _g_get_onDestroyTerrain);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onTerrainElementMoveNext", _g_get_onTerrainElementMoveNext);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onTerrainElementMoveTwo", _g_get_onTerrainElementMoveTwo);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onSetBlockExtraProp", _g_get_onSetBlockExtraProp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onRefreshBlockExtraProp", _g_get_onRefreshBlockExtraProp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onPvpRoundResult", _g_get_onPvpRoundResult);
            // combineMatrix is the only lower-case getter that is not an on* callback slot. It
            // closes the getter list and is also writable, as the last setter entry shows.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "combineMatrix", _g_get_combineMatrix);
            
			
			// Exactly 52 names are writable from Lua: Log, the 50 on* callback slots and
			// combineMatrix, and each of them also has a getter above. The other 28 getter names
			// are read-only from Lua because no setter is registered for them here.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Log", _s_set_Log);
            // Each assignment from Lua, such as combat.onInit = f, goes through its _s_set_
            // handler. How a nil or wrongly typed value is treated is decided in that handler, not
            // by this registration.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onInit", _s_set_onInit);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onStart", _s_set_onStart);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onEnd", _s_set_onEnd);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onLimitChange", _s_set_onLimitChange);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onBlockDestroy", _s_set_onBlockDestroy);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onBlockBright", _s_set_onBlockBright);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onBlockRefresh", _s_set_onBlockRefresh);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onNextBlock", _s_set_onNextBlock);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onAppearBlock", _s_set_onAppearBlock);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onFakeAppearBlock", _s_set_onFakeAppearBlock);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onResetMap", _s_set_onResetMap);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onSpawnNew", _s_set_onSpawnNew);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onReSpawnNew", _s_set_onReSpawnNew);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onSlightMoveObject", _s_set_onSlightMoveObject);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onMonsterLifeChange", _s_set_onMonsterLifeChange);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onHintBlocks", _s_set_onHintBlocks);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onHintObjects", _s_set_onHintObjects);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onMonsterEffectRefresh", _s_set_onMonsterEffectRefresh);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onMonsterEffectAdd", _s_set_onMonsterEffectAdd);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onMonsterEffectRemove", _s_set_onMonsterEffectRemove);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onMonsterEffectCast", _s_set_onMonsterEffectCast);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onMonsterEffectReduction", _s_set_onMonsterEffectReduction);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onMonsterEffectReset", _s_set_onMonsterEffectReset);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onReceiveDamage", _s_set_onReceiveDamage);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onCardEffectCast", _s_set_onCardEffectCast);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onCastAction", _s_set_onCastAction);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onAddEnergy", _s_set_onAddEnergy);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onCardEnergyChange", _s_set_onCardEnergyChange);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onMoveEnd", _s_set_onMoveEnd);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onRoundEnd", _s_set_onRoundEnd);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onMoveBegin", _s_set_onMoveBegin);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onReplace", _s_set_onReplace);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onReplaceReady", _s_set_onReplaceReady);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onFrozenBegin", _s_set_onFrozenBegin);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onFrozen", _s_set_onFrozen);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onFrozenEnd", _s_set_onFrozenEnd);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onDizzy", _s_set_onDizzy);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onDizzyEnd", _s_set_onDizzyEnd);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onChangeStage", _s_set_onChangeStage);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onSurviveChangeStage", _s_set_onSurviveChangeStage);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onAchievementFinish", _s_set_onAchievementFinish);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onReduceReplaceCD", _s_set_onReduceReplaceCD);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onCreateTerrain", _s_set_onCreateTerrain);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onRefreshTerrain", _s_set_onRefreshTerrain);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onDestroyTerrain", _s_set_onDestroyTerrain);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onTerrainElementMoveNext", _s_set_onTerrainElementMoveNext);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onTerrainElementMoveTwo", _s_set_onTerrainElementMoveTwo);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onSetBlockExtraProp", _s_set_onSetBlockExtraProp);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onRefreshBlockExtraProp", _s_set_onRefreshBlockExtraProp);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onPvpRoundResult", _s_set_onPvpRoundResult);
            // This is the last of the 52 setter registrations counted in BeginObjectRegister. Any
            // new writable field must be added inside this block, before EndObjectRegister, and
            // the count raised to match.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "combineMatrix", _s_set_combineMatrix);
            
			// Closing the object registration installs the filled method, getter and setter tables
			// for the type in this state. The five nulls supply no extra index or newindex
			// fallback, no base-type link and no array indexers, so this wrap adds no lookup path
			// beyond the names registered above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Starts the static side of the type, the table Lua reaches for Combat itself rather
		    // than for an instance. __CreateInstance is the handler used when Lua constructs a
		    // Combat through that table. The two zeros match the absence of static getters and
		    // static setters in this method.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			// Nothing is registered between BeginClassRegister and EndClassRegister. The class
			// side therefore offers only what these two calls set up, with construction going
			// through __CreateInstance. Like the object pair, this pair must run in order with the
			// Lua stack left unchanged between the two calls.
			Utils.EndClassRegister(type, L, translator);
        }
	}
}
