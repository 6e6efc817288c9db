/*
 * Exposes the CombatEventId enum to Lua as a class table of named integer constants, with no
 * instance members and no usable constructor. __Register first builds an empty object metatable.
 * It then fills the class table with each enum member cast to int, so Lua scripts compare and pass
 * plain numbers. These are the same ints that the CombatEventTrigger bindings read as event ids.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class MerGsCombatEventIdWrap
    {
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
			// luaL_error raises a Lua error, so calling the class from Lua fails instead of
			// producing a value; the return only satisfies the callback signature.
			return LuaDLL.Lua.luaL_error(L, "Mer.Gs.CombatEventId does not have a constructor!");
        }
		
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Ixvera.Gs.CombatEventId);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null, null,
                    null, null);

			Utils.BeginClassRegister(type, L, __CreateInstance, 12, 0, 0);
			// Index -4 addresses the class table that BeginClassRegister left on the stack beneath
			// its helper tables, so each RegisterObject call must stay between BeginClassRegister
			// and EndClassRegister.
			Utils.RegisterObject(L, translator, -4, "EvtBeforePutToStorage", ((int)Ixvera.Gs.CombatEventId.EvtBeforePutToStorage));
			Utils.RegisterObject(L, translator, -4, "EvtAfterPutToStorage", ((int)Ixvera.Gs.CombatEventId.EvtAfterPutToStorage));
			Utils.RegisterObject(L, translator, -4, "EvtGenerateNext", ((int)Ixvera.Gs.CombatEventId.EvtGenerateNext));
			Utils.RegisterObject(L, translator, -4, "EvtMakeObject", ((int)Ixvera.Gs.CombatEventId.EvtMakeObject));
			Utils.RegisterObject(L, translator, -4, "EvtExsitObject", ((int)Ixvera.Gs.CombatEventId.EvtExsitObject));
			Utils.RegisterObject(L, translator, -4, "EvtHeroAttack", ((int)Ixvera.Gs.CombatEventId.EvtHeroAttack));
			Utils.RegisterObject(L, translator, -4, "EvtLightningAttack", ((int)Ixvera.Gs.CombatEventId.EvtLightningAttack));
			Utils.RegisterObject(L, translator, -4, "EvtAfterCardSkillCast", ((int)Ixvera.Gs.CombatEventId.EvtAfterCardSkillCast));
			Utils.RegisterObject(L, translator, -4, "EvtMakeSameObject", ((int)Ixvera.Gs.CombatEventId.EvtMakeSameObject));
			Utils.RegisterObject(L, translator, -4, "EvtRoundEnd", ((int)Ixvera.Gs.CombatEventId.EvtRoundEnd));
			Utils.RegisterObject(L, translator, -4, "EvtPutNextToBlock", ((int)Ixvera.Gs.CombatEventId.EvtPutNextToBlock));
			
            Utils.EndClassRegister(type, L, translator);
        }
    }
}
