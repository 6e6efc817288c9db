/*
 * Gives Lua access to MileTro.SurviveStageCtrl: a no-argument constructor, four methods, read
 * access to seven members and write access to four of them. __Register builds the tables. After
 * that, every instance callback follows the same path: it takes the controller from stack slot 1,
 * converts any argument from slot 2, calls or reads the member, and returns the count of pushed
 * results. The three drag members hold delegates that take PointerEventData, so a script can both
 * install its own drag handlers and fetch the current ones. Exceptions in any callback become Lua
 * errors.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class MileTroSurviveStageCtrlWrap
    {
        public MileTroSurviveStageCtrlWrap() {
        }
        public static void __Register(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.SurviveStageCtrl);
            // The counts 0, 4, 7 and 4 are the metamethods, methods, getters and setters
            // registered below. Keep them in step whenever this list changes.
            Utils.BeginObjectRegister(type, L, translator, 0, 4, 7, 4, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetData", _m_SetData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayFirstPassEffect", _m_PlayFirstPassEffect);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshState", _m_RefreshState);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "HideInfoBtn", _m_HideInfoBtn);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Stage", _g_get_Stage);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "StageId", _g_get_StageId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Obj", _g_get_Obj);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsOnCenter", _g_get_IsOnCenter);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onDragBeginEvt", _g_get_onDragBeginEvt);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onDragEvt", _g_get_onDragEvt);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onDragEndEvt", _g_get_onDragEndEvt);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsOnCenter", _s_set_IsOnCenter);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onDragBeginEvt", _s_set_onDragBeginEvt);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onDragEvt", _s_set_onDragEvt);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onDragEndEvt", _s_set_onDragEndEvt);
            
            Utils.EndObjectRegister(type, L, translator, null, null, 
                null, null, null);
            // No static members are exposed here, only the constructor.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            
            Utils.EndClassRegister(type, L, translator);
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A bare call leaves only the class on the stack. Passing any argument falls
                // through to the "invalid arguments" error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    MileTro.SurviveStageCtrl gen_ret = new MileTro.SurviveStageCtrl();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.SurviveStageCtrl constructor!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetData(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The controller comes from slot 1, the receiver of a colon call such as
                // ctrl:SetData(info).
                MileTro.SurviveStageCtrl gen_to_be_invoked = (MileTro.SurviveStageCtrl)translator.FastGetCSObj(L, 1);
                {
                    // The stage info in slot 2 is converted by the translator into
                    // Ixvera.Common.SurviveStageInfo before SetData receives it.
                    Ixvera.Common.SurviveStageInfo _info = (Ixvera.Common.SurviveStageInfo)translator.GetObject(L, 2, typeof(Ixvera.Common.SurviveStageInfo));
                    
                    gen_to_be_invoked.SetData( _info );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_PlayFirstPassEffect(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.SurviveStageCtrl gen_to_be_invoked = (MileTro.SurviveStageCtrl)translator.FastGetCSObj(L, 1);
                {
                    
                        // The method's enumerator is captured as the result. Stepping through it
                        // is left to whoever receives it in Lua.
                        System.Collections.IEnumerator gen_ret = gen_to_be_invoked.PlayFirstPassEffect(  );
                        // PushAny chooses how to push based on the runtime type of the value, not
                        // the declared IEnumerator. Lua therefore receives the object the method
                        // actually returned.
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    // One value, the enumerator, is returned to Lua.
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_RefreshState(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.SurviveStageCtrl gen_to_be_invoked = (MileTro.SurviveStageCtrl)translator.FastGetCSObj(L, 1);
                {
                    
                    // RefreshState takes nothing beyond the receiver, so any extra stack values
                    // are ignored.
                    gen_to_be_invoked.RefreshState(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_HideInfoBtn(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.SurviveStageCtrl gen_to_be_invoked = (MileTro.SurviveStageCtrl)translator.FastGetCSObj(L, 1);
                {
                    
                    // HideInfoBtn also reads only the receiver and returns no result to Lua.
                    gen_to_be_invoked.HideInfoBtn(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Stage(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.SurviveStageCtrl gen_to_be_invoked = (MileTro.SurviveStageCtrl)translator.FastGetCSObj(L, 1);
                    // Stage is pushed as a Lua integer and returned as the single result.
                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Stage);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_StageId(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.SurviveStageCtrl gen_to_be_invoked = (MileTro.SurviveStageCtrl)translator.FastGetCSObj(L, 1);
                    // StageId is read the same way as Stage and pushed as a Lua integer.
                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.StageId);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Obj(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.SurviveStageCtrl gen_to_be_invoked = (MileTro.SurviveStageCtrl)translator.FastGetCSObj(L, 1);
                // Obj is pushed through the translator in whatever form it uses for that object's
                // type.
                translator.Push(L, gen_to_be_invoked.Obj);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_IsOnCenter(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.SurviveStageCtrl gen_to_be_invoked = (MileTro.SurviveStageCtrl)translator.FastGetCSObj(L, 1);
                    // IsOnCenter reaches Lua as a plain boolean.
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsOnCenter);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_onDragBeginEvt(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.SurviveStageCtrl gen_to_be_invoked = (MileTro.SurviveStageCtrl)translator.FastGetCSObj(L, 1);
                // Reading a drag member pushes the delegate currently stored. That may be one that
                // Lua installed earlier through the matching setter.
                translator.Push(L, gen_to_be_invoked.onDragBeginEvt);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_onDragEvt(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.SurviveStageCtrl gen_to_be_invoked = (MileTro.SurviveStageCtrl)translator.FastGetCSObj(L, 1);
                // Same as the begin-drag getter, but for onDragEvt.
                translator.Push(L, gen_to_be_invoked.onDragEvt);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_onDragEndEvt(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.SurviveStageCtrl gen_to_be_invoked = (MileTro.SurviveStageCtrl)translator.FastGetCSObj(L, 1);
                // Same again for onDragEndEvt. Each drag member is read independently of the
                // others.
                translator.Push(L, gen_to_be_invoked.onDragEndEvt);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_IsOnCenter(IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.SurviveStageCtrl gen_to_be_invoked = (MileTro.SurviveStageCtrl)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truth rules: only nil and false give false. Assigning
                // 0 from Lua therefore sets IsOnCenter to true.
                gen_to_be_invoked.IsOnCenter = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters push nothing, so they return 0.
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_onDragBeginEvt(IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.SurviveStageCtrl gen_to_be_invoked = (MileTro.SurviveStageCtrl)translator.FastGetCSObj(L, 1);
                // The Lua value in slot 2 is converted to an Action taking PointerEventData. It
                // replaces the stored handler outright, dropping any handler assigned before.
                gen_to_be_invoked.onDragBeginEvt = translator.GetDelegate<System.Action<UnityEngine.EventSystems.PointerEventData>>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_onDragEvt(IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.SurviveStageCtrl gen_to_be_invoked = (MileTro.SurviveStageCtrl)translator.FastGetCSObj(L, 1);
                // Same conversion and replacement as the begin-drag setter, applied to onDragEvt.
                gen_to_be_invoked.onDragEvt = translator.GetDelegate<System.Action<UnityEngine.EventSystems.PointerEventData>>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_onDragEndEvt(IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.SurviveStageCtrl gen_to_be_invoked = (MileTro.SurviveStageCtrl)translator.FastGetCSObj(L, 1);
                // Same again for onDragEndEvt. Setting one drag handler leaves the other two
                // untouched.
                gen_to_be_invoked.onDragEndEvt = translator.GetDelegate<System.Action<UnityEngine.EventSystems.PointerEventData>>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
