/*
 * Connects Lua scripts to MileTro.Startup through xLua callbacks. Each callback reads its
 * arguments from the Lua stack, calls the C# member, and returns how many results it pushed.
 * __Register must run for a Lua state before any callback can be reached. It fills the instance
 * table with the method and getter, then fills the class table with the constructor and the static
 * accessors. Any exception becomes a Lua error rather than leaving the callback.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes MileTro.Startup to Lua: one instance method, one instance getter, and the static
    /// Instance and OnFrame as class fields the script can both read and write.
    /// </summary>
    public class MileTroStartupWrap
    {
        public MileTroStartupWrap() {
        }
        public static void __Register(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.Startup);
            // The numbers after the translator count what is registered below for instances: no
            // metamethods, one method, one getter and no setter. Change them together with the
            // registrations.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 1, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SimulateDelay", _m_SimulateDelay);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsStart", _g_get_IsStart);
            
            Utils.EndObjectRegister(type, L, translator, null, null, 
                null, null, null);
            // __CreateInstance becomes the constructor Lua calls through the class table. The
            // static getters and setters registered next make Instance and OnFrame readable and
            // assignable as class fields.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 2, 2);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Instance", _g_get_Instance);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnFrame", _g_get_OnFrame);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Instance", _s_set_Instance);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnFrame", _s_set_OnFrame);
            
            Utils.EndClassRegister(type, L, translator);
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A bare call leaves one value on the stack, the class being called, and only that
                // case builds a Startup. Any extra argument skips this branch and reaches the
                // "invalid arguments" error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    MileTro.Startup gen_ret = new MileTro.Startup();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                // As in every callback here, the exception is reported as a Lua error carrying the
                // full exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.Startup constructor!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SimulateDelay(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the receiver from a colon call such as startup:SimulateDelay(2, cb). A
                // missing or foreign receiver surfaces as an exception, which the catch turns into
                // a Lua error.
                MileTro.Startup gen_to_be_invoked = (MileTro.Startup)translator.FastGetCSObj(L, 1);
                {
                    // lua_tonumber gives 0 for a value that is not a number or numeric string. The
                    // double is then narrowed to float, so 2 stays 2.0f while 0.1 becomes the
                    // nearest float.
                    float _delay = (float)LuaAPI.lua_tonumber(L, 2);
                    // Slot 3 is converted to a System.Action, so a Lua function can serve as the
                    // callback.
                    System.Action _onHandle = translator.GetDelegate<System.Action>(L, 3);
                    
                    gen_to_be_invoked.SimulateDelay( _delay, _onHandle );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_IsStart(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.Startup gen_to_be_invoked = (MileTro.Startup)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsStart);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returning 1 tells Lua that the boolean pushed above is the single result.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Instance(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Static getters have no receiver, so nothing is read from the stack before
                // pushing.
                translator.Push(L, MileTro.Startup.Instance);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_OnFrame(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, MileTro.Startup.OnFrame);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_Instance(IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A static setter gets the new value in slot 1, because there is no receiver.
                MileTro.Startup.Instance = (MileTro.Startup)translator.GetObject(L, 1, typeof(MileTro.Startup));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_OnFrame(IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The assignment replaces the whole OnFrame delegate with the converted Lua
                // function; it does not add to it.
                MileTro.Startup.OnFrame = translator.GetDelegate<System.Action>(L, 1);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
