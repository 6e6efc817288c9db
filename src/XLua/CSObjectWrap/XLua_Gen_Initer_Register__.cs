using System;
using System.Collections.Generic;
using XLua;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no state and declares no members; its only job is the one-time work done in the static
    /// constructor below.
    /// </summary>
    public class XLua_Gen_Initer_Register__
    {
	    /// <summary>
	    /// A static constructor runs at most once per application domain, so the initer below is
	    /// added to LuaEnv once, however many times this class is touched.
	    /// </summary>
	    static XLua_Gen_Initer_Register__()
	    {
		    // The lambda is stored, not run here. It runs against each LuaEnv's own translator, so
		    // every environment gets its own copy of these loaders.
		    LuaEnv.AddIniter((luaenv, translator) => {
			    // DelayWrapLoader only records the type and its register callback. The callback
			    // runs when a script first reaches that type, so startup cost does not grow with
			    // the length of this list.
			    // UnityEngine.Object is distinct from System.Object. Scripts that handle Unity
			    // assets and components go through this wrapper.
			    // These vector, quaternion, colour, ray and bounds entries are value types. The
			    // wrapper handles them whenever scripts pass them in or get them back.
			    // Time, Resources, Mathf, Graphics and Debug are used mostly through static
			    // members. Their wrappers are loaded on the first static access from a script.
			    // Each closed generic type needs its own entry. List<int> and List<string> are
			    // registered separately, and other List<T> types get no dedicated wrapper from
			    // this list.
			    // WaitForSeconds is exposed so scripts can build yield instructions to hand to
			    // Unity coroutines.
			    // UnityEngine.UI types are registered one by one. Base classes of these controls,
			    // such as Selectable or Graphic, get no entry of their own in this list.
			    // From here on the entries are project and plugin types. Each wrapper must match
			    // the public surface of its type, so renaming or removing a member there means
			    // rebuilding that wrapper.
			    // The tweening helpers below are separate types, and each one that scripts use
			    // needs its own line.
			    translator.DelayWrapLoader(typeof(iTweenX), iTweenXWrap.__Register);
			    // Only SkeletonAnimation is exposed from Spine, so other Spine runtime types have
			    // no dedicated wrapper.
			    // Type names are used exactly as declared. Correcting a spelling in the type means
			    // updating both the typeof and the wrapper class name.
			    translator.DelayWrapLoader(typeof(CommonLayerExtra), CommonLayerExtraWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Common.GlobalConst), MerCommonGlobalConstWrap.__Register);
			    // Nested types such as ETTParameter and ETTType have their own entries, because a
			    // wrapper for an outer type does not cover the types nested inside it.
			    // Enums nested in EasyTouch classes are registered so scripts can read their
			    // values by name.
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter), HedgehogTeamEasyTouchEasyTouchTriggerETTParameterWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType), HedgehogTeamEasyTouchEasyTouchTriggerETTTypeWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.QuickBase.GameObjectType), HedgehogTeamEasyTouchQuickBaseGameObjectTypeWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.QuickBase.DirectAction), HedgehogTeamEasyTouchQuickBaseDirectActionWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction), HedgehogTeamEasyTouchQuickBaseAffectedAxesActionWrap.__Register);
			    // Nested delegate or event types each need a wrapper so scripts can use them.
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering), HedgehogTeamEasyTouchQuickLongTapActionTriggeringWrap.__Register);
			    // ActionTiggering is kept as spelled because it must match the declared nested
			    // type name.
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering), HedgehogTeamEasyTouchQuickPinchActionTiggeringWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection), HedgehogTeamEasyTouchQuickPinchActionPinchDirectionWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering), HedgehogTeamEasyTouchQuickSwipeActionTriggeringWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection), HedgehogTeamEasyTouchQuickSwipeSwipeDirectionWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.QuickTap.ActionTriggering), HedgehogTeamEasyTouchQuickTapActionTriggeringWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.QuickTouch), HedgehogTeamEasyTouchQuickTouchWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering), HedgehogTeamEasyTouchQuickTouchActionTriggeringWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.QuickTwist), HedgehogTeamEasyTouchQuickTwistWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.QuickTwist.OnTwistAction), HedgehogTeamEasyTouchQuickTwistOnTwistActionWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering), HedgehogTeamEasyTouchQuickTwistActionTiggeringWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection), HedgehogTeamEasyTouchQuickTwistActionRotationDirectionWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.EasyTouch.GesturePriority), HedgehogTeamEasyTouchEasyTouchGesturePriorityWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection), HedgehogTeamEasyTouchEasyTouchDoubleTapDetectionWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.EasyTouch.GestureType), HedgehogTeamEasyTouchEasyTouchGestureTypeWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection), HedgehogTeamEasyTouchEasyTouchSwipeDirectionWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod), HedgehogTeamEasyTouchEasyTouchTwoFingerPickMethodWrap.__Register);
			    translator.DelayWrapLoader(typeof(HedgehogTeam.EasyTouch.EasyTouch.EvtType), HedgehogTeamEasyTouchEasyTouchEvtTypeWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.IAPMgr), MileTroIAPMgrWrap.__Register);
			    // An interface is listed next to its implementing class. Scripts holding the
			    // interface type then still resolve members through its own wrapper.
			    translator.DelayWrapLoader(typeof(MileTro.IExecuteNode), MileTroIExecuteNodeWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.ParallelNode), MileTroParallelNodeWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.SuspendNode), MileTroSuspendNodeWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.CardEffectPlayer), MileTroCardEffectPlayerWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.DestroySoundTriggerInfo), MileTroDestroySoundTriggerInfoWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TriggerMgr), MileTroTriggerMgrWrap.__Register);
			    // A nested class is named with its outer type in both the typeof and the wrapper
			    // name, for example TriggerMgr.SeqInfo becoming MileTroTriggerMgrSeqInfoWrap.
			    translator.DelayWrapLoader(typeof(MileTro.TriggerMgr.SeqInfo), MileTroTriggerMgrSeqInfoWrap.__Register);
			    // The Mer.Common constant and enum types from here down give scripts the same
			    // values the C# side uses. Changing an enum member therefore needs its wrapper
			    // rebuilt to stay in step.
			    translator.DelayWrapLoader(typeof(Ixvera.Common.AttackType), MerCommonAttackTypeWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Common.PropertyType), MerCommonPropertyTypeWrap.__Register);
			    // Every concrete achievement, card effect, terrain and bonus subclass is listed on
			    // its own. A new subclass that scripts must touch directly needs its own line
			    // added.
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.MakeObjectQuicklyAchievement), MerGsMakeObjectQuicklyAchievementWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.NoEquipCardAchievement), MerGsNoEquipCardAchievementWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.NoEquipPropertyAchievement), MerGsNoEquipPropertyAchievementWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.MakeObjectUpgrade), MerGsMakeObjectUpgradeWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.MoreComboWhenAttack), MerGsMoreComboWhenAttackWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.MoreCrazyAttack), MerGsMoreCrazyAttackWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.MoreDamageWhenExistBuff), MerGsMoreDamageWhenExistBuffWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.MoreDamageWhenExistX), MerGsMoreDamageWhenExistXWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.MoreDamageWhenExistXWithAttackProp), MerGsMoreDamageWhenExistXWithAttackPropWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.MoreDamageWhenFrozen), MerGsMoreDamageWhenFrozenWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.MoreDamageWhenXToY), MerGsMoreDamageWhenXToYWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.NormalSwordLightning), MerGsNormalSwordLightningWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.NormalSwordMoreDamage), MerGsNormalSwordMoreDamageWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.NormalSwordRage), MerGsNormalSwordRageWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.CombatEventTrigger), MerGsCombatEventTriggerWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.CombatEventTrigger.EventEntry), MerGsCombatEventTriggerEventEntryWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.CombatEventTrigger.EventData), MerGsCombatEventTriggerEventDataWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.CombatProp), MerGsCombatPropWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.CombatResult), MerGsCombatResultWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.CombatEventId), MerGsCombatEventIdWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.Combat), MerGsCombatWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.BTerrainData), MerGsBTerrainDataWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.BlockExtraData), MerGsBlockExtraDataWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.BonusMgr), MerGsBonusMgrWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.PlayerDataOperator), MerGsPlayerDataOperatorWrap.__Register);
			    // IProfile is an interface with a dedicated wrapper. Scripts can call through it
			    // without knowing which concrete profile class they hold.
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.StageContainer), MerGsStageContainerWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.BonusFunc), MerGsBonusFuncWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.BonusCoinFunc), IxveraGsBonusCoinFuncWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.BonusGemFunc), MerGsBonusGemFuncWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.BonusDiamondFunc), IxveraGsBonusDiamondFuncWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.BonusExpFunc), IxveraGsBonusExpFuncWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.BonusClearTicketFunc), IxveraGsBonusClearTicketFuncWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.BonusHeartFunc), MerGsBonusHeartFuncWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.BonusRuneFunc), MerGsBonusRuneFuncWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.BonusCardFunc), MerGsBonusCardFuncWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.BonusCardOverflowFunc), MerGsBonusCardOverflowFuncWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.BonusChipFunc), IxveraGsBonusChipFuncWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.CombatUtil), MerGsCombatUtilWrap.__Register);
			    translator.DelayWrapLoader(typeof(Ixvera.Gs.NamedUtil), MerGsNamedUtilWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.MessageDispatcher), MileTroMessageDispatcherWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.NetworkBehaviour), MileTroNetworkBehaviourWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.NetworkBehaviour.RpcRequestInfo), MileTroNetworkBehaviourRpcRequestInfoWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.IResourceLoader), MileTroIResourceLoaderWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.PreLoading), MileTroPreLoadingWrap.__Register);
			    // Comparer0 is used as declared; the wrapper name follows the nested-type naming
			    // pattern.
			    translator.DelayWrapLoader(typeof(MileTro.ResourceMgr), MileTroResourceMgrWrap.__Register);
			    // Utils.ByteBuffer is a nested type and needs its own loader apart from Utils.
			    // Type names that begin with a lowercase letter, such as sTweenUtil, keep that
			    // case in the wrapper class name.
			    translator.DelayWrapLoader(typeof(MileTro.sTweenUtil), MileTrosTweenUtilWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.sTweenUtil.ValueTosTween), MileTrosTweenUtilValueTosTweenWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.KochavaMgr), MileTroKochavaMgrWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.Startup), MileTroStartupWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.DlgMgr.DlgLoadRequest), MileTroDlgMgrDlgLoadRequestWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.MapMgr), MileTroMapMgrWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.GameSession), MileTroGameSessionWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.BeachCloudGenerator), MileTroBeachCloudGeneratorWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.MapBhr), MileTroMapBhrWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.MapChapterBhr), MileTroMapChapterBhrWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.MapObject), MileTroMapObjectWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.MapObjectEffect), MileTroMapObjectEffectWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.MapViewer), MileTroMapViewerWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.MoveCamera), MileTroMoveCameraWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.EffectBhr), MileTroEffectBhrWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TreasureBoxBhr), MileTroTreasureBoxBhrWrap.__Register);
			    // Each InitStage unit is nested and registered separately so scripts can reach
			    // them individually.
			    // Test and GM helper types are registered the same way as gameplay types. They are
			    // loaded only if a script actually reaches them.
			    translator.DelayWrapLoader(typeof(MileTro.TriggerBase), MileTroTriggerBaseWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TriggerCardCanUpgrade), MileTroTriggerCardCanUpgradeWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TriggerCoin), MileTroTriggerCoinWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TriggerCollectStars), MileTroTriggerCollectStarsWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TriggerEquipingCard), MileTroTriggerEquipingCardWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TriggerNoEquipingCard), MileTroTriggerNoEquipingCardWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TriggerNoSpecialSign), MileTroTriggerNoSpecialSignWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TriggerPlayerLevel), MileTroTriggerPlayerLevelWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TutorialExcuteNode), MileTroTutorialExcuteNodeWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TutorialHandleMoveNode), MileTroTutorialHandleMoveNodeWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TutorialHideNode), MileTroTutorialHideNodeWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TutorialScrollNode), MileTroTutorialScrollNodeWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TutorialSetTopNode), MileTroTutorialSetTopNodeWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TutorialSetUIPosNode), MileTroTutorialSetUIPosNodeWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TutorialTalkNode), MileTroTutorialTalkNodeWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TutorailInfo), MileTroTutorailInfoWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TutorialStepInfo), MileTroTutorialStepInfoWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TutorialDramaType), MileTroTutorialDramaTypeWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TutorialMgr.TriggerType), MileTroTutorialMgrTriggerTypeWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TutorialTriggerInfo), MileTroTutorialTriggerInfoWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.DlgActiveStyle), MileTroDlgActiveStyleWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.ListViewEx.Direction), MileTroListViewExDirectionWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.ListViewEx.ListViewItem), MileTroListViewExListViewItemWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.PassEventTriggerListener.PassPointerEvent), MileTroPassEventTriggerListenerPassPointerEventWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.DifficultyInfoCtrl), MileTroDifficultyInfoCtrlWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.PortraitItemCtrl), MileTroPortraitItemCtrlWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.SurviveStageCtrl), MileTroSurviveStageCtrlWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.DifficultySelectDlg), MileTroDifficultySelectDlgWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.EffectDescDlg), MileTroEffectDescDlgWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.MaskBlockUIDlg), MileTroMaskBlockUIDlgWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.NamedDlg), MileTroNamedDlgWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.OpenBoxDlg), MileTroOpenBoxDlgWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.PrepareDlg), MileTroPrepareDlgWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.PrepareTipDlg), MileTroPrepareTipDlgWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.SurviveDlg), MileTroSurviveDlgWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.TutorialDlg), MileTroTutorialDlgWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.StageType), MileTroStageTypeWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.CanvasType), MileTroCanvasTypeWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.CombatCancelReason), MileTroCombatCancelReasonWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.MathUtils), MileTroMathUtilsWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.MessageBoxType), MileTroMessageBoxTypeWrap.__Register);
			    translator.DelayWrapLoader(typeof(MileTro.MessageBox), MileTroMessageBoxWrap.__Register);
			    // The coroutine runner is registered so script-side coroutine helpers can drive
			    // Unity coroutines through it.
			    
			    // An interface bridge differs from the wrappers above. It lets a Lua table stand
			    // in for a C# IEnumerator, so a script can hand an enumerator to code that expects
			    // one, such as StartCoroutine.
			    
		    });
	    }
    }
    
}

namespace XLua
{
    public partial class ObjectTranslator
    {
        // Making the first translator runs the static constructor above, which adds the initer.
        static XLua.CSObjectWrap.XLua_Gen_Initer_Register__ s_gen_reg_dumb_obj = new XLua.CSObjectWrap.XLua_Gen_Initer_Register__();
        static XLua.CSObjectWrap.XLua_Gen_Initer_Register__ gen_reg_dumb_obj {get{return s_gen_reg_dumb_obj;}}
    }
}
