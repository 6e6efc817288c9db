/*
 * Exposes the C# type Ixvera.Gs.BonusMgr to Lua through xLua. __Register builds the instance
 * method table and the class table, and each static callback then runs when Lua uses the matching
 * name. Every callback follows one path: find the ObjectTranslator for the Lua state, read the
 * receiver and arguments from fixed stack indices, call the C# member, push any result, and return
 * how many values it left on the stack. Overloads are chosen by checking argument count and types
 * in a fixed order before any conversion, and C# exceptions are turned into Lua errors so they
 * never cross the native boundary.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks; the constructor does nothing and no instance state is shared
    /// between calls.
    /// </summary>
    public class MerGsBonusMgrWrap 
	{
        public MerGsBonusMgrWrap()
		{
		}
        
        /// <summary>
        /// The counts given to BeginObjectRegister (5 methods, no getters or setters) and
        /// BeginClassRegister (1 class field, 1 getter, 1 setter) size the tables and must match
        /// the RegisterFunc calls that follow. The negative index picks the table on the stack: -3
        /// is the method table, and in the class block -2 and -1 are the getter and setter tables.
        /// </summary>
        public static void __Register(IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Type type = typeof(Ixvera.Gs.BonusMgr);
			Utils.BeginObjectRegister(type, L, translator, 0, 5, 0, 0, -1);
			Utils.RegisterFunc(L, -3, "Init", _m_Init);
			Utils.RegisterFunc(L, -3, "DoBonus", _m_DoBonus);
			Utils.RegisterFunc(L, -3, "GetBonusDesc", _m_GetBonusDesc);
			Utils.RegisterFunc(L, -3, "GetBonusInPool", _m_GetBonusInPool);
			Utils.RegisterFunc(L, -3, "Test", _m_Test);
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
			// __CreateInstance becomes the constructor Lua calls through the class table. Instance
			// is registered in both the getter and setter tables, so reading and assigning the
			// static property from Lua each reach their own callback.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 1);
			Utils.RegisterFunc(L, -2, "Instance", _g_get_Instance);
			Utils.RegisterFunc(L, -1, "Instance", _s_set_Instance);
			Utils.EndClassRegister(type, L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
		{
		    
		    try {
		    
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// When Lua calls the class table with no arguments, only the class table sits at
				// index 1. Only the parameterless constructor is wrapped, so any extra argument
				// skips this branch and falls through to the error below.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					Ixvera.Gs.BonusMgr objClass = new Ixvera.Gs.BonusMgr();
					translator.Push(L, objClass);
					return 1;
				}
				
			}
			catch (Exception e)
			{
				// luaL_error raises a Lua error carrying the exception text, so Lua sees the
				// failure as an ordinary error; the int return only satisfies the callback
				// signature.
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			
			return LuaAPI.luaL_error(L, "invalid arguments to Mer.Gs.BonusMgr constructor!");
			
        }
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Init(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            // Index 1 holds the receiver, e.g. mgr in mgr:Init(). Init takes no arguments and
            // returns nothing, so 0 values are reported.
            Ixvera.Gs.BonusMgr gen_to_be_invoked = (Ixvera.Gs.BonusMgr)translator.FastGetCSObj(L, 1);
                        
            
            
                    
                    gen_to_be_invoked.Init(  );
                    
                    
                    
                    return 0;
                
            
            
        } catch (Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
    }
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_DoBonus(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            Ixvera.Gs.BonusMgr gen_to_be_invoked = (Ixvera.Gs.BonusMgr)translator.FastGetCSObj(L, 1);
            
            
            
            
            {
                    // lua_gettop counts the receiver too, so obj:DoBonus(p, arr, 't') gives 4.
                    int gen_param_count = LuaAPI.lua_gettop(L);
                    
                    // The array overload is tried first: a Dbase[] at index 3 takes this branch,
                    // while a single Dbase fails Assignable<Dbase[]> and reaches the next check.
                    // Index 4 must be a string or nil, and index 5 may be absent, nil or a string.
                    // Only index 5 of the trailing strings is type-checked.
                    if(gen_param_count >= 4&& translator.Assignable<Ixvera.Gs.PlayerData>(L, 2)&& translator.Assignable<Swift.Lib.Dbase[]>(L, 3)&&(LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING)&&(LuaTypes.LUA_TNONE == LuaAPI.lua_type(L, 5) || LuaAPI.lua_isnil(L, 5) || LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TSTRING))
                    {
                        Ixvera.Gs.PlayerData _p = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
                        Swift.Lib.Dbase[] _baseArr = (Swift.Lib.Dbase[])translator.GetObject(L, 3, typeof(Swift.Lib.Dbase[]));
                        System.String _funcType = LuaAPI.lua_tostring(L, 4);
                        // GetParams collects index 5 through the top as the params array. For
                        // example, obj:DoBonus(p, arr, 't', 'a', 'b') has top 6 and gives
                        // {'a','b'}, and a call ending at index 4 gives an empty array.
                        string[] _params = translator.GetParams<string>(L, 5);
                        
                        gen_to_be_invoked.DoBonus( _p, _baseArr, _funcType, _params );
                        
                        
                        
                        return 0;
                    }
                    // Same argument rules as the branch above, but for the overload taking a
                    // single Dbase.
                    if(gen_param_count >= 4&& translator.Assignable<Ixvera.Gs.PlayerData>(L, 2)&& translator.Assignable<Swift.Lib.Dbase>(L, 3)&&(LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING)&&(LuaTypes.LUA_TNONE == LuaAPI.lua_type(L, 5) || LuaAPI.lua_isnil(L, 5) || LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TSTRING))
                    {
                        Ixvera.Gs.PlayerData _p = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
                        Swift.Lib.Dbase _base = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                        System.String _funcType = LuaAPI.lua_tostring(L, 4);
                        string[] _params = translator.GetParams<string>(L, 5);
                        
                        gen_to_be_invoked.DoBonus( _p, _base, _funcType, _params );
                        
                        
                        
                        return 0;
                    }
                }
                
            
            
        } catch (Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        // Reached when neither overload's checks pass, for example with fewer than 4 stack values
        // or a number at index 4.
        return LuaAPI.luaL_error(L, "invalid arguments to Mer.Gs.BonusMgr.DoBonus!");
    }
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetBonusDesc(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            Ixvera.Gs.BonusMgr gen_to_be_invoked = (Ixvera.Gs.BonusMgr)translator.FastGetCSObj(L, 1);
            // No count or type check is made before conversion; if the cast fails, the exception
            // is caught below and reported as a Lua error.
            Swift.Lib.Dbase[] _baseList = (Swift.Lib.Dbase[])translator.GetObject(L, 2, typeof(Swift.Lib.Dbase[]));
            
            
                
                {
                    
                    string gen_ret = gen_to_be_invoked.GetBonusDesc( _baseList );
                    // The string result is pushed as one Lua value, hence the return of 1.
                    LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            
        } catch (Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
    }
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetBonusInPool(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            Ixvera.Gs.BonusMgr gen_to_be_invoked = (Ixvera.Gs.BonusMgr)translator.FastGetCSObj(L, 1);
            
            
            
            
            {
                    // Exact counts separate the two overloads. 8 stack values (receiver plus seven
                    // arguments) select the form taking bonusCount, 7 select the form without it,
                    // and any other count falls to the error at the end.
                    int gen_param_count = LuaAPI.lua_gettop(L);
                    
                    // Indices 6 and 8 must be Lua numbers and index 7 a string or nil; the
                    // remaining indices must be assignable to their C# types.
                    if(gen_param_count == 8&& translator.Assignable<Ixvera.Gs.PlayerData>(L, 2)&& translator.Assignable<Swift.RandomUtil.RandomGen>(L, 3)&& translator.Assignable<Swift.Lib.Dbase>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>>(L, 5)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 6)&&(LuaAPI.lua_isnil(L, 7) || LuaAPI.lua_type(L, 7) == LuaTypes.LUA_TSTRING)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 8))
                    {
                        Ixvera.Gs.PlayerData _p = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
                        Swift.RandomUtil.RandomGen _randomGen = (Swift.RandomUtil.RandomGen)translator.GetObject(L, 3, typeof(Swift.RandomUtil.RandomGen));
                        Swift.Lib.Dbase _baseBonus = (Swift.Lib.Dbase)translator.GetObject(L, 4, typeof(Swift.Lib.Dbase));
                        System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> _baseIdDict = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>));
                        int _bonusTmpltId = LuaAPI.xlua_tointeger(L, 6);
                        System.String _bonusReasonType = LuaAPI.lua_tostring(L, 7);
                        int _bonusCount = LuaAPI.xlua_tointeger(L, 8);
                        
                        {
                            // The Dbase result goes back through the translator as one Lua value.
                            Swift.Lib.Dbase gen_ret = gen_to_be_invoked.GetBonusInPool( _p, _randomGen, _baseBonus, _baseIdDict, _bonusTmpltId, _bonusReasonType, _bonusCount );
                            translator.Push(L, gen_ret);
                            
                            
                            
                            return 1;
                        }
                        
                    }
                    if(gen_param_count == 7&& translator.Assignable<Ixvera.Gs.PlayerData>(L, 2)&& translator.Assignable<Swift.RandomUtil.RandomGen>(L, 3)&& translator.Assignable<Swift.Lib.Dbase>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>>(L, 5)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 6)&&(LuaAPI.lua_isnil(L, 7) || LuaAPI.lua_type(L, 7) == LuaTypes.LUA_TSTRING))
                    {
                        Ixvera.Gs.PlayerData _p = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
                        Swift.RandomUtil.RandomGen _randomGen = (Swift.RandomUtil.RandomGen)translator.GetObject(L, 3, typeof(Swift.RandomUtil.RandomGen));
                        Swift.Lib.Dbase _baseBonus = (Swift.Lib.Dbase)translator.GetObject(L, 4, typeof(Swift.Lib.Dbase));
                        System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> _baseIdDict = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>));
                        int _bonusTmpltId = LuaAPI.xlua_tointeger(L, 6);
                        System.String _bonusReasonType = LuaAPI.lua_tostring(L, 7);
                        
                        {
                            // The seven-value form passes no bonusCount, leaving that value to the
                            // C# GetBonusInPool signature.
                            Swift.Lib.Dbase gen_ret = gen_to_be_invoked.GetBonusInPool( _p, _randomGen, _baseBonus, _baseIdDict, _bonusTmpltId, _bonusReasonType );
                            translator.Push(L, gen_ret);
                            
                            
                            
                            return 1;
                        }
                        
                    }
                }
                
            
        } catch (Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        return LuaAPI.luaL_error(L, "invalid arguments to Mer.Gs.BonusMgr.GetBonusInPool!");
    }
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Test(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            Ixvera.Gs.BonusMgr gen_to_be_invoked = (Ixvera.Gs.BonusMgr)translator.FastGetCSObj(L, 1);
            Ixvera.Gs.PlayerData _p = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
            Swift.Lib.Dbase _story = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
            
                
                {
                    
                    // As in GetBonusDesc, the arguments are converted without checks, and the
                    // Dbase result is pushed as one value.
                    Swift.Lib.Dbase gen_ret = gen_to_be_invoked.Test( _p, _story );
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            
        } catch (Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
    }
        
        
        
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Instance(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Pushes the current static Instance; this getter reads nothing from the stack.
                translator.Push(L, Ixvera.Gs.BonusMgr.Instance);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_Instance(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// For a static setter the assigned value sits at index 1. The assignment replaces
				// Instance for every later reader in C# and Lua.
				Ixvera.Gs.BonusMgr.Instance = (Ixvera.Gs.BonusMgr)translator.GetObject(L, 1, typeof(Ixvera.Gs.BonusMgr));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
	}
}
