/*
 * Exposes MileTro.PortraitItemCtrl to Lua through xLua. __Register fills the instance metatable
 * with two methods, a CardId getter, and a getter/setter pair for the onPortraitSelect callback,
 * then registers a class table whose constructor builds new instances. Each callback follows the
 * Lua C-function protocol: it finds the ObjectTranslator for the state, reads arguments from fixed
 * stack slots with slot 1 as the receiver, calls the C# member, pushes any result and returns how
 * many values it pushed. Any C# exception is caught and becomes a Lua error carrying the exception
 * text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class MileTroPortraitItemCtrlWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.PortraitItemCtrl);
			// The counts after the meta count (2 methods, 2 getters, 1 setter) equal the entries
			// registered before EndObjectRegister, so adding or removing a member here means
			// changing them to match.
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 2, 1, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetData", _m_SetData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetSelect", _m_SetSelect);
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "CardId", _g_get_CardId);
            // Getters and setters live in separate tables, so onPortraitSelect is registered
            // twice: reading it from Lua goes to the getter and assigning goes to the setter,
            // while CardId has only a getter.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onPortraitSelect", _g_get_onPortraitSelect);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onPortraitSelect", _s_set_onPortraitSelect);
            Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		/// <summary>
		/// MonoPInvokeCallback lets native Lua code call this static method when the build is
		/// compiled ahead of time.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Calling the class from Lua passes the class table itself as the first argument,
				// so a stack top of 1 means no constructor arguments: PortraitItemCtrl() builds an
				// instance, while PortraitItemCtrl(5) skips this block and reaches the
				// invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					MileTro.PortraitItemCtrl gen_ret = new MileTro.PortraitItemCtrl();
					translator.Push(L, gen_ret);
				    
					return 1;
				}
				
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.PortraitItemCtrl constructor!");
            
        }
        
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetData(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the receiver, so Lua must use colon syntax: item:SetData(7) puts item
                // at slot 1 and 7 at slot 2.
                MileTro.PortraitItemCtrl gen_to_be_invoked = (MileTro.PortraitItemCtrl)translator.FastGetCSObj(L, 1);
            
            
                {
                    // The card id is converted from slot 2 with no type test, unlike the
                    // overloaded wrappers that check lua_type first.
                    int _cardId = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.SetData( _cardId );
                    
                    
                    
                    return 0;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetSelect(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.PortraitItemCtrl gen_to_be_invoked = (MileTro.PortraitItemCtrl)translator.FastGetCSObj(L, 1);
            
            
                {
                    // GetObject is told the expected type and resolves slot 2 to a
                    // PortraitItemCtrl before SetSelect runs.
                    MileTro.PortraitItemCtrl _ctrl = (MileTro.PortraitItemCtrl)translator.GetObject(L, 2, typeof(MileTro.PortraitItemCtrl));
                    
                    gen_to_be_invoked.SetSelect( _ctrl );
                    
                    
                    
                    return 0;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_CardId(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.PortraitItemCtrl gen_to_be_invoked = (MileTro.PortraitItemCtrl)translator.FastGetCSObj(L, 1);
                // The id goes to Lua as an integer, and the single pushed value is reported by
                // returning 1 below.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.CardId);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_onPortraitSelect(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.PortraitItemCtrl gen_to_be_invoked = (MileTro.PortraitItemCtrl)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onPortraitSelect);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_onPortraitSelect(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.PortraitItemCtrl gen_to_be_invoked = (MileTro.PortraitItemCtrl)translator.FastGetCSObj(L, 1);
                // Plain assignment replaces the whole delegate, so setting onPortraitSelect from
                // Lua drops any handler set before; slot 2 is converted to an Action<int>.
                gen_to_be_invoked.onPortraitSelect = translator.GetDelegate<System.Action<int>>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
