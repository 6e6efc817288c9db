/*
 * Exposes the static helpers of Ixvera.Gs.CombatUtil to Lua scripts through xLua. Each static
 * callback reads its arguments from the Lua stack by position, converts them either with the
 * state's ObjectTranslator or with raw LuaAPI reads, calls the matching CombatUtil method, and
 * pushes one result back. Any C# exception raised while converting or calling is caught and turned
 * into a Lua error carrying the exception text. __Register must run against a Lua state before
 * scripts can reach these functions; it builds an empty instance side for the type and then binds
 * each callback by name on the class table.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using System;
using XLua;
using System.Collections.Generic;
using Swift;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    /// <summary>
    /// Holds no fields, so nothing carries over between calls; every callback that needs conversion
    /// looks up the translator again from the Lua state it was called on.
    /// </summary>
    public class MerGsCombatUtilWrap
    {
		
        /// <summary>
        /// Installed as the constructor slot by BeginClassRegister, so calling the type from Lua
        /// reports an error instead of creating an object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			return LuaAPI.luaL_error(L, "Mer.Gs.CombatUtil does not have a constructor!");
        }
        
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_CheckElement_xlua_st_(RealStatePtr L)
        {
            try {
			    // The translator is found per call from L, so the same callback serves whichever
			    // Lua state it was registered on.
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // If the converted slot-1 value is not a BlockData, the explicit cast throws
			    // InvalidCastException, which the catch below reports to Lua.
			    Ixvera.Gs.BlockData _block = (Ixvera.Gs.BlockData)translator.GetObject(L, 1, typeof(Ixvera.Gs.BlockData));
                // Arguments are read purely by position: slot 2 is the element type and slot 3 the
                // block level, and nothing here checks their Lua types first.
                int _elementType = LuaAPI.xlua_tointeger(L, 2);
                int _blockLevel = LuaAPI.xlua_tointeger(L, 3);
                
                bool gen_ret = Ixvera.Gs.CombatUtil.CheckElement( _block, _elementType, _blockLevel );
                LuaAPI.lua_pushboolean(L, gen_ret);
            } catch(System.Exception gen_e) {
                // Concatenating the exception calls its ToString, so the Lua error text includes
                // the C# message and stack trace.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returning 1 tells Lua that exactly one value, the pushed boolean, is the call's
            // result.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_ElementTypeToProperty_xlua_st_(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int _elmType = LuaAPI.xlua_tointeger(L, 1);
                
                Ixvera.Common.PropertyType gen_ret = Ixvera.Gs.CombatUtil.ElementTypeToProperty( _elmType );
                // The enum result goes through a push method specific to PropertyType rather than
                // the general Push used by the other callbacks here.
                translator.PushMerCommonPropertyType(L, gen_ret);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_IsSword_xlua_st_(RealStatePtr L)
        {
            try {
                // No translator is fetched here because the only argument and the result are
                // primitives handled directly by LuaAPI.
                int _cardType = LuaAPI.xlua_tointeger(L, 1);
                
                bool gen_ret = Ixvera.Gs.CombatUtil.IsSword( _cardType );
                LuaAPI.lua_pushboolean(L, gen_ret);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_RandomSelect_xlua_st_(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Both arguments are C# objects held by Lua: the random generator in slot 1 and
			    // the candidate block list in slot 2.
			    Swift.RandomUtil.RandomGen _rnd = (Swift.RandomUtil.RandomGen)translator.GetObject(L, 1, typeof(Swift.RandomUtil.RandomGen));
			    System.Collections.Generic.List<Ixvera.Gs.BlockData> _blocks = (System.Collections.Generic.List<Ixvera.Gs.BlockData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<Ixvera.Gs.BlockData>));
                
                Ixvera.Gs.BlockData gen_ret = Ixvera.Gs.CombatUtil.RandomSelect( _rnd, _blocks );
                // The chosen block goes back as a single C# object reference, matching the return
                // count of 1.
                translator.Push(L, gen_ret);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_RandomSelectN_xlua_st_(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Swift.RandomUtil.RandomGen _rnd = (Swift.RandomUtil.RandomGen)translator.GetObject(L, 1, typeof(Swift.RandomUtil.RandomGen));
			    System.Collections.Generic.List<Ixvera.Gs.BlockData> _blocks = (System.Collections.Generic.List<Ixvera.Gs.BlockData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<Ixvera.Gs.BlockData>));
                // Slot 3 is the number of blocks to select and is passed unchanged to
                // RandomSelectN.
                int _oBlockNum = LuaAPI.xlua_tointeger(L, 3);
                
                Ixvera.Gs.BlockData[] gen_ret = Ixvera.Gs.CombatUtil.RandomSelectN( _rnd, _blocks, _oBlockNum );
                // The whole array is pushed as one value, so Lua receives a single result rather
                // than one value per block.
                translator.Push(L, gen_ret);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_DamageFloatRange_xlua_st_(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Swift.RandomUtil.RandomGen _rnd = (Swift.RandomUtil.RandomGen)translator.GetObject(L, 1, typeof(Swift.RandomUtil.RandomGen));
			    // Float is read with the translator's out-parameter Get overload instead of
			    // GetObject plus a cast.
			    Float _value;translator.Get(L, 2, out _value);
                
                Float gen_ret = Ixvera.Gs.CombatUtil.DamageFloatRange( _rnd, _value );
                translator.Push(L, gen_ret);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetCardExtraProp_xlua_st_(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int _cardId = LuaAPI.xlua_tointeger(L, 1);
                int _propIdx = LuaAPI.xlua_tointeger(L, 2);
                
                // The property record is pushed back as a C# object for Lua to use through its own
                // wrapper.
                Swift.Lib.Dbase gen_ret = Ixvera.Gs.CombatUtil.GetCardExtraProp( _cardId, _propIdx );
                translator.Push(L, gen_ret);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_BuildOperateListFromString_xlua_st_(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // lua_tobytes takes the Lua string in slot 1 as raw bytes, so the operate data is
                // not decoded as text before parsing.
                byte[] _opStr = LuaAPI.lua_tobytes(L, 1);
                
                System.Collections.Generic.List<Ixvera.Gs.UserOperate> gen_ret = Ixvera.Gs.CombatUtil.BuildOperateListFromString( _opStr );
                translator.Push(L, gen_ret);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_OperateListToString_xlua_st_(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    System.Collections.Generic.IList<Ixvera.Gs.UserOperate> _ops = (System.Collections.Generic.IList<Ixvera.Gs.UserOperate>)translator.GetObject(L, 1, typeof(System.Collections.Generic.IList<Ixvera.Gs.UserOperate>));
                
                byte[] gen_ret = Ixvera.Gs.CombatUtil.OperateListToString( _ops );
                // Pushing the byte array makes a Lua string from raw bytes, the same byte-string
                // form that BuildOperateListFromString reads from Lua.
                LuaAPI.lua_pushstring(L, gen_ret);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_CalcStar_xlua_st_(RealStatePtr L)
        {
            try {
                // Both inputs are plain integers from slots 1 and 2, and the integer result is
                // pushed back with xlua_pushinteger.
                int _sastTime = LuaAPI.xlua_tointeger(L, 1);
                int _sastMove = LuaAPI.xlua_tointeger(L, 2);
                
                int gen_ret = Ixvera.Gs.CombatUtil.CalcStar( _sastTime, _sastMove );
                LuaAPI.xlua_pushinteger(L, gen_ret);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_ParseBlockFromString_xlua_st_(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Unlike the operate list reader, slot 1 here is read as a .NET string; slot 2 is
                // the offset passed with it.
                string _cstr = LuaAPI.lua_tostring(L, 1);
                int _r_offset = LuaAPI.xlua_tointeger(L, 2);
                
                Ixvera.Gs.BlockData gen_ret = Ixvera.Gs.CombatUtil.ParseBlockFromString( _cstr, _r_offset );
                translator.Push(L, gen_ret);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GenerateCode_xlua_st_(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Slot 1 must hold a C# dictionary mapping names to Type objects; a Lua table is
			    // not built into one here.
			    System.Collections.Generic.Dictionary<string, System.Type> _converters = (System.Collections.Generic.Dictionary<string, System.Type>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<string, System.Type>));
                
                Ixvera.Gs.CombatUtil.GenerateCode( _converters );
                
                
                // GenerateCode returns nothing, so 0 tells Lua the call has no results; this
                // return sits inside the try, unlike the other callbacks.
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
		
		
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Ixvera.Gs.CombatUtil);
			// All member counts are zero because CombatUtil is exposed only through static
			// functions, so the instance metatable stays empty.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			// Null getters, setters and indexers close the instance side without adding any
			// lookups.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);
			// Opens the class table with __CreateInstance as its constructor; the numbers size the
			// class, static-getter and static-setter tables, and the last two are 0 because no
			// static properties are bound.
			Utils.BeginClassRegister(type, L, __CreateInstance, 13, 0, 0);
			
			
            // Each string is the key Lua scripts use on the class table, so renaming it changes
            // the Lua-visible name of the function.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CheckElement", _m_CheckElement_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ElementTypeToProperty", _m_ElementTypeToProperty_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "IsSword", _m_IsSword_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RandomSelect", _m_RandomSelect_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RandomSelectN", _m_RandomSelectN_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DamageFloatRange", _m_DamageFloatRange_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCardExtraProp", _m_GetCardExtraProp_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "BuildOperateListFromString", _m_BuildOperateListFromString_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "OperateListToString", _m_OperateListToString_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CalcStar", _m_CalcStar_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ParseBlockFromString", _m_ParseBlockFromString_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GenerateCode", _m_GenerateCode_xlua_st_);
			
			
			// Must come after every RegisterFunc call, since those write into the class table that
			// this call finishes and takes off the stack.
			Utils.EndClassRegister(type, L, translator);
        }
    }
}
