/*
 * Exposes MileTro.CardEffectPlayer to Lua through xLua. __Register must run for a Lua state before
 * Lua can use the type. It sets up the instance metatable with four methods and a class table
 * whose call handler is __CreateInstance. Each callback follows the same path: it finds the
 * ObjectTranslator for the Lua state, converts stack slots into C# values, and invokes the
 * matching member. Any C# exception is turned into a Lua error, so it never unwinds into native
 * Lua code.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class MileTroCardEffectPlayerWrap 
    {
        public MileTroCardEffectPlayerWrap()
		{
		}

        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.CardEffectPlayer);
            // The 4 is the number of instance methods and must match the RegisterFunc calls below;
            // the zeros mean no metamethods, getters or setters. Change the count whenever a
            // method is added or removed.
            Utils.BeginObjectRegister(type, L, translator, 0, 4, 0, 0, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Dispose", _m_Dispose);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Trigger", _m_Trigger);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Play", _m_Play);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Update", _m_Update);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

			// Registers __CreateInstance as the handler that runs when Lua calls the class table,
			// so CardEffectPlayer(combat) in Lua reaches the constructor.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the class table passed by the call, so CardEffectPlayer(combat)
                // gives a top of 2. Any other count, or a slot 2 that is not a CFCombat, skips
                // this branch and ends in the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 2 && translator.Assignable<MileTro.CFCombat>(L, 2))
                {
                    MileTro.CFCombat _combat = (MileTro.CFCombat)translator.GetObject(L, 2, typeof(MileTro.CFCombat));
                    
                    MileTro.CardEffectPlayer obj = new MileTro.CardEffectPlayer(_combat);
                    // The new object goes onto the Lua stack, and returning 1 tells Lua that one
                    // result was produced.
                    translator.Push(L, obj);
                    
                    return 1;
                }
                
            }
            catch(Exception e)
            {
                // Builds the Lua error message from the exception text, so script errors show the
                // C# stack trace.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.CardEffectPlayer constructor!");
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Dispose(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the receiver of a colon call such as player:Dispose(). If it holds
                // some other C# type, the cast throws, and the catch below reports the error.
                MileTro.CardEffectPlayer gen_to_be_invoked = (MileTro.CardEffectPlayer)translator.FastGetCSObj(L, 1);
                {
                    
                    gen_to_be_invoked.Dispose(  );
                    
                    
                    
                    // Returning 0 means the call gives Lua no results, which matches the void
                    // method.
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Trigger(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.CardEffectPlayer gen_to_be_invoked = (MileTro.CardEffectPlayer)translator.FastGetCSObj(L, 1);
                    // Unlike the constructor, this method does not check the argument count. In
                    // player:Trigger(effect, args), slot 2 is converted to the effect and slot 3
                    // to a string-keyed dictionary.
                    Ixvera.Gs.CardEffect _ef = (Ixvera.Gs.CardEffect)translator.GetObject(L, 2, typeof(Ixvera.Gs.CardEffect));
                    System.Collections.Generic.Dictionary<string, object> _arg = (System.Collections.Generic.Dictionary<string, object>)translator.GetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, object>));
                    
                    gen_to_be_invoked.Trigger( _ef, _arg );
                    
                    
                    
                    return 0;
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Play(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.CardEffectPlayer gen_to_be_invoked = (MileTro.CardEffectPlayer)translator.FastGetCSObj(L, 1);
                {
                    
                    // Follows the same receiver-only pattern as Dispose: no arguments are read
                    // past slot 1.
                    gen_to_be_invoked.Play(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Update(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.CardEffectPlayer gen_to_be_invoked = (MileTro.CardEffectPlayer)translator.FastGetCSObj(L, 1);
                {
                    
                    // Like Play, this passes no values either way, so any state change stays
                    // inside the C# object.
                    gen_to_be_invoked.Update(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
