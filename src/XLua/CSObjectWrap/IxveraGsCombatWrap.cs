/*
 * Lets Lua scripts call instance methods of Ixvera.Gs.Combat on a Combat object. Each wrapper
 * looks up the ObjectTranslator for the Lua state, takes the Combat from stack slot 1, converts
 * the other slots to C# arguments, calls the method, pushes at most one result, and returns the
 * number of values pushed. For overloaded methods the wrapper counts arguments with lua_gettop and
 * checks slot types, trying longer signatures first. If no signature fits, it raises a Lua error
 * that names the method. Any C# exception thrown along the way is caught and turned into a Lua
 * error carrying the exception text. The methods here store nothing themselves; the translator and
 * the Combat object hold all state between calls.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using Ixvera.Common;
using Ixvera.Gs;


namespace XLua.CSObjectWrap
{
    public partial class MerGsCombatWrap
    {
		/// <summary>
		/// Exposes Ixvera.Gs.Combat members to Lua. Each static method reads its arguments from
		/// the Lua stack, calls the matching Combat member, pushes any result back and returns how
		/// many values it pushed. The attribute lets AOT builds such as IL2CPP hand this static
		/// method to native Lua as a C function pointer. Without it, those builds cannot register
		/// the callback.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnCastAction(System.IntPtr L)
        {
            // The try covers every conversion and the call itself. A failed cast, a failed
            // conversion or an exception thrown inside Combat all land in the catch below rather
            // than leaving the callback.
            try {
                // The translator is looked up on every call from the Lua state pointer. It holds
                // the mapping between Lua values and C# objects that every later conversion in
                // this method depends on.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // Slot 1 is the receiver, as when Lua writes combat:OnCastAction(...). If it holds
                // an object of some other type, the cast throws and the catch reports it as a Lua
                // error.
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                // The count includes the receiver. combat:OnCastAction("k", t, true) gives 4 and
                // combat:OnCastAction("k", t) gives 3.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The four-argument signature is tested first, and each branch checks the exact
                // count as well as the slot types. Four arguments whose last is a number rather
                // than a boolean match neither branch, because the second one needs exactly 3, so
                // the call ends in the invalid-arguments error. The key slot accepts nil as well
                // as a string.
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2)||LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Collections.Generic.Dictionary<string, object>>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    System.Collections.Generic.Dictionary<string, object> _param = (System.Collections.Generic.Dictionary<string, object>)translator.GetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, object>));
                    // Slot 4 was checked above to be a real boolean, so this reads its actual true
                    // or false value, not Lua truthiness.
                    bool _rebuild = LuaAPI.lua_toboolean(L, 4);
                    
                    gen_to_be_invoked.OnCastAction( _key, _param, _rebuild );
                    
                    
                    
                    // OnCastAction returns nothing, so no value is pushed and the count is 0.
                    return 0;
                }
                // Reached when the flag is left out. The same nil-or-string key check and
                // dictionary check apply as in the branch above.
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2)||LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Collections.Generic.Dictionary<string, object>>(L, 3)) 
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    System.Collections.Generic.Dictionary<string, object> _param = (System.Collections.Generic.Dictionary<string, object>)translator.GetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, object>));
                    
                    gen_to_be_invoked.OnCastAction( _key, _param );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                // The exception's ToString text becomes the Lua error message. It includes the
                // exception type and stack trace, so the Lua side can see where in C# the failure
                // began.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when neither branch returned, meaning the argument count or the slot
            // types matched no OnCastAction signature.
            return LuaAPI.luaL_error(L, "invalid arguments to Ixvera.Gs.Combat.OnCastAction!");
            
        }
        
		/// <summary>
		/// Unlike the overloaded wrappers, this one checks neither the count nor the slot types.
		/// Each slot is converted in order, so a wrong argument surfaces as a failed cast or an
		/// unexpected converted value, not as the invalid-arguments error.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnAddEnergy(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                // GetObject converts slot 2 toward BlockData and the explicit cast types the
                // result. A non-null object of another type makes the cast throw into the catch.
                Ixvera.Gs.BlockData _blockData = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                // The PropertyType enum is read through the translator's generic Get into an out
                // variable, not through GetObject plus a cast.
                Ixvera.Common.PropertyType _type;translator.Get(L, 3, out _type);
                // Slot 4 is read as an integer into an int with no type check before it.
                int _energy = LuaAPI.xlua_tointeger(L, 4);
                
                gen_to_be_invoked.OnAddEnergy( _blockData, _type, _energy );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Both integers are read by position only, so Lua must pass the energy before the change.
		/// Swapping them raises no error and simply delivers the wrong values.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnCardEnergyChange(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                int _energy = LuaAPI.xlua_tointeger(L, 2);
                int _change = LuaAPI.xlua_tointeger(L, 3);
                
                gen_to_be_invoked.OnCardEnergyChange( _energy, _change );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Only slot 2 is read. With no count check, any extra Lua arguments after the move value
		/// are ignored.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnMoveEnd(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                int _move = LuaAPI.xlua_tointeger(L, 2);
                
                gen_to_be_invoked.OnMoveEnd( _move );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Takes no arguments besides the receiver. Anything Lua passes after it is never read.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnRoundEnd(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // The receiver is the only value taken from the stack before the call.
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
                gen_to_be_invoked.OnRoundEnd(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Same shape as the OnMoveEnd wrapper above: slot 2 is read as an int and nothing is
		/// pushed back.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnMoveBegin(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                int _move = LuaAPI.xlua_tointeger(L, 2);
                
                gen_to_be_invoked.OnMoveBegin( _move );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Slot 2 must convert to BlockData. A BlockData that Lua got from the GetBlock or
		/// GetBlocks wrappers below can be passed back here.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnReplace(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.BlockData _blockData = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                
                gen_to_be_invoked.OnReplace( _blockData );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// No arguments and no results. It only forwards the call to the Combat object.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnReplaceReady(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
                gen_to_be_invoked.OnReplaceReady(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// This is the first of three argument-free wrappers for the Frozen calls. Each one only
		/// passes the call through, so nothing here enforces any order among the begin, during and
		/// end calls.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnFrozenBegin(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
                gen_to_be_invoked.OnFrozenBegin(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Takes only the receiver, like its begin and end neighbours, and pushes nothing.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnFrozen(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
                gen_to_be_invoked.OnFrozen(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Takes only the receiver. Any ordering relative to OnFrozenBegin and OnFrozen rests with
		/// the Lua caller and Combat.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnFrozenEnd(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
                gen_to_be_invoked.OnFrozenEnd(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Argument-free, like the Frozen wrappers above. The matching end call is a separate
		/// wrapper that Lua must call on its own.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnDizzy(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
                gen_to_be_invoked.OnDizzy(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Takes only the receiver and returns no values to Lua.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnDizzyEnd(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
                gen_to_be_invoked.OnDizzyEnd(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// The count and the block list are read independently of each other. Nothing here checks
		/// that the count agrees with the list length.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnChangeStage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                int _count = LuaAPI.xlua_tointeger(L, 2);
                // Slot 3 goes through the translator's GetObject conversion to IList<BlockData>
                // and is then cast to that interface. A non-null object that doesn't implement it
                // makes the cast throw.
                System.Collections.Generic.IList<Ixvera.Gs.BlockData> _blocks = (System.Collections.Generic.IList<Ixvera.Gs.BlockData>)translator.GetObject(L, 3, typeof(System.Collections.Generic.IList<Ixvera.Gs.BlockData>));
                
                gen_to_be_invoked.OnChangeStage( _count, _blocks );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// No boolean type check comes before lua_toboolean, so Lua truthiness applies. Only nil,
		/// including an omitted argument, and false give false. Any other value, even 0 or an empty
		/// string, gives true.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnSurviveChangeStage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                // combat:OnSurviveChangeStage() therefore passes false, and
                // combat:OnSurviveChangeStage(0) passes true.
                bool _isAdd = LuaAPI.lua_toboolean(L, 2);
                
                gen_to_be_invoked.OnSurviveChangeStage( _isAdd );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Slot 2 is cast to the base type AchievementBase, so an object of any subclass passes the
		/// cast.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnAchievementFinish(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.AchievementBase _achievement = (Ixvera.Gs.AchievementBase)translator.GetObject(L, 2, typeof(Ixvera.Gs.AchievementBase));
                
                gen_to_be_invoked.OnAchievementFinish( _achievement );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// One int from slot 2 is forwarded unchanged. Its range or sign is not checked here.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnReduceReplaceCD(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                int _val = LuaAPI.xlua_tointeger(L, 2);
                
                gen_to_be_invoked.OnReduceReplaceCD( _val );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Slot 3 uses the same truthiness rule as OnSurviveChangeStage: leaving out the flag
		/// passes false, and any non-nil, non-false value passes true.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnCreateTerrain(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.BTerrainData _terrain = (Ixvera.Gs.BTerrainData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BTerrainData));
                bool _isWindow = LuaAPI.lua_toboolean(L, 3);
                
                gen_to_be_invoked.OnCreateTerrain( _terrain, _isWindow );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Slot 2 must convert to BTerrainData. The result is cast the same way as in the create
		/// and destroy wrappers.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnRefreshTerrain(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.BTerrainData _terrain = (Ixvera.Gs.BTerrainData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BTerrainData));
                
                gen_to_be_invoked.OnRefreshTerrain( _terrain );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Mirrors the OnRefreshTerrain wrapper. Only the terrain in slot 2 is read.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnDestroyTerrain(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.BTerrainData _terrain = (Ixvera.Gs.BTerrainData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BTerrainData));
                
                gen_to_be_invoked.OnDestroyTerrain( _terrain );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// The two blocks are read strictly by position, slot 2 as the first and slot 3 as the
		/// second. Swapping them in Lua raises no error.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnTerrainElementMoveNext(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.BlockData _blockA = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                Ixvera.Gs.BlockData _blockB = (Ixvera.Gs.BlockData)translator.GetObject(L, 3, typeof(Ixvera.Gs.BlockData));
                
                gen_to_be_invoked.OnTerrainElementMoveNext( _blockA, _blockB );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Same two positional block slots as OnTerrainElementMoveNext, plus an int from slot 4.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnTerrainElementMoveTwo(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.BlockData _blockA = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                Ixvera.Gs.BlockData _blockB = (Ixvera.Gs.BlockData)translator.GetObject(L, 3, typeof(Ixvera.Gs.BlockData));
                // The count is read with no type check. Whatever the integer conversion yields for
                // a non-number is what Combat receives.
                int _count = LuaAPI.xlua_tointeger(L, 4);
                
                gen_to_be_invoked.OnTerrainElementMoveTwo( _blockA, _blockB, _count );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Reads one BlockData from slot 2 and forwards it; nothing is returned to Lua.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnSetBlockExtraProp(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.BlockData _block = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                
                gen_to_be_invoked.OnSetBlockExtraProp( _block );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Same shape as the OnSetBlockExtraProp wrapper: one block in, no values out.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnRefreshBlockExtraProp(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.BlockData _block = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                
                gen_to_be_invoked.OnRefreshBlockExtraProp( _block );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Two ints are read by position, the round winner from slot 2 and the HP difference from
		/// slot 3. Lua must keep that order.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnPvpRoundResult(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                int _roundWinner = LuaAPI.xlua_tointeger(L, 2);
                int _hpDiff = LuaAPI.xlua_tointeger(L, 3);
                
                gen_to_be_invoked.OnPvpRoundResult( _roundWinner, _hpDiff );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// This is the first wrapper here that returns a value. The bool result is pushed onto the
		/// stack, and the method reports 1 so Lua receives it.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_IsAllEmpty(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
                    bool gen_ret = gen_to_be_invoked.IsAllEmpty(  );
                    // A C# bool becomes a Lua boolean, so Lua gets true or false, not a number.
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Two ProcBlock signatures are exposed: with or without a trailing force flag. The flagged
		/// one is tried first.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ProcBlock(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                // The count includes the receiver. combat:ProcBlock(a, b, true) gives 4 and
                // combat:ProcBlock(a, b) gives 3.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Both block slots must be assignable to BlockData and slot 4 must be a real
                // boolean. A four-argument call with any other fourth value matches neither
                // branch.
                if(gen_param_count == 4&& translator.Assignable<Ixvera.Gs.BlockData>(L, 2)&& translator.Assignable<Ixvera.Gs.BlockData>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                {
                    Ixvera.Gs.BlockData _orignalBlock = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                    Ixvera.Gs.BlockData _destBlock = (Ixvera.Gs.BlockData)translator.GetObject(L, 3, typeof(Ixvera.Gs.BlockData));
                    bool _force = LuaAPI.lua_toboolean(L, 4);
                    
                        // The bool that ProcBlock returns is pushed for Lua, in both this branch
                        // and the one below.
                        bool gen_ret = gen_to_be_invoked.ProcBlock( _orignalBlock, _destBlock, _force );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Reached when the force flag is left out. The same BlockData checks apply to
                // slots 2 and 3.
                if(gen_param_count == 3&& translator.Assignable<Ixvera.Gs.BlockData>(L, 2)&& translator.Assignable<Ixvera.Gs.BlockData>(L, 3)) 
                {
                    Ixvera.Gs.BlockData _orignalBlock = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                    Ixvera.Gs.BlockData _destBlock = (Ixvera.Gs.BlockData)translator.GetObject(L, 3, typeof(Ixvera.Gs.BlockData));
                    
                        bool gen_ret = gen_to_be_invoked.ProcBlock( _orignalBlock, _destBlock );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when neither branch returned, meaning the count or the types matched no
            // ProcBlock signature.
            return LuaAPI.luaL_error(L, "invalid arguments to Ixvera.Gs.Combat.ProcBlock!");
            
        }
        
		/// <summary>
		/// Not overloaded, so the two block slots are converted without Assignable checks. The bool
		/// result is pushed and the count is 1.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CheckCombineTwoBlocks(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.BlockData _blockOrignnal = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                Ixvera.Gs.BlockData _blockDest = (Ixvera.Gs.BlockData)translator.GetObject(L, 3, typeof(Ixvera.Gs.BlockData));
                
                    bool gen_ret = gen_to_be_invoked.CheckCombineTwoBlocks( _blockOrignnal, _blockDest );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Slot 2 must convert to CombatCardData, and slot 3 is the int amount passed on unchanged.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SkillAddCardEnergy(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.CombatCardData _combatCardData = (Ixvera.Gs.CombatCardData)translator.GetObject(L, 2, typeof(Ixvera.Gs.CombatCardData));
                int _num = LuaAPI.xlua_tointeger(L, 3);
                
                gen_to_be_invoked.SkillAddCardEnergy( _combatCardData, _num );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Same argument layout as the SkillAddCardEnergy wrapper: the card data first, then the
		/// int amount.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SkillReduceCardEnergy(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.CombatCardData _combatCardData = (Ixvera.Gs.CombatCardData)translator.GetObject(L, 2, typeof(Ixvera.Gs.CombatCardData));
                int _num = LuaAPI.xlua_tointeger(L, 3);
                
                gen_to_be_invoked.SkillReduceCardEnergy( _combatCardData, _num );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// One int in and one int out. The result is pushed as a Lua integer.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetBlockCount(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                int _idx = LuaAPI.xlua_tointeger(L, 2);
                
                    int gen_ret = gen_to_be_invoked.GetBlockCount( _idx );
                    // The int that GetBlockCount returns goes to Lua through xlua_pushinteger, and
                    // the method reports 1 value.
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Three GetBlocks signatures are exposed: by a single index, by x and y, or by a
		/// predicate. Each branch returns one list.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetBlocks(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The count and slot types pick the signature. combat:GetBlocks(2) selects the
                // index form, combat:GetBlocks(1, 3) selects x and y, and
                // combat:GetBlocks(function(b) ... end) reaches the predicate branch checked last.
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    int _idx = LuaAPI.xlua_tointeger(L, 2);
                    
                        System.Collections.Generic.List<Ixvera.Gs.BlockData> gen_ret = gen_to_be_invoked.GetBlocks( _idx );
                        // The returned list is handed to the translator's Push, which decides how
                        // it appears on the Lua side.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Both coordinates must be Lua numbers. Passing a number and a nil, for example,
                // fails here and falls through.
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) 
                {
                    int _x = LuaAPI.xlua_tointeger(L, 2);
                    int _y = LuaAPI.xlua_tointeger(L, 3);
                    
                        System.Collections.Generic.List<Ixvera.Gs.BlockData> gen_ret = gen_to_be_invoked.GetBlocks( _x, _y );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 2&& translator.Assignable<System.Func<Ixvera.Gs.BlockData, bool>>(L, 2)) 
                {
                    // GetDelegate wraps the Lua function in slot 2 so Combat can call it as a
                    // Func<BlockData, bool>. Each call of that delegate runs back into Lua.
                    System.Func<Ixvera.Gs.BlockData, bool> _predicate = translator.GetDelegate<System.Func<Ixvera.Gs.BlockData, bool>>(L, 2);
                    
                        System.Collections.Generic.List<Ixvera.Gs.BlockData> gen_ret = gen_to_be_invoked.GetBlocks( _predicate );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when no GetBlocks signature matched the count and types.
            return LuaAPI.luaL_error(L, "invalid arguments to Ixvera.Gs.Combat.GetBlocks!");
            
        }
        
		/// <summary>
		/// Not overloaded: slots 2 and 3 are read as x and y with no type check, and the single
		/// BlockData result is pushed.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetBlock(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                int _x = LuaAPI.xlua_tointeger(L, 2);
                int _y = LuaAPI.xlua_tointeger(L, 3);
                
                    Ixvera.Gs.BlockData gen_ret = gen_to_be_invoked.GetBlock( _x, _y );
                    // The result goes through the translator's Push, so Lua receives whatever that
                    // method makes of the returned BlockData.
                    translator.Push(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Two GetArround4 signatures are exposed: with or without a trailing getSelf flag. Both
		/// push nothing, so the list passed in slot 3 is the only argument that can carry data back
		/// to Lua.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetArround4(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slot 2 must be assignable to BlockData, slot 3 to List<BlockData>, and slot 4
                // must be a real boolean.
                if(gen_param_count == 4&& translator.Assignable<Ixvera.Gs.BlockData>(L, 2)&& translator.Assignable<System.Collections.Generic.List<Ixvera.Gs.BlockData>>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                {
                    Ixvera.Gs.BlockData _block = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                    // Lua is expected to pass a list object here. Lua keeps its own reference to
                    // that list after the call.
                    System.Collections.Generic.List<Ixvera.Gs.BlockData> _result = (System.Collections.Generic.List<Ixvera.Gs.BlockData>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<Ixvera.Gs.BlockData>));
                    bool _getSelf = LuaAPI.lua_toboolean(L, 4);
                    
                    gen_to_be_invoked.GetArround4( _block, _result, _getSelf );
                    
                    
                    
                    return 0;
                }
                // Reached when the getSelf flag is left out. The same block and list checks apply.
                if(gen_param_count == 3&& translator.Assignable<Ixvera.Gs.BlockData>(L, 2)&& translator.Assignable<System.Collections.Generic.List<Ixvera.Gs.BlockData>>(L, 3)) 
                {
                    Ixvera.Gs.BlockData _block = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                    System.Collections.Generic.List<Ixvera.Gs.BlockData> _result = (System.Collections.Generic.List<Ixvera.Gs.BlockData>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<Ixvera.Gs.BlockData>));
                    
                    gen_to_be_invoked.GetArround4( _block, _result );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when neither GetArround4 branch matched the argument count or types.
            return LuaAPI.luaL_error(L, "invalid arguments to Ixvera.Gs.Combat.GetArround4!");
            
        }
        
		
		
		
		
    }
}
