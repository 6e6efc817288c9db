/*
 * Exposes Ixvera.Gs.StageContainer to Lua through xLua. __Register builds the tables for the
 * object's methods and getters, and a class table whose constructor calls land in
 * __CreateInstance. Each callback follows the same pattern: it finds the ObjectTranslator for the
 * Lua state, reads the C# target and arguments from the Lua stack, calls the real member, pushes
 * the result and returns the count of pushed values. Any C# exception becomes a Lua error carrying
 * the exception text, so Lua callers see failures as ordinary script errors. The two properties
 * are readable only, because no setters are registered.
 */
using System;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public class MerGsStageContainerWrap 
    {
		private static XLua.LuaDLL.lua_CSFunction cachedCallback1;
		private static XLua.LuaDLL.lua_CSFunction cachedCallback2;
		private static XLua.LuaDLL.lua_CSFunction cachedCallback3;
		private static XLua.LuaDLL.lua_CSFunction cachedCallback4;
		private static XLua.LuaDLL.lua_CSFunction cachedCallback5;
		
		public static void __Register(RealStatePtr L)
		{
			
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Ixvera.Gs.StageContainer);
			// The counts 0, 2, 2, 0 must match what is registered below: no metamethods, two
			// methods, two getters and no setters. Adding a member means raising the matching
			// count.
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 2, 0, -1);
			
			
			// Index -3 is the methods table that BeginObjectRegister leaves on the stack, and -2
			// below is the getters table.
			Utils.RegisterFunc(L, -3, "GetData", _m_GetData);
            			Utils.RegisterFunc(L, -3, "CreateStage", _m_CreateStage);
			
			
			
			
			Utils.RegisterFunc(L, -2, "RefreshKey", _g_get_RefreshKey);
			Utils.RegisterFunc(L, -2, "Diffculty", _g_get_Diffculty);
						
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

		    // Calling the class table from Lua, as in a constructor call, is routed to
		    // __CreateInstance.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			Utils.EndClassRegister(type, L, translator);
		}
		
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Slot 1 holds the class table itself, so constructor arguments start at slot 2
				// and gettop is one more than the argument count. Overloads are tried in order. A
				// two-argument call therefore first tries a Dbase in slot 3, and falls to the
				// callback form only when that check fails.
				if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<Swift.IDataDomain>(L, 2) && translator.Assignable<Swift.Lib.Dbase>(L, 3)) 
				{
					Swift.IDataDomain _dataDomain = (Swift.IDataDomain)translator.GetObject(L, 2, typeof(Swift.IDataDomain));
					Swift.Lib.Dbase _DbaseForMod = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
					
					var gen_ret = new Ixvera.Gs.StageContainer(_dataDomain, _DbaseForMod);
					translator.Push(L, gen_ret);
					return 1;
				}
				// With only a data domain given, Dbase receives an explicit typed null so that the
				// two-parameter C# constructor is chosen.
				if(LuaAPI.lua_gettop(L) == 2 && translator.Assignable<Swift.IDataDomain>(L, 2)) 
				{
					Swift.IDataDomain _dataDomain = (Swift.IDataDomain)translator.GetObject(L, 2, typeof(Swift.IDataDomain));
					
					var gen_ret = new Ixvera.Gs.StageContainer(_dataDomain, (Swift.Lib.Dbase)null);
					translator.Push(L, gen_ret);
					return 1;
				}
				if(LuaAPI.lua_gettop(L) == 4 && translator.Assignable<Swift.IDataDomain>(L, 2) && translator.Assignable<CreatEntityCallback>(L, 3) && translator.Assignable<Swift.Lib.Dbase>(L, 4)) 
				{
					Swift.IDataDomain _dataDomain = (Swift.IDataDomain)translator.GetObject(L, 2, typeof(Swift.IDataDomain));
					// GetDelegate turns the Lua value in slot 3 into a CreatEntityCallback
					// delegate that the container can invoke from C#.
					CreatEntityCallback _cb = translator.GetDelegate<CreatEntityCallback>(L, 3);
					Swift.Lib.Dbase _DbaseForMod = (Swift.Lib.Dbase)translator.GetObject(L, 4, typeof(Swift.Lib.Dbase));
					
					var gen_ret = new Ixvera.Gs.StageContainer(_dataDomain, _cb, _DbaseForMod);
					translator.Push(L, gen_ret);
					return 1;
				}
				if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<Swift.IDataDomain>(L, 2) && translator.Assignable<CreatEntityCallback>(L, 3)) 
				{
					Swift.IDataDomain _dataDomain = (Swift.IDataDomain)translator.GetObject(L, 2, typeof(Swift.IDataDomain));
					CreatEntityCallback _cb = translator.GetDelegate<CreatEntityCallback>(L, 3);
					
					var gen_ret = new Ixvera.Gs.StageContainer(_dataDomain, _cb, (Swift.Lib.Dbase)null);
					translator.Push(L, gen_ret);
					return 1;
				}
				
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached when no overload matched both the argument count and the argument types.
            return LuaAPI.luaL_error(L, "invalid arguments to Mer.Gs.StageContainer constructor!");
            
        }
		
		
		
		
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetData(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                
                // Slot 1 is the receiver, as in the colon call container:GetData(id). FastGetCSObj
                // returns it as a plain object, so a wrong receiver surfaces as a cast exception,
                // which the catch below reports to Lua.
                Ixvera.Gs.StageContainer gen_to_be_invoked = (Ixvera.Gs.StageContainer)translator.FastGetCSObj(L, 1);
                
                // xlua_tointeger converts slot 2 to an integer, so a Lua call with 7 passes 7 as
                // the id.
                var _id  = LuaAPI.xlua_tointeger(L, 2);
            
                var gen_ret = gen_to_be_invoked.GetData( _id );
                translator.Push(L, gen_ret);
            
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateStage(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                
                Ixvera.Gs.StageContainer gen_to_be_invoked = (Ixvera.Gs.StageContainer)translator.FastGetCSObj(L, 1);
                
                var _id  = LuaAPI.xlua_tointeger(L, 2);
            
                // Uses the same calling pattern as GetData: the receiver is in slot 1, the integer
                // id in slot 2, and one return value is pushed.
                var gen_ret = gen_to_be_invoked.CreateStage( _id );
                translator.Push(L, gen_ret);
            
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_RefreshKey(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.StageContainer gen_to_be_invoked = (Ixvera.Gs.StageContainer)translator.FastGetCSObj(L, 1);
                
                    // The value is pushed as a Lua string, and the single return value is reported
                    // after the try block.
                    LuaAPI.lua_pushstring(L, gen_to_be_invoked.RefreshKey);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Diffculty(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.StageContainer gen_to_be_invoked = (Ixvera.Gs.StageContainer)translator.FastGetCSObj(L, 1);
                
                    // Diffculty is pushed as a Lua integer.
                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Diffculty);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
            
        }
		
		
		
		
    }
}
