/*
 * Exposes MileTro.EffectBhr to Lua. __Register installs the callbacks under Lua-visible names: the
 * methods and the getter/setter pairs on the instance side, and __CreateInstance on the class
 * side. Each callback looks up the ObjectTranslator for the calling Lua state and reads the target
 * object from stack index 1. It then converts any further arguments, runs the C# member, and
 * returns the number of values it pushed: 1 for getters and the constructor, 0 for setters and the
 * two methods. Any C# exception is turned into a Lua error so it reaches the Lua caller as a
 * script error.
 */
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Binds MileTro.EffectBhr to Lua with a constructor, the SetColor and Shake methods, and a
    /// getter and setter for each of seven fields. Every entry point is a static Lua C function. It
    /// reads its arguments off the Lua stack and returns how many results it pushed.
    /// </summary>
    public class MileTroEffectBhrWrap 
    {
        /// <summary>
        /// The constructor accepts only a stack holding exactly one value; it pushes the new object
        /// and reports one result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // With any other stack size the if block is skipped and control reaches the
                // invalid-arguments error below rather than building an object.
                if(XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    MileTro.EffectBhr gen_ret = new MileTro.EffectBhr();
                    translator.Push(L, gen_ret);
                        
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // The full exception text, including its stack trace, is appended so the Lua error
                // message shows where the C# side failed.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count check fails, since the successful branch
            // returns early.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.EffectBhr constructor!");
        }
        
        /// <summary>
        /// Called as obj:SetColor(color): the object sits at index 1 and the colour at index 2, and
        /// nothing is pushed back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetColor(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                // If index 1 holds an object of another type the cast throws, and the catch turns
                // that into a Lua error; a null object fails at the method call the same way.
                MileTro.EffectBhr gen_to_be_invoked = (MileTro.EffectBhr)translator.FastGetCSObj(L, 1);
                // Color is a struct, so translator.Get fills a local through an out parameter
                // instead of returning a boxed object.
                UnityEngine.Color _color;translator.Get(L, 2, out _color);
                
                
                
                gen_to_be_invoked.SetColor( _color );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Called as obj:Shake(strength, speed); both numbers are read straight from the stack
        /// without a type check.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Shake(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.EffectBhr gen_to_be_invoked = (MileTro.EffectBhr)translator.FastGetCSObj(L, 1);
                // lua_tonumber yields 0 for a missing or non-numeric argument, so obj:Shake(0.5)
                // runs with speed 0; the double is narrowed to float, e.g. 0.1 becomes the nearest
                // float value.
                float _strength = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 2);
                float _speed = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 3);
                
                
                gen_to_be_invoked.Shake( _strength, _speed );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Getters take the object at index 1, push one value and return 1 after the try block.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_scale(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                MileTro.EffectBhr gen_to_be_invoked = (MileTro.EffectBhr)translator.FastGetCSObj(L, 1);
                // Vector3 is a struct, so Lua receives the field's current value; changing the
                // field needs a whole vector written back through the scale setter.
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.scale);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_spriteRenderers(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                MileTro.EffectBhr gen_to_be_invoked = (MileTro.EffectBhr)translator.FastGetCSObj(L, 1);
                // The array reference is pushed as is, or null if the field is unset.
                translator.Push(L, gen_to_be_invoked.spriteRenderers);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_modifyParentScale(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                MileTro.EffectBhr gen_to_be_invoked = (MileTro.EffectBhr)translator.FastGetCSObj(L, 1);
                // The C# bool maps directly to a Lua boolean.
                XLua.LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.modifyParentScale);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_parentScale(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                MileTro.EffectBhr gen_to_be_invoked = (MileTro.EffectBhr)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.parentScale);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_onPlayEnd(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                MileTro.EffectBhr gen_to_be_invoked = (MileTro.EffectBhr)translator.FastGetCSObj(L, 1);
                // The delegate currently held by the field is pushed; it may be null if none was
                // assigned.
                translator.Push(L, gen_to_be_invoked.onPlayEnd);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_onPlayStep(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                MileTro.EffectBhr gen_to_be_invoked = (MileTro.EffectBhr)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onPlayStep);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_onPlayStepValue(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                MileTro.EffectBhr gen_to_be_invoked = (MileTro.EffectBhr)translator.FastGetCSObj(L, 1);
                // This field holds an Action<int>, the type the matching setter converts to.
                translator.Push(L, gen_to_be_invoked.onPlayStepValue);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Setters read the object at index 1 and the new value at index 2, push nothing and return
        /// 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_scale(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                MileTro.EffectBhr gen_to_be_invoked = (MileTro.EffectBhr)translator.FastGetCSObj(L, 1);
                // The value is read into a local Vector3 first, then the whole struct is stored in
                // the field in one assignment.
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.scale = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_spriteRenderers(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                MileTro.EffectBhr gen_to_be_invoked = (MileTro.EffectBhr)translator.FastGetCSObj(L, 1);
                // A value at index 2 that is not a SpriteRenderer array makes the cast throw,
                // which the catch reports as a Lua error.
                gen_to_be_invoked.spriteRenderers = (UnityEngine.SpriteRenderer[])translator.GetObject(L, 2, typeof(UnityEngine.SpriteRenderer[]));
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_modifyParentScale(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                MileTro.EffectBhr gen_to_be_invoked = (MileTro.EffectBhr)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truthiness: only nil and false give false, so
                // assigning 0 or an empty string sets the field to true.
                gen_to_be_invoked.modifyParentScale = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_parentScale(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                MileTro.EffectBhr gen_to_be_invoked = (MileTro.EffectBhr)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.parentScale = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_onPlayEnd(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                MileTro.EffectBhr gen_to_be_invoked = (MileTro.EffectBhr)translator.FastGetCSObj(L, 1);
                // The Lua function is converted to an Action and replaces any delegate already in
                // the field rather than adding to it.
                gen_to_be_invoked.onPlayEnd = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_onPlayStep(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                MileTro.EffectBhr gen_to_be_invoked = (MileTro.EffectBhr)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onPlayStep = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_onPlayStepValue(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                MileTro.EffectBhr gen_to_be_invoked = (MileTro.EffectBhr)translator.FastGetCSObj(L, 1);
                // The Lua function is wrapped as an Action<int>, so it is called with one integer
                // argument when the field is invoked.
                gen_to_be_invoked.onPlayStepValue = translator.GetDelegate<System.Action<System.Int32>>(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		/// <summary>
		/// Instance members are registered first inside BeginObjectRegister/EndObjectRegister, then
		/// the constructor inside BeginClassRegister/EndClassRegister.
		/// </summary>
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.EffectBhr);
			// The 2, 7 and 7 match the method, getter and setter registrations below; keep them in
			// step when members are added or removed.
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 7, 7, -1);
			
			
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetColor", _m_SetColor);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Shake", _m_Shake);
			
			
			// Getter and setter share each field name, so Lua reads obj.scale through _g_get_scale
			// and writes obj.scale = v through _s_set_scale.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "scale", _g_get_scale);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "spriteRenderers", _g_get_spriteRenderers);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "modifyParentScale", _g_get_modifyParentScale);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "parentScale", _g_get_parentScale);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onPlayEnd", _g_get_onPlayEnd);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onPlayStep", _g_get_onPlayStep);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onPlayStepValue", _g_get_onPlayStepValue);
			
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "scale", _s_set_scale);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "spriteRenderers", _s_set_spriteRenderers);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "modifyParentScale", _s_set_modifyParentScale);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "parentScale", _s_set_parentScale);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onPlayEnd", _s_set_onPlayEnd);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onPlayStep", _s_set_onPlayStep);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onPlayStepValue", _s_set_onPlayStepValue);
            
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

		    // __CreateInstance becomes the constructor for the class; no static members are
		    // registered between these two calls.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
	}
}
