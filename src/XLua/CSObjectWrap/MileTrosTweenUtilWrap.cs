/*
 * Exposes the sTweenUtil class to Lua as seven static functions and two static fields, with no
 * instance members. Registration fills the class table with the tween callbacks, fills getter and
 * setter tables for Instance and isValid, and ties a constructor to the class. Most tween
 * callbacks pick an overload by exact argument count and the Lua type of each slot, convert the
 * slots to a GameObject, Vector3, ease type, floats and delegates, and forward them to the
 * matching static sTweenUtil method. Every callback resolves the ObjectTranslator for its Lua
 * state, so __Register must have run on that state first, and any C# exception becomes a Lua
 * error.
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
    public class MileTrosTweenUtilWrap 
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.sTweenUtil);
            // All counts are zero and EndObjectRegister receives no extra handlers, so an
            // sTweenUtil instance reached from Lua exposes no methods or fields through this
            // class.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            
            // Opens the class-level tables with __CreateInstance as constructor; the last two
            // counts, 2 and 2, match the two static getters and two static setters registered
            // below.
            Utils.BeginClassRegister(type, L, __CreateInstance, 8, 2, 2);
            // Slot -4 is the class table itself, so these names are called from Lua as
            // sTweenUtil.Stop(go) and so on, with no self argument in slot 1.
            Utils.RegisterFunc(L, -4, "Stop", _m_Stop_xlua_st_);
            Utils.RegisterFunc(L, -4, "CallBackLater", _m_CallBackLater_xlua_st_);
            Utils.RegisterFunc(L, -4, "MoveTo", _m_MoveTo_xlua_st_);
            Utils.RegisterFunc(L, -4, "ScaleTo", _m_ScaleTo_xlua_st_);
            Utils.RegisterFunc(L, -4, "Value0To1", _m_Value0To1_xlua_st_);
            Utils.RegisterFunc(L, -4, "Value1To0", _m_Value1To0_xlua_st_);
            Utils.RegisterFunc(L, -4, "ValueTo", _m_ValueTo_xlua_st_);
            
            // Slot -2 is the static getter table and slot -1 the static setter table, so reading
            // or assigning sTweenUtil.Instance or sTweenUtil.isValid from Lua runs the matching
            // callbacks at the end of this class.
            Utils.RegisterFunc(L, -2, "Instance", _g_get_Instance);
            Utils.RegisterFunc(L, -2, "isValid", _g_get_isValid);
            
            Utils.RegisterFunc(L, -1, "Instance", _s_set_Instance);
            Utils.RegisterFunc(L, -1, "isValid", _s_set_isValid);
            
            Utils.EndClassRegister(type, L, translator);
        }

		[MonoPInvokeCallback(typeof (LuaCSFunction))]
        static int __CreateInstance(IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int __gen_param_count = LuaAPI.lua_gettop(L);            
                // One slot is the class table passed by the call sTweenUtil(), so only a call with
                // no user arguments builds an instance; sTweenUtil(1) has two slots and reaches
                // the error below.
                if(__gen_param_count == 1)
                {
                    
					var gen_ret = new MileTro.sTweenUtil();
					translator.Push(L, gen_ret);
					
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.sTweenUtil constructor!");
            
        }
        
		
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Stop_xlua_st_(IntPtr L)
        {
			
            
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                
                {
                    // Stop has a single signature, so no count or type test is made first; slot 1
                    // is converted as it stands and any extra arguments are ignored.
                    UnityEngine.GameObject _o = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    MileTro.sTweenUtil.Stop( _o );
                    
                    
                    
                    // Returns 0 because nothing is pushed back to Lua.
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CallBackLater_xlua_st_(IntPtr L)
        {
			
            
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                
                {
                    // Like Stop, CallBackLater has one signature and reads its three slots without
                    // checking the argument count.
                    UnityEngine.GameObject _o = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    // The delay is read without a type test, so a value that is neither a number
                    // nor a numeric string becomes 0 instead of raising an error.
                    float _t = (float)LuaAPI.lua_tonumber(L, 2);
                    // Slot 3 is turned into a System.Action so the Lua function can be passed to
                    // CallBackLater and invoked from C#.
                    System.Action _callBack = translator.GetDelegate<System.Action>(L, 3);
                    
                    MileTro.sTweenUtil.CallBackLater( _o, _t, _callBack );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MoveTo_xlua_st_(IntPtr L)
        {
			
            
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                // Overloads are chosen by exact stack size, tried from six arguments down to four;
                // since each branch needs a different count, at most one branch can match a given
                // call.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Six arguments: object, target point, ease type, duration, a per-update
                // Action<float> and a completion Action. The duration must be a true Lua number,
                // so a numeric string such as '2' fails the LUA_TNUMBER test and the call falls
                // through to the error.
                if(gen_param_count == 6&& (translator.Assignable<UnityEngine.GameObject>(L, 1)) && (translator.Assignable<UnityEngine.Vector3>(L, 2)) && (translator.Assignable<iTween.EaseType>(L, 3)) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && translator.Assignable<System.Action<float>>(L, 5)&& translator.Assignable<System.Action>(L, 6)) 
                {
                    UnityEngine.GameObject _o = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    // translator.Get with an out variable fills the Vector3 straight from slot 2.
                    UnityEngine.Vector3 _vPointTo;translator.Get(L, 2, out _vPointTo);
                    iTween.EaseType _tweenEasyType;translator.Get(L, 3, out _tweenEasyType);
                    // Slot 4 already passed the number test above, so this read returns the
                    // caller's duration rather than a default of 0.
                    float _duration = (float)LuaAPI.lua_tonumber(L, 4);
                    System.Action<float> _updatefunc = translator.GetDelegate<System.Action<float>>(L, 5);
                    System.Action _completefunc = translator.GetDelegate<System.Action>(L, 6);
                    
                    MileTro.sTweenUtil.MoveTo( _o, _vPointTo, _tweenEasyType, _duration, _updatefunc, _completefunc );
                    
                    
                    
                    return 0;
                }
                // Five arguments drop the completion callback; slot 5 must still be assignable to
                // Action<float>.
                if(gen_param_count == 5&& (translator.Assignable<UnityEngine.GameObject>(L, 1)) && (translator.Assignable<UnityEngine.Vector3>(L, 2)) && (translator.Assignable<iTween.EaseType>(L, 3)) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && translator.Assignable<System.Action<float>>(L, 5)) 
                {
                    UnityEngine.GameObject _o = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _vPointTo;translator.Get(L, 2, out _vPointTo);
                    iTween.EaseType _tweenEasyType;translator.Get(L, 3, out _tweenEasyType);
                    float _duration = (float)LuaAPI.lua_tonumber(L, 4);
                    System.Action<float> _updatefunc = translator.GetDelegate<System.Action<float>>(L, 5);
                    
                    MileTro.sTweenUtil.MoveTo( _o, _vPointTo, _tweenEasyType, _duration, _updatefunc );
                    
                    
                    
                    return 0;
                }
                // Four arguments pass only object, point, ease type and duration;
                // sTweenUtil.MoveTo(go, v, ease, 1.5) lands here with _duration = 1.5f.
                if(gen_param_count == 4&& (translator.Assignable<UnityEngine.GameObject>(L, 1)) && (translator.Assignable<UnityEngine.Vector3>(L, 2)) && (translator.Assignable<iTween.EaseType>(L, 3)) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                {
                    UnityEngine.GameObject _o = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _vPointTo;translator.Get(L, 2, out _vPointTo);
                    iTween.EaseType _tweenEasyType;translator.Get(L, 3, out _tweenEasyType);
                    float _duration = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    MileTro.sTweenUtil.MoveTo( _o, _vPointTo, _tweenEasyType, _duration );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when no branch matched, for example a three-argument call or a fifth
            // argument that is not assignable to Action<float>; the message names MoveTo so the
            // Lua caller sees which function rejected the call.
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.sTweenUtil.MoveTo!");
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ScaleTo_xlua_st_(IntPtr L)
        {
			
            
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // ScaleTo uses the same six, five and four argument shapes as MoveTo, with slot 2
                // read as the Vector3 scale target instead of a point.
                if(gen_param_count == 6&& (translator.Assignable<UnityEngine.GameObject>(L, 1)) && (translator.Assignable<UnityEngine.Vector3>(L, 2)) && (translator.Assignable<iTween.EaseType>(L, 3)) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && translator.Assignable<System.Action<float>>(L, 5)&& translator.Assignable<System.Action>(L, 6)) 
                {
                    UnityEngine.GameObject _o = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _vTarget;translator.Get(L, 2, out _vTarget);
                    iTween.EaseType _tweenEasyType;translator.Get(L, 3, out _tweenEasyType);
                    float _duration = (float)LuaAPI.lua_tonumber(L, 4);
                    System.Action<float> _updatefunc = translator.GetDelegate<System.Action<float>>(L, 5);
                    System.Action _completefunc = translator.GetDelegate<System.Action>(L, 6);
                    
                    MileTro.sTweenUtil.ScaleTo( _o, _vTarget, _tweenEasyType, _duration, _updatefunc, _completefunc );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 5&& (translator.Assignable<UnityEngine.GameObject>(L, 1)) && (translator.Assignable<UnityEngine.Vector3>(L, 2)) && (translator.Assignable<iTween.EaseType>(L, 3)) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && translator.Assignable<System.Action<float>>(L, 5)) 
                {
                    UnityEngine.GameObject _o = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _vTarget;translator.Get(L, 2, out _vTarget);
                    iTween.EaseType _tweenEasyType;translator.Get(L, 3, out _tweenEasyType);
                    float _duration = (float)LuaAPI.lua_tonumber(L, 4);
                    System.Action<float> _updatefunc = translator.GetDelegate<System.Action<float>>(L, 5);
                    
                    MileTro.sTweenUtil.ScaleTo( _o, _vTarget, _tweenEasyType, _duration, _updatefunc );
                    
                    
                    
                    return 0;
                }
                // The four-argument form, as in sTweenUtil.ScaleTo(go, v, ease, 0.3), passes no
                // callbacks.
                if(gen_param_count == 4&& (translator.Assignable<UnityEngine.GameObject>(L, 1)) && (translator.Assignable<UnityEngine.Vector3>(L, 2)) && (translator.Assignable<iTween.EaseType>(L, 3)) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                {
                    UnityEngine.GameObject _o = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _vTarget;translator.Get(L, 2, out _vTarget);
                    iTween.EaseType _tweenEasyType;translator.Get(L, 3, out _tweenEasyType);
                    float _duration = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    MileTro.sTweenUtil.ScaleTo( _o, _vTarget, _tweenEasyType, _duration );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // A call matching none of the three shapes ends here with an error naming ScaleTo.
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.sTweenUtil.ScaleTo!");
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Value0To1_xlua_st_(IntPtr L)
        {
			
            
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Value0To1 takes no start or end values from Lua: its forms pass object and
                // duration, then optionally an Action<float> update callback and an Action
                // completion callback, for four, three or two arguments.
                if(gen_param_count == 4&& (translator.Assignable<UnityEngine.GameObject>(L, 1)) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<System.Action<float>>(L, 3)&& translator.Assignable<System.Action>(L, 4)) 
                {
                    UnityEngine.GameObject _o = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float _duration = (float)LuaAPI.lua_tonumber(L, 2);
                    System.Action<float> _updatefunc = translator.GetDelegate<System.Action<float>>(L, 3);
                    System.Action _completefunc = translator.GetDelegate<System.Action>(L, 4);
                    
                    MileTro.sTweenUtil.Value0To1( _o, _duration, _updatefunc, _completefunc );
                    
                    
                    
                    return 0;
                }
                // Three arguments drop the completion callback; slot 3 must still be assignable to
                // Action<float>.
                if(gen_param_count == 3&& (translator.Assignable<UnityEngine.GameObject>(L, 1)) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<System.Action<float>>(L, 3)) 
                {
                    UnityEngine.GameObject _o = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float _duration = (float)LuaAPI.lua_tonumber(L, 2);
                    System.Action<float> _updatefunc = translator.GetDelegate<System.Action<float>>(L, 3);
                    
                    MileTro.sTweenUtil.Value0To1( _o, _duration, _updatefunc );
                    
                    
                    
                    return 0;
                }
                // Two arguments, as in sTweenUtil.Value0To1(go, 0.5), pass only object and
                // duration; a string duration such as '0.5' fails the number test and reaches the
                // error.
                if(gen_param_count == 2&& (translator.Assignable<UnityEngine.GameObject>(L, 1)) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    UnityEngine.GameObject _o = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float _duration = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    MileTro.sTweenUtil.Value0To1( _o, _duration );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.sTweenUtil.Value0To1!");
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Value1To0_xlua_st_(IntPtr L)
        {
			
            
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Value1To0 accepts exactly the same four, three and two argument shapes as
                // Value0To1 and forwards them in the same order.
                if(gen_param_count == 4&& (translator.Assignable<UnityEngine.GameObject>(L, 1)) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<System.Action<float>>(L, 3)&& translator.Assignable<System.Action>(L, 4)) 
                {
                    UnityEngine.GameObject _o = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float _duration = (float)LuaAPI.lua_tonumber(L, 2);
                    System.Action<float> _updatefunc = translator.GetDelegate<System.Action<float>>(L, 3);
                    System.Action _completefunc = translator.GetDelegate<System.Action>(L, 4);
                    
                    MileTro.sTweenUtil.Value1To0( _o, _duration, _updatefunc, _completefunc );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& (translator.Assignable<UnityEngine.GameObject>(L, 1)) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<System.Action<float>>(L, 3)) 
                {
                    UnityEngine.GameObject _o = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float _duration = (float)LuaAPI.lua_tonumber(L, 2);
                    System.Action<float> _updatefunc = translator.GetDelegate<System.Action<float>>(L, 3);
                    
                    MileTro.sTweenUtil.Value1To0( _o, _duration, _updatefunc );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& (translator.Assignable<UnityEngine.GameObject>(L, 1)) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    UnityEngine.GameObject _o = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float _duration = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    MileTro.sTweenUtil.Value1To0( _o, _duration );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.sTweenUtil.Value1To0!");
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ValueTo_xlua_st_(IntPtr L)
        {
			
            
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // ValueTo adds explicit endpoints: slots 2, 3 and 4 are start value, end value and
                // duration, each required to be a Lua number. A call ValueTo(go, 0, 100, 2, f) has
                // five slots and is taken by the next branch, not this one.
                if(gen_param_count == 6&& (translator.Assignable<UnityEngine.GameObject>(L, 1)) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && translator.Assignable<System.Action<float>>(L, 5)&& translator.Assignable<System.Action>(L, 6)) 
                {
                    UnityEngine.GameObject _o = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    // Each number is read as a double and narrowed to float, so for example 0.1
                    // becomes the nearest float value.
                    float _valueFrom = (float)LuaAPI.lua_tonumber(L, 2);
                    float _valueTo = (float)LuaAPI.lua_tonumber(L, 3);
                    float _duration = (float)LuaAPI.lua_tonumber(L, 4);
                    System.Action<float> _updatefunc = translator.GetDelegate<System.Action<float>>(L, 5);
                    System.Action _completefunc = translator.GetDelegate<System.Action>(L, 6);
                    
                    MileTro.sTweenUtil.ValueTo( _o, _valueFrom, _valueTo, _duration, _updatefunc, _completefunc );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 5&& (translator.Assignable<UnityEngine.GameObject>(L, 1)) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && translator.Assignable<System.Action<float>>(L, 5)) 
                {
                    UnityEngine.GameObject _o = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float _valueFrom = (float)LuaAPI.lua_tonumber(L, 2);
                    float _valueTo = (float)LuaAPI.lua_tonumber(L, 3);
                    float _duration = (float)LuaAPI.lua_tonumber(L, 4);
                    System.Action<float> _updatefunc = translator.GetDelegate<System.Action<float>>(L, 5);
                    
                    MileTro.sTweenUtil.ValueTo( _o, _valueFrom, _valueTo, _duration, _updatefunc );
                    
                    
                    
                    return 0;
                }
                // Four arguments give endpoints and duration with no callbacks; ValueTo(go, 0,
                // 100, 2) lands here with _valueFrom 0, _valueTo 100 and _duration 2.
                if(gen_param_count == 4&& (translator.Assignable<UnityEngine.GameObject>(L, 1)) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                {
                    UnityEngine.GameObject _o = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float _valueFrom = (float)LuaAPI.lua_tonumber(L, 2);
                    float _valueTo = (float)LuaAPI.lua_tonumber(L, 3);
                    float _duration = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    MileTro.sTweenUtil.ValueTo( _o, _valueFrom, _valueTo, _duration );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Any other count, or a slot of the wrong type in one of the three shapes, ends here.
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.sTweenUtil.ValueTo!");
        }
        
            
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_Instance(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // A static getter reads nothing from the stack and pushes whatever the static
                // Instance holds when it is called.
                translator.Push(L, MileTro.sTweenUtil.Instance);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_isValid(IntPtr L)
        {
		    try {
                
			    // No translator is needed because a C# bool maps directly to a Lua boolean.
			    LuaAPI.lua_pushboolean(L, MileTro.sTweenUtil.isValid);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_Instance(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // Static setters find the assigned value in slot 1 because there is no object slot
                // ahead of it, unlike the instance setters that read slot 2.
                MileTro.sTweenUtil.Instance = (MileTro.sTweenUtil)translator.GetObject(L, 1, typeof(MileTro.sTweenUtil));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_isValid(IntPtr L)
        {
		    try {
                
			    // lua_toboolean follows Lua truth rules, where only nil and false give false, so
			    // assigning 0 or a table sets isValid to true.
			    MileTro.sTweenUtil.isValid = LuaAPI.lua_toboolean(L, 1);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
    }
}
