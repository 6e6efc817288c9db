/*
 * Exposes MileTro.MapChapterBhr to Lua through xLua. __Register fills the type's method, getter
 * and setter tables and its class table, and the static callbacks below are what Lua actually
 * runs. Each instance callback reads the C# object from Lua stack slot 1, converts the later slots
 * into C# arguments, calls the member, pushes any result and returns how many values it pushed. C#
 * exceptions are caught and turned into Lua errors, so they reach the calling script instead of
 * crossing the native boundary. __Register has to run on a Lua state before scripts in it can use
 * these members.
 */
using System;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class MileTroMapChapterBhrWrap
    {
        public static void __Register(System.IntPtr L)
        {
			// The translator bound to this Lua state moves C# objects onto and off the Lua stack.
			// Each callback looks it up again from L and keeps no copy between calls.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.MapChapterBhr);
			// The last three counts match the 5 methods, 3 getters and 2 setters registered below,
			// so keep them in step when adding or removing a registration.
			Utils.BeginObjectRegister(type, L, translator, 0, 5, 3, 2);
			
			// These strings are the names Lua scripts call, as in chapter:Setup(id, pos, true).
			// Renaming one breaks those scripts, not the C# build.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Setup", _m_Setup);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFlag", _m_GetFlag);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowMonster", _m_ShowMonster);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetLayer", _m_SetLayer);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Clean", _m_Clean);
			
			
			// Key and backs get both a getter and a setter, but Go gets only a getter, so Lua can
			// read Go but has no setter to assign it through.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Key", _g_get_Key);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Go", _g_get_Go);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "backs", _g_get_backs);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Key", _s_set_Key);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "backs", _s_set_backs);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 4, 0, 0);
			// TopLayer, MiddleLayer and BottomLayer are placed on the class table as the fixed
			// values 1, 0 and -1, readable without an instance.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TopLayer", 1);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MiddleLayer", 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BottomLayer", -1);
			Utils.EndClassRegister(type, L, translator);
        }
        
		/// <summary>
		/// MonoPInvokeCallback marks the method as callable from native code, which ahead-of-time
		/// Unity builds need for functions handed to the Lua library.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A constructor call with no arguments leaves exactly one value on the stack. Any
                // other count skips construction and falls through to the invalid-arguments error
                // below.
                if(XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    MileTro.MapChapterBhr gen_ret = new MileTro.MapChapterBhr();
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // The exception text is appended to the message, so the Lua side sees the C# type,
                // message and stack trace.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.MapChapterBhr constructor!");
            
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Setup(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the object the method was called on, which colon syntax supplies. If
                // it holds some other C# type, the cast throws and the catch reports it as a Lua
                // error.
                MileTro.MapChapterBhr gen_to_be_invoked = (MileTro.MapChapterBhr)translator.FastGetCSObj(L, 1);
            
                
                {
                    // Arguments are read without checking their Lua types. lua_toboolean treats
                    // only nil and false as false, so leaving out the fourth argument passes false
                    // for display.
                    int _chapterId = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
                    // The Vector3 is read through the translator into a local struct before the
                    // call.
                    UnityEngine.Vector3 _chapterPos;translator.Get(L, 3, out _chapterPos);
                    bool _display = XLua.LuaDLL.Lua.lua_toboolean(L, 4);
                    
                    gen_to_be_invoked.Setup( _chapterId, _chapterPos, _display );
                    
                    
                    
                    // Returning 0 tells Lua that no values were pushed, so the script's call
                    // yields nothing.
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetFlag(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapChapterBhr gen_to_be_invoked = (MileTro.MapChapterBhr)translator.FastGetCSObj(L, 1);
            
                
                {
                    int _stageid = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
                    
                        MileTro.FlagScript gen_ret = gen_to_be_invoked.GetFlag( _stageid );
                        // The returned FlagScript is pushed as one value, and the 1 below tells
                        // Lua to take it.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ShowMonster(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapChapterBhr gen_to_be_invoked = (MileTro.MapChapterBhr)translator.FastGetCSObj(L, 1);
            
                
                {
                    // Any Lua value other than nil or false counts as true here, so ShowMonster(0)
                    // shows.
                    bool _show = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.ShowMonster( _show );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetLayer(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapChapterBhr gen_to_be_invoked = (MileTro.MapChapterBhr)translator.FastGetCSObj(L, 1);
            
                
                {
                    // Any integer reaches SetLayer unchanged. Nothing here limits it to the 1, 0
                    // and -1 exposed on the class table.
                    int _layer = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.SetLayer( _layer );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Clean(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapChapterBhr gen_to_be_invoked = (MileTro.MapChapterBhr)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    gen_to_be_invoked.Clean(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Key(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapChapterBhr gen_to_be_invoked = (MileTro.MapChapterBhr)translator.FastGetCSObj(L, 1);
                // Key is pushed as a Lua string. The return 1 after the try reports that one
                // value.
                XLua.LuaDLL.Lua.lua_pushstring(L, gen_to_be_invoked.Key);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Go(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapChapterBhr gen_to_be_invoked = (MileTro.MapChapterBhr)translator.FastGetCSObj(L, 1);
                // Go is pushed as a C# object reference for Lua to hold.
                translator.Push(L, gen_to_be_invoked.Go);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_backs(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapChapterBhr gen_to_be_invoked = (MileTro.MapChapterBhr)translator.FastGetCSObj(L, 1);
                // The backs array is pushed as an object, not turned into a Lua table.
                translator.Push(L, gen_to_be_invoked.backs);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Key(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapChapterBhr gen_to_be_invoked = (MileTro.MapChapterBhr)translator.FastGetCSObj(L, 1);
                // For a property assignment such as chapter.Key = "x", the object sits in slot 1
                // and the assigned value in slot 2.
                gen_to_be_invoked.Key = XLua.LuaDLL.Lua.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_backs(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapChapterBhr gen_to_be_invoked = (MileTro.MapChapterBhr)translator.FastGetCSObj(L, 1);
                // The assigned value is fetched as a SpriteRenderer array and cast, so a value the
                // translator cannot give as that array type throws and becomes a Lua error.
                gen_to_be_invoked.backs = (UnityEngine.SpriteRenderer[])translator.GetObject(L, 2, typeof(UnityEngine.SpriteRenderer[]));
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
	}
}
