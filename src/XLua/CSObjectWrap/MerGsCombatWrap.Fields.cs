// xLua generated code: the getters and setters of MerGsCombatWrap (Ixvera.Gs.Combat) that MerGsCombatWrap.cs registers and its other pieces do not hold.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public partial class MerGsCombatWrap
    {
        /// <summary>
        /// Reads Blocks from the Combat instance in Lua stack slot 1 and pushes it through
        /// translator.Push, which picks the Lua form from the value's runtime type. The return
        /// value 1 tells Lua that exactly one result was pushed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Blocks(IntPtr L)
        {
            // Each callback here wraps its body in try, so any exception thrown while reading or
            // writing a member becomes a Lua error instead of escaping into the native Lua call.
            try {
                // The static callback holds no translator of its own, so on every call it looks up
                // the translator that belongs to this Lua state pointer.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                // Slot 1 holds the object the member was read on. The cast throws
                // InvalidCastException if slot 1 holds another C# type. If slot 1 resolves to
                // null, the cast passes, but reading the member then throws
                // NullReferenceException. The catch reports both.
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Blocks);
            } catch(System.Exception gen_e) {
                // The failure goes to Lua as an error rather than a value. String concatenation
                // uses the exception's ToString, so the message carries the exception type, its
                // message and the C# stack trace after the fixed prefix.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the push above succeeded, so the count of 1 always matches what is
            // on the stack.
            return 1;
        }
        
        /// <summary>
        /// Same steps as _g_get_Blocks for Enemy. The member is read on every call, so Lua sees its
        /// value at the moment of access rather than a value captured when the wrapper was
        /// registered.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Enemy(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Enemy);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Returns Input from the Combat in slot 1 through translator.Push. A wrong or null self
        /// object takes the catch path, and then Lua gets an error instead of nil.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Input(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Input);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Returns Result by reading the member afresh on each call and handing it to
        /// translator.Push. A later read in Lua may therefore return a different value if C# has
        /// changed it meanwhile.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Result(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Result);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// SubStage goes to Lua through xlua_pushinteger instead of the translator, so Lua receives
        /// a plain number, not a wrapped C# object. For example, a value of 3 compares equal to the
        /// Lua literal 3.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SubStage(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.SubStage);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Returns StageInfo through translator.Push. No conversion happens here: whatever Lua form
        /// the translator chooses for the member's runtime type is what the caller gets.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_StageInfo(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.StageInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Returns PrefabLimitLst through translator.Push after resolving the Combat in slot 1. As
        /// with the other object getters, one value is pushed and 1 is returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PrefabLimitLst(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.PrefabLimitLst);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// EnemyCount is pushed as a Lua integer through xlua_pushinteger. Arithmetic in Lua on the
        /// result therefore works directly, without calling into C#.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_EnemyCount(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.EnemyCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Returns Cards through translator.Push. This file holds no matching setter, so through
        /// these functions Lua can only read the member.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Cards(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Cards);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Returns Cache by reading it off the Combat in slot 1 and pushing it through the
        /// translator. Exceptions during the read become Lua errors in the catch.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Cache(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Cache);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// FrozenCount is pushed with xlua_pushinteger, so Lua gets a number. A count of 0 is still
        /// truthy in Lua, so callers must compare it with 0 instead of testing it with if.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_FrozenCount(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.FrozenCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// IsMoveFrozen is pushed with lua_pushboolean, so Lua gets a real boolean. Testing the
        /// result with if behaves as in C#, unlike an integer, where 0 would count as true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsMoveFrozen(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsMoveFrozen);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// IsEnd goes to Lua as a boolean through lua_pushboolean. The value is read at call time,
        /// so repeated reads track changes made on the C# side.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsEnd(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsEnd);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// IsRunning is pushed as a Lua boolean. This file holds no setter for it, so Lua observes
        /// the flag but cannot write it through these functions.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsRunning(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsRunning);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// IsSuspend is pushed with lua_pushboolean after resolving the Combat in slot 1. The one
        /// result is a plain boolean, not a wrapped object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsSuspend(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsSuspend);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// LeftRound reaches Lua as an integer through xlua_pushinteger. For example, a value of 2
        /// arrives as the Lua number 2 and can be used directly in loops or comparisons.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_LeftRound(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.LeftRound);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// LeftTime is pushed with xlua_pushinteger, so Lua receives a whole number with no
        /// fractional part. Any unit attached to it is defined by the Combat member, not by this
        /// wrapper.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_LeftTime(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.LeftTime);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// MoveCount is pushed as a Lua integer. The getter only reads the member; nothing here
        /// counts or changes it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MoveCount(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.MoveCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// CostTime is pushed with xlua_pushinteger after the self object in slot 1 has been
        /// resolved and cast to Combat.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CostTime(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.CostTime);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// TotalMoveCount reaches Lua as an integer. It is read independently of MoveCount, so the
        /// two reads in Lua are separate calls and may observe different moments.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_TotalMoveCount(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.TotalMoveCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// TotalCostTime is pushed as a Lua integer. Like CostTime, it has no setter in this file,
        /// so Lua can only read it through these functions.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_TotalCostTime(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.TotalCostTime);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// ReplaceCD is pushed with xlua_pushinteger, so Lua can compare it with numbers directly.
        /// Its counterpart boolean is exposed separately through _g_get_IsReplaceReady.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ReplaceCD(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ReplaceCD);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// IsReplaceReady is pushed as a Lua boolean. It is read from its own member rather than
        /// derived from ReplaceCD here, so Lua should not assume any relation between the two
        /// beyond what Combat keeps.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsReplaceReady(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsReplaceReady);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Returns the Random member through translator.Push. Lua receives whatever the translator
        /// makes of that object, so methods on it are called through its own wrapper, not through
        /// this one.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Random(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Random);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Returns Prop through translator.Push after resolving slot 1. One result is pushed, and a
        /// failed read turns into a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Prop(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Prop);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Returns Achievement from the Combat in slot 1 through translator.Push. This file holds
        /// no setter for it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Achievement(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Achievement);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Returns EventTrigger through translator.Push. The value is fetched on each call, so
        /// holding the returned value in Lua does not refresh it if the member is later replaced in
        /// C#.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_EventTrigger(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.EventTrigger);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Log is pushed with lua_pushboolean. It is the one boolean member here that Lua can also
        /// write, through _s_set_Log, so reading back returns whatever either side last stored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Log(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.Log);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// IsInReplay is pushed as a Lua boolean. This file holds no setter for it, so through
        /// these functions Lua can only read it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsInReplay(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsInReplay);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the delegate currently stored in onInit, typed System.Action by _s_set_onInit.
        /// Lua can keep the returned value and assign it back later to restore the earlier handler.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onInit(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onInit);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onStart delegate, a System.Action. Reading it before calling
        /// _s_set_onStart lets Lua keep the handler that the setter would otherwise overwrite.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onStart(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onStart);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onEnd delegate through the translator. It pairs with _s_set_onEnd,
        /// which stores a System.Action.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onEnd(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onEnd);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onLimitChange delegate. _s_set_onLimitChange stores it as a
        /// parameterless System.Action.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onLimitChange(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onLimitChange);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onBlockDestroy delegate, typed Action&lt;Ixvera.Gs.BlockData&gt; by
        /// its setter. Whatever was assigned last, from Lua or from C#, is what Lua gets back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onBlockDestroy(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onBlockDestroy);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onBlockBright delegate. It pairs with _s_set_onBlockBright, which
        /// takes a one-argument BlockData handler.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onBlockBright(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onBlockBright);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onBlockRefresh delegate, an Action&lt;BlockData&gt;. This getter only
        /// reads the field, so it does not trigger the handler.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onBlockRefresh(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onBlockRefresh);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onNextBlock delegate. It pairs with _s_set_onNextBlock, whose handler
        /// receives one BlockData.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onNextBlock(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onNextBlock);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onAppearBlock delegate. Its setter types it Action&lt;BlockData,
        /// int&gt;, so a stored Lua handler takes those two arguments in that order.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onAppearBlock(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onAppearBlock);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onFakeAppearBlock delegate. It has the same Action&lt;BlockData,
        /// int&gt; shape as onAppearBlock but is a separate field, so setting one does not affect
        /// the other.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onFakeAppearBlock(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onFakeAppearBlock);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onResetMap delegate. Its setter types it with a single argument, a
        /// list of lists of BlockData.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onResetMap(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onResetMap);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onSpawnNew delegate, an Action&lt;BlockData&gt;. It is distinct from
        /// onReSpawnNew, which has the same shape.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onSpawnNew(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onSpawnNew);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onReSpawnNew delegate. It pairs with _s_set_onReSpawnNew and has the
        /// same one-BlockData shape as onSpawnNew.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onReSpawnNew(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onReSpawnNew);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onSlightMoveObject delegate. Its setter types it Action&lt;BlockData,
        /// int&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onSlightMoveObject(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onSlightMoveObject);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onMonsterLifeChange delegate. Its setter types it Action&lt;int&gt;,
        /// so a handler receives one integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onMonsterLifeChange(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onMonsterLifeChange);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onHintBlocks delegate. Its three-argument type, a list of int pairs,
        /// a HintLevel and an int, is fixed by _s_set_onHintBlocks.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onHintBlocks(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onHintBlocks);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onHintObjects delegate. Its setter types it with a BlockData list and
        /// a HintLevel.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onHintObjects(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onHintObjects);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onMonsterEffectRefresh delegate. Unlike the other onMonsterEffect
        /// fields, it is a parameterless System.Action.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onMonsterEffectRefresh(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onMonsterEffectRefresh);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onMonsterEffectAdd delegate. Its setter types it
        /// Action&lt;MonsterEffect&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onMonsterEffectAdd(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onMonsterEffectAdd);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onMonsterEffectRemove delegate. It has the same one-MonsterEffect
        /// shape as onMonsterEffectAdd but is stored separately.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onMonsterEffectRemove(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onMonsterEffectRemove);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onMonsterEffectCast delegate. Its setter adds a string-keyed object
        /// dictionary as a second argument after the MonsterEffect.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onMonsterEffectCast(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onMonsterEffectCast);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onMonsterEffectReduction delegate. Its setter types it
        /// Action&lt;MonsterEffect&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onMonsterEffectReduction(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onMonsterEffectReduction);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onMonsterEffectReset delegate, also an Action&lt;MonsterEffect&gt;.
        /// It pairs with _s_set_onMonsterEffectReset.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onMonsterEffectReset(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onMonsterEffectReset);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onReceiveDamage delegate. Its setter types it with a DamageContainer
        /// list and an int.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onReceiveDamage(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onReceiveDamage);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onCardEffectCast delegate. Its setter types it Action&lt;CardEffect,
        /// Dictionary&lt;string, object&gt;, bool&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onCardEffectCast(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onCardEffectCast);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onCastAction delegate. It has the same dictionary-and-bool tail as
        /// onCardEffectCast, but its first argument is a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onCastAction(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onCastAction);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onAddEnergy delegate. Its setter types it with a BlockData, a
        /// PropertyType and an int.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onAddEnergy(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onAddEnergy);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onCardEnergyChange delegate. Its setter types it Action&lt;int,
        /// int&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onCardEnergyChange(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onCardEnergyChange);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onMoveEnd delegate. It is an Action&lt;int&gt;, the same shape as
        /// onMoveBegin.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onMoveEnd(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onMoveEnd);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onRoundEnd delegate. Its setter stores a parameterless System.Action.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onRoundEnd(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onRoundEnd);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onMoveBegin delegate. It is an Action&lt;int&gt;, stored separately
        /// from onMoveEnd.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onMoveBegin(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onMoveBegin);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onReplace delegate. Its setter types it Action&lt;BlockData&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onReplace(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onReplace);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onReplaceReady delegate. It is a parameterless System.Action,
        /// separate from the IsReplaceReady flag that _g_get_IsReplaceReady reads.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onReplaceReady(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onReplaceReady);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onFrozenBegin delegate, one of three parameterless System.Action
        /// frozen handlers in this file.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onFrozenBegin(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onFrozenBegin);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onFrozen delegate, a System.Action. It pairs with _s_set_onFrozen.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onFrozen(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onFrozen);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onFrozenEnd delegate, a System.Action. Each frozen handler is a
        /// separate field.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onFrozenEnd(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onFrozenEnd);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onDizzy delegate. Its setter stores a parameterless System.Action.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onDizzy(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onDizzy);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onDizzyEnd delegate, a System.Action. It pairs with
        /// _s_set_onDizzyEnd.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onDizzyEnd(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onDizzyEnd);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onChangeStage delegate. Its setter types it with an int and an IList
        /// of BlockData.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onChangeStage(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onChangeStage);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onSurviveChangeStage delegate. Its setter types it
        /// Action&lt;bool&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onSurviveChangeStage(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onSurviveChangeStage);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onAchievementFinish delegate. Its setter types it
        /// Action&lt;AchievementBase&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onAchievementFinish(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onAchievementFinish);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onReduceReplaceCD delegate. Its setter types it Action&lt;int&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onReduceReplaceCD(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onReduceReplaceCD);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onCreateTerrain delegate. Its setter types it with a BTerrainData and
        /// a bool.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onCreateTerrain(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onCreateTerrain);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onRefreshTerrain delegate. Its setter types it
        /// Action&lt;BTerrainData&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onRefreshTerrain(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onRefreshTerrain);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onDestroyTerrain delegate. It has the same one-BTerrainData shape as
        /// onRefreshTerrain.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onDestroyTerrain(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onDestroyTerrain);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onTerrainElementMoveNext delegate. Its setter types it with two
        /// BlockData arguments.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onTerrainElementMoveNext(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onTerrainElementMoveNext);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onTerrainElementMoveTwo delegate. It adds an int after the two
        /// BlockData arguments of onTerrainElementMoveNext.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onTerrainElementMoveTwo(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onTerrainElementMoveTwo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onSetBlockExtraProp delegate. Its setter types it
        /// Action&lt;BlockData&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onSetBlockExtraProp(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onSetBlockExtraProp);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onRefreshBlockExtraProp delegate, also an Action&lt;BlockData&gt;,
        /// stored apart from onSetBlockExtraProp.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onRefreshBlockExtraProp(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onRefreshBlockExtraProp);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current onPvpRoundResult delegate. Its setter types it Action&lt;int,
        /// int&gt;.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onPvpRoundResult(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onPvpRoundResult);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the combineMatrix int[,] through translator.Push. _s_set_combineMatrix is the
        /// only way this file lets Lua replace it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_combineMatrix(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.combineMatrix);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Writes Log from Lua. The target object is in slot 1 and the new value is in slot 2. It
        /// returns 0 because a setter leaves nothing on the stack for Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Log(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truth rules: only nil and false give false. For
                // example, passing 0 from Lua sets Log to true, and omitting the value (nil) sets
                // it to false.
                gen_to_be_invoked.Log = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores a Lua function in onInit as a System.Action. The handler takes no arguments, so
        /// any parameters the Lua function declares receive nil.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onInit(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                // The plain assignment replaces the whole delegate, so any handlers that C# had
                // combined into onInit with += are dropped.
                gen_to_be_invoked.onInit = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onStart, converted to System.Action. A second call
        /// overwrites the first handler rather than adding to it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onStart(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onStart = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onEnd, converted to System.Action. If the conversion
        /// throws, the catch reports it and the old handler stays in place.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onEnd(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onEnd = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onLimitChange, a parameterless System.Action. It replaces
        /// any earlier handler.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onLimitChange(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onLimitChange = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onBlockDestroy. The Action&lt;BlockData&gt; type means the
        /// Lua handler is called with one BlockData argument.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onBlockDestroy(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onBlockDestroy = translator.GetDelegate<System.Action<Ixvera.Gs.BlockData>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onBlockBright, an Action&lt;BlockData&gt;. The Lua handler
        /// receives the block as its only argument.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onBlockBright(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onBlockBright = translator.GetDelegate<System.Action<Ixvera.Gs.BlockData>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onBlockRefresh, an Action&lt;BlockData&gt;. It overwrites
        /// the field, so it also drops any handler set from C#.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onBlockRefresh(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onBlockRefresh = translator.GetDelegate<System.Action<Ixvera.Gs.BlockData>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onNextBlock, an Action&lt;BlockData&gt;, replacing the
        /// previous delegate.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onNextBlock(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onNextBlock = translator.GetDelegate<System.Action<Ixvera.Gs.BlockData>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onAppearBlock. As an Action&lt;BlockData, int&gt;, the Lua
        /// handler is called as f(block, n), with the block first.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onAppearBlock(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onAppearBlock = translator.GetDelegate<System.Action<Ixvera.Gs.BlockData, int>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onFakeAppearBlock, typed Action&lt;BlockData, int&gt; like
        /// onAppearBlock. Setting it leaves onAppearBlock unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onFakeAppearBlock(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onFakeAppearBlock = translator.GetDelegate<System.Action<Ixvera.Gs.BlockData, int>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onResetMap. Its single argument is a List of Lists of
        /// BlockData, handed to Lua as one C# object rather than a Lua table.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onResetMap(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onResetMap = translator.GetDelegate<System.Action<System.Collections.Generic.List<System.Collections.Generic.List<Ixvera.Gs.BlockData>>>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onSpawnNew, an Action&lt;BlockData&gt;. It replaces any
        /// earlier handler.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onSpawnNew(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onSpawnNew = translator.GetDelegate<System.Action<Ixvera.Gs.BlockData>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onReSpawnNew, an Action&lt;BlockData&gt;, independent of
        /// onSpawnNew.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onReSpawnNew(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onReSpawnNew = translator.GetDelegate<System.Action<Ixvera.Gs.BlockData>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onSlightMoveObject. As an Action&lt;BlockData, int&gt;,
        /// the Lua handler receives a block and then an integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onSlightMoveObject(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onSlightMoveObject = translator.GetDelegate<System.Action<Ixvera.Gs.BlockData, int>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onMonsterLifeChange. As an Action&lt;int&gt;, the Lua
        /// handler receives one number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onMonsterLifeChange(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onMonsterLifeChange = translator.GetDelegate<System.Action<int>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onHintBlocks. The Lua handler receives three arguments: a
        /// List of KeyValuePair&lt;int, int&gt;, a HintLevel enum value and an int, in that order.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onHintBlocks(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onHintBlocks = translator.GetDelegate<System.Action<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>>, Ixvera.Common.HintLevel, int>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onHintObjects. The Lua handler receives a List of
        /// BlockData followed by a HintLevel.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onHintObjects(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onHintObjects = translator.GetDelegate<System.Action<System.Collections.Generic.List<Ixvera.Gs.BlockData>, Ixvera.Common.HintLevel>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onMonsterEffectRefresh, a parameterless System.Action,
        /// replacing any earlier handler.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onMonsterEffectRefresh(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onMonsterEffectRefresh = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onMonsterEffectAdd. As an Action&lt;MonsterEffect&gt;, the
        /// Lua handler receives the effect as its only argument.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onMonsterEffectAdd(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onMonsterEffectAdd = translator.GetDelegate<System.Action<Ixvera.Gs.Monster_Effect.MonsterEffect>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onMonsterEffectRemove, an Action&lt;MonsterEffect&gt;. It
        /// is independent of onMonsterEffectAdd.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onMonsterEffectRemove(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onMonsterEffectRemove = translator.GetDelegate<System.Action<Ixvera.Gs.Monster_Effect.MonsterEffect>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onMonsterEffectCast. The Lua handler receives a
        /// MonsterEffect and then a Dictionary&lt;string, object&gt;, which stays a C# dictionary
        /// rather than a Lua table.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onMonsterEffectCast(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onMonsterEffectCast = translator.GetDelegate<System.Action<Ixvera.Gs.Monster_Effect.MonsterEffect, System.Collections.Generic.Dictionary<string, object>>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onMonsterEffectReduction, an Action&lt;MonsterEffect&gt;,
        /// replacing the previous delegate.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onMonsterEffectReduction(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onMonsterEffectReduction = translator.GetDelegate<System.Action<Ixvera.Gs.Monster_Effect.MonsterEffect>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onMonsterEffectReset, an Action&lt;MonsterEffect&gt;. A
        /// conversion failure leaves the old handler in place and raises a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onMonsterEffectReset(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onMonsterEffectReset = translator.GetDelegate<System.Action<Ixvera.Gs.Monster_Effect.MonsterEffect>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onReceiveDamage. The Lua handler receives a List of
        /// DamageContainer followed by an int.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onReceiveDamage(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onReceiveDamage = translator.GetDelegate<System.Action<System.Collections.Generic.List<Ixvera.Gs.DamageContainer>, int>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onCardEffectCast. The Lua handler receives a CardEffect, a
        /// Dictionary&lt;string, object&gt; and a bool, in that order.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onCardEffectCast(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onCardEffectCast = translator.GetDelegate<System.Action<Ixvera.Gs.CardEffect, System.Collections.Generic.Dictionary<string, object>, bool>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onCastAction. The Lua handler receives a string, a
        /// Dictionary&lt;string, object&gt; and a bool.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onCastAction(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onCastAction = translator.GetDelegate<System.Action<string, System.Collections.Generic.Dictionary<string, object>, bool>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onAddEnergy. The Lua handler receives a BlockData, a
        /// PropertyType enum value and an int.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onAddEnergy(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onAddEnergy = translator.GetDelegate<System.Action<Ixvera.Gs.BlockData, Ixvera.Common.PropertyType, int>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onCardEnergyChange. As an Action&lt;int, int&gt;, the Lua
        /// handler receives two numbers.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onCardEnergyChange(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onCardEnergyChange = translator.GetDelegate<System.Action<int, int>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onMoveEnd. As an Action&lt;int&gt;, the Lua handler
        /// receives one number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onMoveEnd(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onMoveEnd = translator.GetDelegate<System.Action<int>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onRoundEnd, a parameterless System.Action, replacing any
        /// earlier handler.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onRoundEnd(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onRoundEnd = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onMoveBegin, an Action&lt;int&gt;. It is separate from
        /// onMoveEnd although the two share a shape.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onMoveBegin(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onMoveBegin = translator.GetDelegate<System.Action<int>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onReplace. As an Action&lt;BlockData&gt;, the Lua handler
        /// receives one block.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onReplace(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onReplace = translator.GetDelegate<System.Action<Ixvera.Gs.BlockData>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onReplaceReady, a parameterless System.Action. It does not
        /// change IsReplaceReady.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onReplaceReady(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onReplaceReady = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onFrozenBegin, a System.Action. It is one of three
        /// separate frozen handler fields.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onFrozenBegin(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onFrozenBegin = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onFrozen, a System.Action, replacing the previous
        /// delegate.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onFrozen(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onFrozen = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onFrozenEnd, a System.Action. Setting it leaves
        /// onFrozenBegin and onFrozen unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onFrozenEnd(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onFrozenEnd = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onDizzy, a parameterless System.Action.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onDizzy(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onDizzy = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onDizzyEnd, a System.Action, independent of onDizzy.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onDizzyEnd(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onDizzyEnd = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onChangeStage. The Lua handler receives an int and then an
        /// IList of BlockData.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onChangeStage(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onChangeStage = translator.GetDelegate<System.Action<int, System.Collections.Generic.IList<Ixvera.Gs.BlockData>>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onSurviveChangeStage. As an Action&lt;bool&gt;, the Lua
        /// handler receives one boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onSurviveChangeStage(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onSurviveChangeStage = translator.GetDelegate<System.Action<bool>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onAchievementFinish. The Lua handler receives one
        /// AchievementBase object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onAchievementFinish(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onAchievementFinish = translator.GetDelegate<System.Action<Ixvera.Gs.AchievementBase>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onReduceReplaceCD. As an Action&lt;int&gt;, the Lua
        /// handler receives one number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onReduceReplaceCD(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onReduceReplaceCD = translator.GetDelegate<System.Action<int>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onCreateTerrain. The Lua handler receives a BTerrainData
        /// and then a bool.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onCreateTerrain(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onCreateTerrain = translator.GetDelegate<System.Action<Ixvera.Gs.BTerrainData, bool>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onRefreshTerrain. As an Action&lt;BTerrainData&gt;, the
        /// Lua handler receives one terrain object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onRefreshTerrain(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onRefreshTerrain = translator.GetDelegate<System.Action<Ixvera.Gs.BTerrainData>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onDestroyTerrain, an Action&lt;BTerrainData&gt;, separate
        /// from onRefreshTerrain.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onDestroyTerrain(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onDestroyTerrain = translator.GetDelegate<System.Action<Ixvera.Gs.BTerrainData>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onTerrainElementMoveNext. The Lua handler receives two
        /// BlockData objects in the order C# passes them.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onTerrainElementMoveNext(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onTerrainElementMoveNext = translator.GetDelegate<System.Action<Ixvera.Gs.BlockData, Ixvera.Gs.BlockData>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onTerrainElementMoveTwo. The Lua handler receives two
        /// BlockData objects followed by an int.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onTerrainElementMoveTwo(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onTerrainElementMoveTwo = translator.GetDelegate<System.Action<Ixvera.Gs.BlockData, Ixvera.Gs.BlockData, int>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onSetBlockExtraProp. As an Action&lt;BlockData&gt;, the
        /// Lua handler receives one block.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onSetBlockExtraProp(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onSetBlockExtraProp = translator.GetDelegate<System.Action<Ixvera.Gs.BlockData>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onRefreshBlockExtraProp, an Action&lt;BlockData&gt;,
        /// independent of onSetBlockExtraProp.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onRefreshBlockExtraProp(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onRefreshBlockExtraProp = translator.GetDelegate<System.Action<Ixvera.Gs.BlockData>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the value in slot 2 as onPvpRoundResult. As an Action&lt;int, int&gt;, the Lua
        /// handler receives two numbers.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onPvpRoundResult(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onPvpRoundResult = translator.GetDelegate<System.Action<int, int>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces combineMatrix with the value in slot 2. It is the only setter in this file that
        /// takes an object rather than a delegate or a boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_combineMatrix(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                // GetObject is asked for an int[,], and the explicit cast then throws
                // InvalidCastException if it yields some other object. The catch turns that into a
                // Lua error and leaves the old matrix in place.
                gen_to_be_invoked.combineMatrix = (int[,])translator.GetObject(L, 2, typeof(int[,]));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
