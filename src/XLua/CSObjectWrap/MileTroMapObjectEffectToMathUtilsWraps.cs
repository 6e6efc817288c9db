/*
 * Exposes five C# types from the MileTro namespace to Lua: MapObjectEffect, MapObject, MapViewer,
 * MaskBlockUIDlg and MathUtils. Each wrapper's __Register is called with a Lua state. It fills in
 * an instance block (methods, getters, setters) and then a class block (constructor and static
 * functions). Lua calls later land in the static callbacks. Each callback looks up the
 * ObjectTranslator for that state, reads the receiver from stack slot 1 and any value from slot 2
 * on, then calls, reads or writes the C# member and pushes the results. The translator pool keyed
 * by the state is the only state they share.
 */
using System;

namespace XLua.CSObjectWrap {
    /// <summary>
    /// Binds two methods and four fields of MapObjectEffect to Lua. The callbacks keep nothing
    /// between calls, so each one looks up the translator again from the state it is handed.
    /// </summary>
    public class MileTroMapObjectEffectWrap {
        
        /// <summary>
        /// The constructor does nothing; every member used by this class is static.
        /// </summary>
        public MileTroMapObjectEffectWrap() {
        }
        
        /// <summary>
        /// Builds the instance block before the class block. Each Begin call must be closed by its
        /// End call before the next block opens, because RegisterFunc writes into tables that the
        /// Begin call left on the Lua stack, addressed by negative index.
        /// </summary>
        public static void __Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.MapObjectEffect);
            // The counts 2, 4 and 4 match the two methods, four getters and four setters
            // registered below.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 4, 4, -1);
            // The index picks the target table on the stack: -3 for methods, -2 for getters and -1
            // for setters. A field name appears in both the getter and setter tables, so reading
            // and assigning the same name reach different callbacks.
            Utils.RegisterFunc(L, (System.Int32)(-3), "DestorySelf", (XLua.LuaDLL.lua_CSFunction)_m_DestorySelf);
            Utils.RegisterFunc(L, (System.Int32)(-3), "DestorySelfHasParent", (XLua.LuaDLL.lua_CSFunction)_m_DestorySelfHasParent);
            Utils.RegisterFunc(L, (System.Int32)(-2), "isCloud", (XLua.LuaDLL.lua_CSFunction)_g_get_isCloud);
            Utils.RegisterFunc(L, (System.Int32)(-2), "cloudTemplate_1", (XLua.LuaDLL.lua_CSFunction)_g_get_cloudTemplate_1);
            Utils.RegisterFunc(L, (System.Int32)(-2), "cloudTemplate_2", (XLua.LuaDLL.lua_CSFunction)_g_get_cloudTemplate_2);
            Utils.RegisterFunc(L, (System.Int32)(-2), "effectParent", (XLua.LuaDLL.lua_CSFunction)_g_get_effectParent);
            Utils.RegisterFunc(L, (System.Int32)(-1), "isCloud", (XLua.LuaDLL.lua_CSFunction)_s_set_isCloud);
            Utils.RegisterFunc(L, (System.Int32)(-1), "cloudTemplate_1", (XLua.LuaDLL.lua_CSFunction)_s_set_cloudTemplate_1);
            Utils.RegisterFunc(L, (System.Int32)(-1), "cloudTemplate_2", (XLua.LuaDLL.lua_CSFunction)_s_set_cloudTemplate_2);
            Utils.RegisterFunc(L, (System.Int32)(-1), "effectParent", (XLua.LuaDLL.lua_CSFunction)_s_set_effectParent);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // The class block makes __CreateInstance the handler for calling the type from Lua.
            // The two zero counts mean no static getters or setters.
            Utils.BeginClassRegister(type, L, (XLua.LuaDLL.lua_CSFunction)__CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // In Lua, calling a value passes that value as the first argument, so a stack of
                // exactly one means the constructor got no arguments. Any extra argument skips
                // this branch and falls through to the invalid-arguments error.
                if (XLua.LuaDLL.Lua.lua_gettop(L) == 1) {
                    
                    MileTro.MapObjectEffect gen_ret = new MileTro.MapObjectEffect();
                    // The new object reaches Lua through the translator. Returning 1 tells Lua
                    // that one result is on the stack.
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch (System.Exception gen_e) {
                // The exception is concatenated as its ToString text, so both its message and its
                // stack trace reach the Lua caller as a Lua error instead of leaving the callback.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count is not one, since the parameterless constructor
            // is the only one offered here.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.MapObjectEffect constructor!");
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_DestorySelf(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the receiver, because effect:DestorySelf() passes effect first. If
                // that value is not a MapObjectEffect, the cast throws and the catch turns it into
                // a Lua error.
                MileTro.MapObjectEffect gen_to_be_invoked = (MileTro.MapObjectEffect)translator.FastGetCSObj(L, 1);
                
                
                {
                    // No other stack slot is read, so any extra Lua arguments are ignored.
                    // Returning 0 gives the caller no results.
                    gen_to_be_invoked.DestorySelf(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_DestorySelfHasParent(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Reads the receiver the same way as DestorySelf; here too no arguments are read
                // and nothing is returned.
                MileTro.MapObjectEffect gen_to_be_invoked = (MileTro.MapObjectEffect)translator.FastGetCSObj(L, 1);
                
                
                {
                    gen_to_be_invoked.DestorySelfHasParent(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_isCloud(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapObjectEffect gen_to_be_invoked = (MileTro.MapObjectEffect)translator.FastGetCSObj(L, 1);
                // Pushes a real Lua boolean. The return of 1 after the try makes it the single
                // result; an exception returns through the catch instead.
                XLua.LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.isCloud);
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_cloudTemplate_1(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapObjectEffect gen_to_be_invoked = (MileTro.MapObjectEffect)translator.FastGetCSObj(L, 1);
                // GameObject is a C# reference type, so it goes through translator.Push rather
                // than a primitive push.
                translator.Push(L, gen_to_be_invoked.cloudTemplate_1);
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_cloudTemplate_2(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapObjectEffect gen_to_be_invoked = (MileTro.MapObjectEffect)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.cloudTemplate_2);
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_effectParent(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapObjectEffect gen_to_be_invoked = (MileTro.MapObjectEffect)translator.FastGetCSObj(L, 1);
                // Like the template getters, the Transform goes back through the translator as a
                // single result.
                translator.Push(L, gen_to_be_invoked.effectParent);
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_isCloud(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapObjectEffect gen_to_be_invoked = (MileTro.MapObjectEffect)translator.FastGetCSObj(L, 1);
                // lua_toboolean gives false only for nil and false. Assigning 0 or an empty string
                // from Lua therefore sets isCloud to true, and omitting the value sets it to
                // false.
                gen_to_be_invoked.isCloud = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_cloudTemplate_1(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapObjectEffect gen_to_be_invoked = (MileTro.MapObjectEffect)translator.FastGetCSObj(L, 1);
                // The new value is taken from slot 2, after the receiver in slot 1, and converted
                // by the translator toward GameObject. If the conversion yields another type, the
                // cast throws and is reported as a Lua error.
                gen_to_be_invoked.cloudTemplate_1 = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_cloudTemplate_2(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapObjectEffect gen_to_be_invoked = (MileTro.MapObjectEffect)translator.FastGetCSObj(L, 1);
                // Same conversion as cloudTemplate_1, from slot 2.
                gen_to_be_invoked.cloudTemplate_2 = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_effectParent(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapObjectEffect gen_to_be_invoked = (MileTro.MapObjectEffect)translator.FastGetCSObj(L, 1);
                // Converts slot 2 toward Transform. A value of another kind surfaces as a Lua
                // error through the catch.
                gen_to_be_invoked.effectParent = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
    }
    /// <summary>
    /// Exposes MapObject to Lua with a constructor and no instance members.
    /// </summary>
    public class MileTroMapObjectWrap {
        
        public MileTroMapObjectWrap() {
        }
        
        public static void __Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.MapObject);
            // All four counts are zero because no methods, getters or setters are registered
            // between Begin and End.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // The single class-level entry is the constructor handler.
            Utils.BeginClassRegister(type, L, (XLua.LuaDLL.lua_CSFunction)__CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // One stack value means the call passed no arguments beyond the class itself.
                if (XLua.LuaDLL.Lua.lua_gettop(L) == 1) {
                    
                    MileTro.MapObject gen_ret = new MileTro.MapObject();
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Any call with arguments ends here, because only the parameterless constructor is
            // offered.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.MapObject constructor!");
        }
        
    }
    /// <summary>
    /// Binds two methods and three fields of MapViewer to Lua, in the same layout as the effect
    /// wrapper above.
    /// </summary>
    public class MileTroMapViewerWrap {
        
        public MileTroMapViewerWrap() {
        }
        
        public static void __Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.MapViewer);
            // The counts 2, 3 and 3 match the two methods, three getters and three setters
            // registered below.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 3, 3, -1);
            Utils.RegisterFunc(L, (System.Int32)(-3), "CollectChildren", (XLua.LuaDLL.lua_CSFunction)_m_CollectChildren);
            Utils.RegisterFunc(L, (System.Int32)(-3), "SetChildrenActive", (XLua.LuaDLL.lua_CSFunction)_m_SetChildrenActive);
            Utils.RegisterFunc(L, (System.Int32)(-2), "childrenObjects", (XLua.LuaDLL.lua_CSFunction)_g_get_childrenObjects);
            Utils.RegisterFunc(L, (System.Int32)(-2), "mapViewCameraDist", (XLua.LuaDLL.lua_CSFunction)_g_get_mapViewCameraDist);
            // Lua looks members up by the exact string given, so scripts must write camearTrans
            // with this spelling.
            Utils.RegisterFunc(L, (System.Int32)(-2), "camearTrans", (XLua.LuaDLL.lua_CSFunction)_g_get_camearTrans);
            Utils.RegisterFunc(L, (System.Int32)(-1), "childrenObjects", (XLua.LuaDLL.lua_CSFunction)_s_set_childrenObjects);
            Utils.RegisterFunc(L, (System.Int32)(-1), "mapViewCameraDist", (XLua.LuaDLL.lua_CSFunction)_s_set_mapViewCameraDist);
            Utils.RegisterFunc(L, (System.Int32)(-1), "camearTrans", (XLua.LuaDLL.lua_CSFunction)_s_set_camearTrans);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, (XLua.LuaDLL.lua_CSFunction)__CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Same one-value check as the other constructors: a call with extra arguments
                // becomes the invalid-arguments error.
                if (XLua.LuaDLL.Lua.lua_gettop(L) == 1) {
                    
                    MileTro.MapViewer gen_ret = new MileTro.MapViewer();
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.MapViewer constructor!");
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CollectChildren(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapViewer gen_to_be_invoked = (MileTro.MapViewer)translator.FastGetCSObj(L, 1);
                
                
                {
                    // No argument is read, and returning 0 leaves Lua with no results.
                    gen_to_be_invoked.CollectChildren(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetChildrenActive(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapViewer gen_to_be_invoked = (MileTro.MapViewer)translator.FastGetCSObj(L, 1);
                // The flag is read with lua_toboolean. viewer:SetChildrenActive() with no argument
                // passes false, and viewer:SetChildrenActive(0) passes true, because only nil and
                // false count as false.
                bool _active = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                
                {
                    gen_to_be_invoked.SetChildrenActive( _active );
                    
                    
                    
                    return 0;
                }
                
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_childrenObjects(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapViewer gen_to_be_invoked = (MileTro.MapViewer)translator.FastGetCSObj(L, 1);
                // The array goes to Lua through the translator as one value, not as its separate
                // elements.
                translator.Push(L, gen_to_be_invoked.childrenObjects);
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mapViewCameraDist(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapViewer gen_to_be_invoked = (MileTro.MapViewer)translator.FastGetCSObj(L, 1);
                // The float field is widened to a Lua number, so a stored 2.5 reads back as
                // exactly 2.5.
                XLua.LuaDLL.Lua.lua_pushnumber(L, gen_to_be_invoked.mapViewCameraDist);
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_camearTrans(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapViewer gen_to_be_invoked = (MileTro.MapViewer)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.camearTrans);
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_childrenObjects(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapViewer gen_to_be_invoked = (MileTro.MapViewer)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted toward GameObject[]. If the conversion yields another type,
                // the cast throws inside the try and becomes a Lua error.
                gen_to_be_invoked.childrenObjects = (UnityEngine.GameObject[])translator.GetObject(L, 2, typeof(UnityEngine.GameObject[]));
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mapViewCameraDist(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapViewer gen_to_be_invoked = (MileTro.MapViewer)translator.FastGetCSObj(L, 1);
                // lua_tonumber turns numeric strings into numbers and other non-numbers into 0,
                // and the cast to float then drops precision. For example, 0.1 from Lua is stored
                // as about 0.100000001.
                gen_to_be_invoked.mapViewCameraDist = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 2);
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_camearTrans(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapViewer gen_to_be_invoked = (MileTro.MapViewer)translator.FastGetCSObj(L, 1);
                // Same Transform conversion as on the effect wrapper, read from slot 2.
                gen_to_be_invoked.camearTrans = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
    }
    /// <summary>
    /// Binds one method of MaskBlockUIDlg to Lua along with a parameterless constructor.
    /// </summary>
    public class MileTroMaskBlockUIDlgWrap {
        
        public MileTroMaskBlockUIDlgWrap() {
        }
        
        public static void __Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.MaskBlockUIDlg);
            // Counts of 1, 0 and 0 match the single method and the absence of fields.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0, -1);
            Utils.RegisterFunc(L, (System.Int32)(-3), "SetData", (XLua.LuaDLL.lua_CSFunction)_m_SetData);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, (XLua.LuaDLL.lua_CSFunction)__CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (XLua.LuaDLL.Lua.lua_gettop(L) == 1) {
                    
                    MileTro.MaskBlockUIDlg gen_ret = new MileTro.MaskBlockUIDlg();
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.MaskBlockUIDlg constructor!");
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetData(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MaskBlockUIDlg gen_to_be_invoked = (MileTro.MaskBlockUIDlg)translator.FastGetCSObj(L, 1);
                
                
                {
                    // SetData is called with no arguments, so any values Lua passes after the
                    // receiver are ignored.
                    gen_to_be_invoked.SetData(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
    }
    /// <summary>
    /// Exposes MathUtils to Lua only as a static function; instances cannot be created from Lua.
    /// </summary>
    public class MileTroMathUtilsWrap {
        
        public MileTroMathUtilsWrap() {
        }
        
        public static void __Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.MathUtils);
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // Clamp goes into the class table at -4, so Lua calls it on the type itself with no
            // receiver.
            Utils.BeginClassRegister(type, L, (XLua.LuaDLL.lua_CSFunction)__CreateInstance, 2, 0, 0);
            Utils.RegisterFunc(L, (System.Int32)(-4), "Clamp", (XLua.LuaDLL.lua_CSFunction)_m_Clamp_xlua_st_);
            Utils.EndClassRegister(type, L, translator);
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            // Every call of the type from Lua ends in this error, whatever the arguments, so
            // MathUtils cannot be built from Lua.
            return XLua.LuaDLL.Lua.luaL_error(L, "MileTro.MathUtils does not have a constructor!");
        }
        
        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Clamp_xlua_st_(System.IntPtr L) {
            try {
				
                {
                    // With no receiver, the three operands sit in slots 1 to 3.
                    // MathUtils.Clamp(15, 0, 10) from Lua reads 15, 0 and 10 into value, min and
                    // max in that order, with no check of the argument count.
                    System.Int64 _value = XLua.LuaDLL.Lua.lua_toint64(L, 1);
                    System.Int64 _min = XLua.LuaDLL.Lua.lua_toint64(L, 2);
                    System.Int64 _max = XLua.LuaDLL.Lua.lua_toint64(L, 3);
                    
                        System.Int64 gen_ret = MileTro.MathUtils.Clamp( _value, _min, _max );
                        // lua_pushint64 hands back the full 64-bit result, matching the 64-bit
                        // reads above.
                        XLua.LuaDLL.Lua.lua_pushint64(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
            }
            catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
    }
}
