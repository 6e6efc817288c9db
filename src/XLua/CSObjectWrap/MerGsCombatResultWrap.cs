/*
 * Exposes Ixvera.Gs.CombatResult to Lua through xLua. __Register must run for a Lua state before
 * scripts use the type: it binds a constructor plus getter/setter pairs for IsWin and userOperate.
 * Every callback finds the ObjectTranslator tied to the Lua state, reads the target object from
 * stack slot 1, and turns any C# exception into a Lua error rather than letting it cross the
 * native boundary.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    public class MerGsCombatResultWrap
    {
		private static LuaDLL.lua_CSFunction ltf = null;
		private static LuaDLL.lua_CSFunction ltg = null;
		private static LuaDLL.lua_CSFunction lth = null;
		private static LuaDLL.lua_CSFunction lti = null;
		private static LuaDLL.lua_CSFunction ltj = null;
	
        public static void __Register(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Ixvera.Gs.CombatResult);
            // The counts reserve room for 0 metamethods, 0 methods, 2 getters and 2 setters, which
            // matches the four RegisterFunc calls below; adding a member means raising the
            // matching count.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 2, 2, -1);
			
			
			
			
			
            
            // Getters and setters share a Lua name and are told apart by which table index they
            // are stored under.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsWin", _g_get_IsWin);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "userOperate", _g_get_userOperate);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsWin", _s_set_IsWin);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "userOperate", _s_set_userOperate);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // __CreateInstance runs when Lua calls the class table as a function.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
		{
			try
            {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            	// The class table itself is the only stack entry, so the constructor accepts only
            	// a call with no arguments; any argument count falls through to the error below.
            	if(LuaAPI.lua_gettop(L) == 1)
				{
					
					Ixvera.Gs.CombatResult gen_ret = new Ixvera.Gs.CombatResult();
					translator.Push(L, gen_ret);
						
					
				
					return 1;
				}
			}
			catch(Exception gen_e)
            {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
			
			return LuaAPI.luaL_error(L, "invalid arguments to Mer.Gs.CombatResult constructor!");
        }
        
		
		
        
		
        
        
		
		
		
		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsWin(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Slot 1 holds the CombatResult that the field is being read from.
			    Ixvera.Gs.CombatResult gen_to_be_invoked = (Ixvera.Gs.CombatResult)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsWin);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returning 1 tells Lua that one value was pushed.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_userOperate(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Ixvera.Gs.CombatResult gen_to_be_invoked = (Ixvera.Gs.CombatResult)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.userOperate);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsWin(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Ixvera.Gs.CombatResult gen_to_be_invoked = (Ixvera.Gs.CombatResult)translator.FastGetCSObj(L, 1);
                // The value comes from slot 2 and follows Lua truthiness: nil and false give
                // false, while any other value, including 0, gives true.
                gen_to_be_invoked.IsWin = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters push nothing, so they return 0.
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_userOperate(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Ixvera.Gs.CombatResult gen_to_be_invoked = (Ixvera.Gs.CombatResult)translator.FastGetCSObj(L, 1);
                // The translator converts the Lua value in slot 2 into a UserOperate array before
                // it is assigned.
                gen_to_be_invoked.userOperate = (Ixvera.Gs.UserOperate[])translator.GetObject(L, 2, typeof(Ixvera.Gs.UserOperate[]));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
		
		
		
    }
}
