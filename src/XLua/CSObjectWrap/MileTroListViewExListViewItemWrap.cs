/*
 * Exposes MileTro.ListViewEx.ListViewItem to Lua through xLua. __Register fills the object
 * metatable with two methods, two property getters and two setters, and makes the class table
 * callable through __CreateInstance. Every callback follows the same path: it looks up the
 * ObjectTranslator for the Lua state, reads the C# item from stack slot 1, converts the remaining
 * arguments, calls the member, pushes any result and returns how many values it pushed. Any C#
 * exception is turned into a Lua error carrying the exception text. __Register has to run before
 * Lua touches the type, or none of these members can be reached.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class MileTroListViewExListViewItemWrap
    {
        
        public static void __Register(RealStatePtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.ListViewEx.ListViewItem);
			// The counts 0, 2, 2, 2 size the object tables: no metamethods, two methods, two
			// getters and two setters. They match the RegisterFunc calls below, so adding or
			// removing a member means changing these numbers too.
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 2, 2);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsEqualData", _m_IsEqualData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshData", _m_RefreshData);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "dataIndex", _g_get_dataIndex);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "itemTrans", _g_get_itemTrans);
            
			// Setters are registered under the same names as the getters. Reading item.dataIndex
			// in Lua goes to the getter, and assigning it goes to the setter.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "dataIndex", _s_set_dataIndex);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "itemTrans", _s_set_itemTrans);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance is the creator that runs when Lua calls the class table as a
		    // function. No static getters or setters are registered.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Calling the class table puts the table itself in slot 1, so ListViewItem(view)
                // gives a stack top of 2 with the ListViewEx in slot 2. Any other count or type
                // skips this branch and reaches the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 2 && translator.Assignable<MileTro.ListViewEx>(L, 2))
                {
                    MileTro.ListViewEx _scrollView = (MileTro.ListViewEx)translator.GetObject(L, 2, typeof(MileTro.ListViewEx));
                    MileTro.ListViewEx.ListViewItem gen_ret = new MileTro.ListViewEx.ListViewItem(_scrollView);
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch (Exception gen_e) {
                // Exceptions thrown by the constructor or by the conversion become a Lua error
                // whose message includes the C# exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.ListViewEx.ListViewItem constructor!");
            
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsEqualData(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // Slot 1 holds the item itself, as in a colon call such as item:IsEqualData(x).
                MileTro.ListViewEx.ListViewItem gen_to_be_invoked = (MileTro.ListViewEx.ListViewItem)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // The argument is fetched as a plain object with no Assignable check, unlike
                    // the RefreshData overload test.
                    object _rawData = translator.GetObject(L, 2, typeof(object));
                    
                    var gen_ret = gen_to_be_invoked.IsEqualData( _rawData );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    return 1;
                }
                
            }
            catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RefreshData(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                MileTro.ListViewEx.ListViewItem gen_to_be_invoked = (MileTro.ListViewEx.ListViewItem)translator.FastGetCSObj(L, 1);
            
            
            
            
            
                // The overload is picked by stack size. item:RefreshData() leaves only the item,
                // giving 1, and calls the parameterless form. item:RefreshData(d) gives 2 and
                // calls the object overload.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1)
                {
                    
                    gen_to_be_invoked.RefreshData(  );
                    
                    // RefreshData returns nothing, so zero Lua results are reported.
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<object>(L, 2))
                {
                    object _rawData = translator.GetObject(L, 2, typeof(object));
                    
                    gen_to_be_invoked.RefreshData( _rawData );
                    
                    return 0;
                }
                
            }
            catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.ListViewEx.ListViewItem.RefreshData!");
            
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_dataIndex(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.ListViewEx.ListViewItem gen_to_be_invoked = (MileTro.ListViewEx.ListViewItem)translator.FastGetCSObj(L, 1);
                
                    // dataIndex is pushed as a Lua integer.
                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.dataIndex);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // One value, the pushed field, is returned to Lua.
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_itemTrans(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.ListViewEx.ListViewItem gen_to_be_invoked = (MileTro.ListViewEx.ListViewItem)translator.FastGetCSObj(L, 1);
                
                    // The translator pushes the RectTransform as a Lua reference to the C# object.
                    translator.Push(L, gen_to_be_invoked.itemTrans);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_dataIndex(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.ListViewEx.ListViewItem gen_to_be_invoked = (MileTro.ListViewEx.ListViewItem)translator.FastGetCSObj(L, 1);
                
                // For item.dataIndex = 3, slot 1 is the item and slot 2 holds 3, which is read as
                // an integer.
                gen_to_be_invoked.dataIndex = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_itemTrans(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.ListViewEx.ListViewItem gen_to_be_invoked = (MileTro.ListViewEx.ListViewItem)translator.FastGetCSObj(L, 1);
                
                // The value in slot 2 is cast to RectTransform. A conversion that throws is caught
                // below and reported as a Lua error.
                gen_to_be_invoked.itemTrans = (UnityEngine.RectTransform)translator.GetObject(L, 2, typeof(UnityEngine.RectTransform));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
