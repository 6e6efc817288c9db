/*
 * Connects MileTro.MoveCamera to Lua through xLua. __Register fills the instance-side tables with
 * named methods, getters and setters, and the class table with a constructor. Every other static
 * function is a lua_CSFunction: Lua calls it with the receiving object in stack slot 1 and any
 * arguments after it. Each callback looks up the ObjectTranslator for the calling state, converts
 * Lua values to C# types, and calls or assigns on the object. It then pushes any result and
 * returns how many results it left. In every callback, all work runs inside a try, and a C#
 * exception is re-raised into Lua as an error carrying the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap {

    /// <summary>
    /// This class binds MileTro.MoveCamera to Lua. It holds one constructor, five methods and
    /// twenty instance fields, each exposed through a getter and a setter under the field's own
    /// name.
    /// </summary>
    public class MileTroMoveCameraWrap {

        /// <summary>
        /// Marks the method as callable from native code, which ahead-of-time builds such as IL2CPP
        /// need because Lua invokes it through a function pointer; the same attribute sits on every
        /// callback below. Lua reaches this function when a script calls the class table set up in
        /// __Register.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            // All lookups and conversions sit inside the try, so a C# exception becomes a Lua
            // error instead of unwinding through native Lua frames.
            try {
                // Finds the translator bound to this Lua state L; it does the conversions between
                // Lua values and C# objects used below.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                // When Lua calls the class table, the table itself arrives as the first stack
                // entry. A count of one therefore means the script passed no arguments, as in
                // CS.MileTro.MoveCamera(). Any extra argument skips this branch and ends in the
                // argument error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                        MileTro.MoveCamera gen_ret = new MileTro.MoveCamera();
                        // Push gives Lua a userdata referring to the new object through the
                        // translator.
                        translator.Push(L, gen_ret);
                    
                    
                    // One result was left on the stack for Lua to return to the script.
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                // luaL_error raises a Lua error with the prefix and the exception's ToString text
                // (type, message and stack trace). It never returns normally, so the return only
                // satisfies the int signature.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the stack count was not one, that is, when Lua passed at least one
            // constructor argument; no other constructor form is bound.
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.MoveCamera constructor!");
            
        }
        
        /// <summary>
        /// Registers MoveCamera with a Lua state. The instance side (methods, getters, setters) is
        /// opened and closed first, then the class side with its constructor. Each Begin call is
        /// closed by its End call before the next Begin, and the names passed to RegisterFunc are
        /// the keys Lua scripts index on.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // Uses the same per-state translator lookup as the callbacks, so the registration and
            // later calls share one translator for L.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.MoveCamera);
            // The trailing numbers give the counts of metamethods, methods, getters and setters.
            // They agree with the registrations below: zero, five, twenty and twenty. Adding or
            // removing a binding means updating the matching count here.
            Utils.BeginObjectRegister(type, L, translator, 0, 5, 20, 20);
			
			
            
			
			
			
			// The string is the name Lua uses on an instance, as in cam:LerpToStage(v). It is
			// independent of the C# callback name, so renaming _m_LerpToStage leaves scripts
			// unaffected while changing the string breaks them.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LerpToStage", _m_LerpToStage);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FocusToNormal", _m_FocusToNormal);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FocusToNormalImm", _m_FocusToNormalImm);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ForcePos", _m_ForcePos);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMapTopPos", _m_SetMapTopPos);
			
			
			// The twenty getter names match the twenty setter names one for one and in the same
			// order, so every field readable from Lua is also writable. Reading cam.FocusDuration
			// runs _g_get_FocusDuration, and assigning it runs _s_set_FocusDuration.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "onPositionChanged", _g_get_onPositionChanged);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "moveCamera", _g_get_moveCamera);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "cameraLeftPoint", _g_get_cameraLeftPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "cameraRightPoint", _g_get_cameraRightPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "cameraTopPoint", _g_get_cameraTopPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "cameraBottomPoint", _g_get_cameraBottomPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mapLeftPoint", _g_get_mapLeftPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mapRightPoint", _g_get_mapRightPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mapTopPoint", _g_get_mapTopPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mapBottomPoint", _g_get_mapBottomPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "FocusDuration", _g_get_FocusDuration);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "scaleSlowValue", _g_get_scaleSlowValue);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "cameraMinSize", _g_get_cameraMinSize);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "cameraMaxSize", _g_get_cameraMaxSize);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "dragScale", _g_get_dragScale);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "leaveSensitivity", _g_get_leaveSensitivity);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "leaveTime", _g_get_leaveTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "leaveCurve", _g_get_leaveCurve);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "BounceTriggerOffset", _g_get_BounceTriggerOffset);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "BounceTime", _g_get_BounceTime);
            
			// Setters are a separate table from getters. A name listed among the getters but left
			// out here would have no setter registered for it.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "onPositionChanged", _s_set_onPositionChanged);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "moveCamera", _s_set_moveCamera);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "cameraLeftPoint", _s_set_cameraLeftPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "cameraRightPoint", _s_set_cameraRightPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "cameraTopPoint", _s_set_cameraTopPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "cameraBottomPoint", _s_set_cameraBottomPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mapLeftPoint", _s_set_mapLeftPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mapRightPoint", _s_set_mapRightPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mapTopPoint", _s_set_mapTopPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mapBottomPoint", _s_set_mapBottomPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "FocusDuration", _s_set_FocusDuration);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "scaleSlowValue", _s_set_scaleSlowValue);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "cameraMinSize", _s_set_cameraMinSize);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "cameraMaxSize", _s_set_cameraMaxSize);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "dragScale", _s_set_dragScale);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "leaveSensitivity", _s_set_leaveSensitivity);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "leaveTime", _s_set_leaveTime);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "leaveCurve", _s_set_leaveCurve);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "BounceTriggerOffset", _s_set_BounceTriggerOffset);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "BounceTime", _s_set_BounceTime);
            
			
			
			// Passes null for each optional hook, so this type adds nothing to instance lookup
			// beyond the named entries registered above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Opens the class-side table. __CreateInstance becomes the function run when Lua calls
		    // the class, and the two zeros state that no static getters or setters are added.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			
			// Nothing is registered between BeginClassRegister and this call, which matches the
			// zero static getter and setter counts passed above.
			Utils.EndClassRegister(type, L, translator);
        }

        
        
        
        /// <summary>
        /// Picks a LerpToStage overload from the stack count, which includes the receiver in slot
        /// 1, and the types in slots 2 to 4. Branches are tried in order and the first match wins.
        /// Example: cam:LerpToStage(v, 0.5, done) gives a count of 4, so the third branch runs with
        /// duration 0.5f and done as the callback.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_LerpToStage(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // Slot 1 is the receiver, present when Lua uses the colon form cam:Method(...). If
                // the translator yields an object of another type, the cast throws and the catch
                // reports it as a Lua error.
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // Three entries whose slot 3 passes the Action test select the (point,
                    // onFinished) overload. A three-entry call whose slot 3 fails that test falls
                    // through to the fourth branch, which accepts a number there.
                    if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<UnityEngine.Vector3>(L, 2) && translator.Assignable<System.Action>(L, 3)) 
                    {
                        // translator.Get fills the Vector3 struct through an out parameter from
                        // slot 2; Assignable<Vector3> has already accepted that slot.
                        UnityEngine.Vector3 _point;translator.Get(L, 2, out _point);
                        // GetDelegate wraps the Lua value as a C# Action, so the C# side can
                        // invoke the Lua function later.
                        System.Action onFinished = translator.GetDelegate<System.Action>(L, 3);
                        
                        gen_to_be_invoked.LerpToStage( _point, onFinished );
                        
                        
                        
                        // Returns 0 because nothing is pushed back to Lua; any outcome reaches the
                        // script only through the callback, if one was passed.
                        return 0;
                    }
                    // Two entries means only the point was passed, so the overload without
                    // duration or callback is used.
                    if(LuaAPI.lua_gettop(L) == 2 && translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                    {
                        UnityEngine.Vector3 _point;translator.Get(L, 2, out _point);
                        
                        gen_to_be_invoked.LerpToStage( _point );
                        
                        
                        
                        return 0;
                    }
                    // Four entries require a plain Lua number in slot 3. The test compares
                    // lua_type with LUA_TNUMBER, so a numeric string such as "0.5" fails this
                    // branch even though lua_tonumber could convert it.
                    if(LuaAPI.lua_gettop(L) == 4 && translator.Assignable<UnityEngine.Vector3>(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3) && translator.Assignable<System.Action>(L, 4)) 
                    {
                        UnityEngine.Vector3 _point;translator.Get(L, 2, out _point);
                        // lua_tonumber returns a double, which is narrowed to float here; for
                        // example, 0.1 becomes the nearest float, about 0.100000001.
                        float duration = (float)LuaAPI.lua_tonumber(L, 3);
                        System.Action onFinished = translator.GetDelegate<System.Action>(L, 4);
                        
                        gen_to_be_invoked.LerpToStage( _point, duration, onFinished );
                        
                        
                        
                        return 0;
                    }
                    // Shares the count of 3 with the first branch and comes after it, so a
                    // three-entry call reaches this point only after the Action test on slot 3 has
                    // failed.
                    if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<UnityEngine.Vector3>(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) 
                    {
                        UnityEngine.Vector3 _point;translator.Get(L, 2, out _point);
                        float duration = (float)LuaAPI.lua_tonumber(L, 3);
                        
                        gen_to_be_invoked.LerpToStage( _point, duration );
                        
                        
                        
                        return 0;
                    }
                    
                }
                // Reached when no branch matched, for example with a count of 5, no arguments
                // after the receiver, or a slot 2 that fails the Vector3 test.
                return LuaAPI.luaL_error(L, "invalid arguments to MileTro.MoveCamera.LerpToStage!");
                
            }
            catch(Exception gen_e) {
                // Exceptions thrown inside LerpToStage itself, not only conversion failures, are
                // reported here with their C# text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// FocusToNormal takes an optional callback. A count of 2 with an Action-compatible slot 2
        /// passes that callback on, while a bare cam:FocusToNormal() passes null.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_FocusToNormal(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    if(LuaAPI.lua_gettop(L) == 2 && translator.Assignable<System.Action>(L, 2)) 
                    {
                        // The Lua function in slot 2 is wrapped as a C# Action that the C# method
                        // can invoke later.
                        System.Action onFinished = translator.GetDelegate<System.Action>(L, 2);
                        
                        gen_to_be_invoked.FocusToNormal( onFinished );
                        
                        
                        
                        return 0;
                    }
                    // Only the receiver is on the stack, so null is passed explicitly as the
                    // callback argument.
                    if(LuaAPI.lua_gettop(L) == 1) 
                    {
                        
                        gen_to_be_invoked.FocusToNormal( null );
                        
                        
                        
                        return 0;
                    }
                    
                }
                // Ends here when slot 2 fails the Action test, or when three or more entries are
                // on the stack.
                return LuaAPI.luaL_error(L, "invalid arguments to MileTro.MoveCamera.FocusToNormal!");
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// FocusToNormalImm takes no arguments, and its wrapper checks no count, so extra Lua
        /// arguments are ignored rather than rejected.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_FocusToNormalImm(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                
                
                // Called with no arguments; nothing is pushed, so the return below is 0.
                gen_to_be_invoked.FocusToNormalImm(  );
                
                
                
                return 0;
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// ForcePos reads slot 2 as a Vector3 with no count or type check, unlike LerpToStage. Any
        /// conversion that throws is turned into a Lua error by the catch.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_ForcePos(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 _pos;translator.Get(L, 2, out _pos);
                
                // The converted position is the only argument passed; the call returns nothing to
                // Lua.
                gen_to_be_invoked.ForcePos( _pos );
                
                
                
                return 0;
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// SetMapTopPos follows the same unchecked pattern as ForcePos, reading one Vector3 from
        /// slot 2 into the local trans.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_SetMapTopPos(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 trans;translator.Get(L, 2, out trans);
                
                gen_to_be_invoked.SetMapTopPos( trans );
                
                
                
                return 0;
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
        /// <summary>
        /// Getters receive the object in slot 1, push the field's current value and report one
        /// result. The return 1 sits after the try, so it runs only when no exception occurred.
        /// onPositionChanged is pushed through the translator as a delegate value, which is null
        /// when no handler is attached.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_onPositionChanged(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onPositionChanged);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Object-typed fields such as this Camera go through translator.Push. The float fields
        /// further down use lua_pushnumber directly instead.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_moveCamera(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.moveCamera);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The four camera*Point and four map*Point getters share this shape, each pushing one
        /// GameObject field through the translator.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_cameraLeftPoint(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.cameraLeftPoint);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_cameraRightPoint(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.cameraRightPoint);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_cameraTopPoint(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.cameraTopPoint);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_cameraBottomPoint(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.cameraBottomPoint);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_mapLeftPoint(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.mapLeftPoint);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_mapRightPoint(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.mapRightPoint);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_mapTopPoint(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.mapTopPoint);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_mapBottomPoint(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.mapBottomPoint);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// lua_pushnumber widens the float to a double exactly, so Lua sees the stored float value;
        /// for example, 0.1f reads back as about 0.100000001.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_FocusDuration(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.FocusDuration);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Same numeric getter shape as FocusDuration; the value is pushed without any rounding or
        /// range check.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_scaleSlowValue(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.scaleSlowValue);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// cameraMinSize and cameraMaxSize are read independently; this getter does not compare
        /// them with each other.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_cameraMinSize(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.cameraMinSize);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_cameraMaxSize(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.cameraMaxSize);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Numeric getter; the stored float goes to Lua unchanged apart from widening to double.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_dragScale(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.dragScale);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Numeric getter of the same shape as the others in this group.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_leaveSensitivity(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.leaveSensitivity);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_leaveTime(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.leaveTime);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// leaveCurve holds an AnimationCurve object, so it goes through translator.Push, unlike
        /// the float fields around it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_leaveCurve(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.leaveCurve);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Numeric getters for the two Bounce fields follow the same lua_pushnumber pattern.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_BounceTriggerOffset(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.BounceTriggerOffset);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_BounceTime(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.BounceTime);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        
        
        /// <summary>
        /// Setters read the new value from slot 2, assign it and return 0. Assigning
        /// onPositionChanged replaces the whole delegate, which drops any handlers added earlier
        /// from C#; a Lua function is wrapped as Action&lt;Vector3&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_onPositionChanged(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onPositionChanged = translator.GetDelegate<System.Action<UnityEngine.Vector3>>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Object setters fetch slot 2 with GetObject for the field's type and then cast. If
        /// GetObject returns an object of another type, the cast throws, and the catch reports it
        /// to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_moveCamera(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.moveCamera = (UnityEngine.Camera)translator.GetObject(L, 2, typeof(UnityEngine.Camera));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The eight point setters each assign a GameObject in the same way, one field per setter,
        /// with no check that the four camera or four map points stay consistent.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_cameraLeftPoint(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.cameraLeftPoint = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_cameraRightPoint(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.cameraRightPoint = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_cameraTopPoint(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.cameraTopPoint = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_cameraBottomPoint(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.cameraBottomPoint = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_mapLeftPoint(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mapLeftPoint = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_mapRightPoint(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mapRightPoint = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_mapTopPoint(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mapTopPoint = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_mapBottomPoint(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mapBottomPoint = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Number setters use lua_tonumber, which converts numeric strings and yields 0 for values
        /// that are neither. For example, cam.FocusDuration = "1.5" stores 1.5f, and
        /// cam.FocusDuration = true stores 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_FocusDuration(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.FocusDuration = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_scaleSlowValue(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.scaleSlowValue = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// cameraMinSize and cameraMaxSize are set independently, and no ordering between them is
        /// enforced here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_cameraMinSize(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.cameraMinSize = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_cameraMaxSize(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.cameraMaxSize = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Same lua_tonumber conversion as the other number setters; a non-numeric value stores 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_dragScale(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.dragScale = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_leaveSensitivity(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.leaveSensitivity = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_leaveTime(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.leaveTime = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// leaveCurve is the only setter here that takes an AnimationCurve, fetched and cast like
        /// the other object setters.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_leaveCurve(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.leaveCurve = (UnityEngine.AnimationCurve)translator.GetObject(L, 2, typeof(UnityEngine.AnimationCurve));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Number setter of the same shape; the double from Lua is narrowed to float before
        /// assignment.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_BounceTriggerOffset(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.BounceTriggerOffset = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Last number setter; like the others, it stores 0 when slot 2 holds neither a number nor
        /// a numeric string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_BounceTime(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.MoveCamera gen_to_be_invoked = (MileTro.MoveCamera)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.BounceTime = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
