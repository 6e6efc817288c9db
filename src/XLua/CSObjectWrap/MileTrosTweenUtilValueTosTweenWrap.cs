/*
 * Exposes the ValueTosTween type to Lua as three readable fields (Type, valueFrom, valueTo), two
 * of which are also writable, plus a constructor that takes no user arguments. Each callback looks
 * up the ObjectTranslator for its Lua state, reads its object and any value from fixed stack
 * slots, and pushes the result back. __Register must run on a state before any of these callbacks
 * can be reached from it. Any C# exception inside a callback becomes a Lua error carrying the
 * exception text.
 */
using System;

using UnityEngine;
using System.Runtime.CompilerServices;
using XLua;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class MileTrosTweenUtilValueTosTweenWrap 
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.sTweenUtil.ValueTosTween);
            // The getter and setter counts, 3 and 2, match the registrations below, so adding or
            // removing an exposed field means changing both places. Slot -2 is the getter table
            // and slot -1 the setter table.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 3, 2, -1);
            
            Utils.RegisterFunc(L, -2, "Type", _g_get_Type);
            Utils.RegisterFunc(L, -2, "valueFrom", _g_get_valueFrom);
            Utils.RegisterFunc(L, -2, "valueTo", _g_get_valueTo);
            
            Utils.RegisterFunc(L, -1, "valueFrom", _s_set_valueFrom);
            Utils.RegisterFunc(L, -1, "valueTo", _s_set_valueTo);
            
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// MonoPInvokeCallback lets this static method be handed to native Lua as a callback under
        /// ahead-of-time compilation.
        /// </summary>
        [MonoPInvokeCallback(typeof (LuaCSFunction))]
        static int __CreateInstance(IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int __gen_param_count = LuaAPI.lua_gettop(L);            
                // A call such as ValueTosTween() arrives with one stack slot, the class table
                // itself, so exactly one slot means no user arguments; any other count falls
                // through to the error below.
                if(__gen_param_count == 1)
                {
                    
					var gen_ret = new MileTro.sTweenUtil.ValueTosTween();
					translator.Push(L, gen_ret);
					
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                // luaL_error raises a Lua error and does not return normally, so the C# exception
                // never unwinds through native Lua frames.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.sTweenUtil.ValueTosTween constructor!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_Type(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // Slot 1 is the object being read; a value that is not a ValueTosTween fails the
                // cast and surfaces as a Lua error.
                MileTro.sTweenUtil.ValueTosTween gen_to_be_invoked = (MileTro.sTweenUtil.ValueTosTween)translator.FastGetCSObj(L, 1);
                // Type has a getter but no setter, so Lua can read it but not assign it; it is
                // pushed as a Lua integer.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Type);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_valueFrom(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.sTweenUtil.ValueTosTween gen_to_be_invoked = (MileTro.sTweenUtil.ValueTosTween)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.valueFrom);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_valueTo(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.sTweenUtil.ValueTosTween gen_to_be_invoked = (MileTro.sTweenUtil.ValueTosTween)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.valueTo);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_valueFrom(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.sTweenUtil.ValueTosTween gen_to_be_invoked = (MileTro.sTweenUtil.ValueTosTween)translator.FastGetCSObj(L, 1);
                // Slot 2 holds the assigned value. lua_tonumber yields 0 for anything that is
                // neither a number nor a numeric string, so obj.valueFrom = {} stores 0, and the
                // double is narrowed to float.
                gen_to_be_invoked.valueFrom = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_valueTo(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.sTweenUtil.ValueTosTween gen_to_be_invoked = (MileTro.sTweenUtil.ValueTosTween)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.valueTo = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
		
    }
}
