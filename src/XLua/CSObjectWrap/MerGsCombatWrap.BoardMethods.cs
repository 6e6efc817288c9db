/*
 * Exposes board, card, attack and terrain operations of Ixvera.Gs.Combat to Lua as static
 * callbacks with the lua_CSFunction signature. Each callback finds the ObjectTranslator for the
 * calling Lua state, takes the Combat receiver from stack slot 1 and its arguments from the slots
 * after it, calls the matching C# method, and pushes any result back. For overloaded methods, the
 * callback picks a branch by argument count from lua_gettop and by the Lua type or translator
 * assignability of each slot, tried in written order; if no branch fits, a Lua error naming the
 * method is raised. Each body sits in a try block, so a C# exception reaches Lua as an error
 * carrying its text. The int each callback returns is the number of values it left on the Lua
 * stack.
 */
using System;
using System.Collections.Generic;
using XLua;
using Swift.Lib;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using LuaAPI = XLua.LuaDLL.Lua;
    public partial class MerGsCombatWrap 
    {
        
        
        /// <summary>
        /// The attribute marks this static method as a native callback whose pointer can be handed
        /// to Lua; it receives only the Lua state pointer, so every input must be read from that
        /// state's stack.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetCards(System.IntPtr L)
        {
            // GetCards has three entry shapes: an enum filter, a predicate filter, or no filter at
            // all.
            try {
                // The translator is looked up on every call from the state pointer, because a
                // static callback holds no reference to it.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the receiver passed by a colon call. If it holds a C# object of
                // another type, this cast throws. If it is nil, the cast yields null and the
                // method call below throws. Both cases end in the catch block.
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                
            
        
                
                {
                    // With two values on the stack and slot 2 convertible to the PropertyType
                    // enum, the enum overload is used. This test runs before the delegate test, so
                    // any value that passes it never reaches the predicate branch.
                    if(LuaAPI.lua_gettop(L) == 2 && (translator.Assignable<Ixvera.Common.PropertyType>(L, 2)))
                    {
                        // Get fills the enum through an out parameter rather than returning it.
                        Ixvera.Common.PropertyType _filter;translator.Get(L, 2, out _filter);
                        
                        System.Collections.Generic.List<Ixvera.Gs.CombatCardData> gen_ret = gen_to_be_invoked.GetCards( _filter );
                        // The list is the single result, which is why this branch returns 1.
                        translator.Push(L, gen_ret);
                            
                        return 1;
                    }
                    // Otherwise, a slot 2 value that the translator can adapt to a Func over
                    // CombatCardData selects the predicate overload.
                    if(LuaAPI.lua_gettop(L) == 2 && (translator.Assignable<System.Func<Ixvera.Gs.CombatCardData, bool>>(L, 2)))
                    {
                        // GetDelegate converts slot 2 into the Func type that the predicate
                        // overload expects.
                        System.Func<Ixvera.Gs.CombatCardData, bool> _filter = translator.GetDelegate<System.Func<Ixvera.Gs.CombatCardData, bool>>(L, 2);
                        
                        System.Collections.Generic.List<Ixvera.Gs.CombatCardData> gen_ret = gen_to_be_invoked.GetCards( _filter );
                        translator.Push(L, gen_ret);
                            
                        return 1;
                    }
                    // With only the receiver on the stack, a null predicate is passed. The
                    // explicit cast names the Func overload, so the enum overload is never chosen
                    // here.
                    if(LuaAPI.lua_gettop(L) == 1)
                    {
                        // Example: a call with no argument reaches this line and hands GetCards a
                        // null filter.
                        System.Collections.Generic.List<Ixvera.Gs.CombatCardData> gen_ret = gen_to_be_invoked.GetCards( (System.Func<Ixvera.Gs.CombatCardData, bool>)null );
                        translator.Push(L, gen_ret);
                            
                        return 1;
                    }
                    
                }
                // Reached when no branch matched. Examples are three values on the stack, or two
                // where slot 2 is neither the enum nor adaptable to the predicate.
                return LuaAPI.luaL_error(L, "invalid arguments to Mer.Gs.Combat.GetCards!");
                
            } catch (System.Exception gen_e) {
                // Any exception raised while reading arguments or inside Combat becomes a Lua
                // error whose text is "c# exception:" followed by the exception's string form.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UpgradeBlock(System.IntPtr L)
        {
            // UpgradeBlock has two overloads, told apart here by stack size: (data, save) with
            // three values and (data, level, save) with four.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                
            
        
                
                {
                    // The save flag must have Lua type boolean. A nil or a number in slot 3 fails
                    // this test, and the call falls through to the argument error.
                    if(LuaAPI.lua_gettop(L) == 3 && (translator.Assignable<Ixvera.Gs.BlockData>(L, 2)) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                    {
                        // GetObject converts slot 2 to BlockData after the Assignable check has
                        // accepted it.
                        Ixvera.Gs.BlockData _data = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                        bool _save = LuaAPI.lua_toboolean(L, 3);
                        
                        // No value is returned to Lua, so the branch ends with 0.
                        gen_to_be_invoked.UpgradeBlock( _data, _save );
                        
                        
                        
                        return 0;
                    }
                    // Slot 3 must have Lua type number. A numeric string has type string and is
                    // rejected here, even though Lua itself could convert it.
                    if(LuaAPI.lua_gettop(L) == 4 && (translator.Assignable<Ixvera.Gs.BlockData>(L, 2)) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN)
                    {
                        Ixvera.Gs.BlockData _data = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                        // The level is read as an int with xlua_tointeger.
                        int _level = LuaAPI.xlua_tointeger(L, 3);
                        bool _save = LuaAPI.lua_toboolean(L, 4);
                        
                        // Example: a call with (block, 2, true) fills four stack slots and reaches
                        // this line with level 2 and save true.
                        gen_to_be_invoked.UpgradeBlock( _data, _level, _save );
                        
                        
                        
                        return 0;
                    }
                    
                }
                // Three values with a non-boolean third, or any count other than three or four,
                // end here.
                return LuaAPI.luaL_error(L, "invalid arguments to Mer.Gs.Combat.UpgradeBlock!");
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UpgradeBlockToMax(System.IntPtr L)
        {
            // UpgradeBlockToMax has one signature, so neither the argument count nor the slot
            // types are checked. Slots are read as they are.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.BlockData _data = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                // lua_toboolean gives false only for nil and false. An omitted third argument
                // therefore means save is false, and any number, including 0, counts as true.
                bool _save = LuaAPI.lua_toboolean(L, 3);
                
                gen_to_be_invoked.UpgradeBlockToMax( _data, _save );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ChangeBlocks(System.IntPtr L)
        {
            // ChangeBlocks accepts (blocks, color, save) with four stack values or (blocks, color,
            // properties, save) with five.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                
            
        
                
                {
                    // Slot 2 must pass the translator's assignability check for an IList of
                    // BlockData. Slot 3 must be a number and slot 4 a boolean.
                    if(LuaAPI.lua_gettop(L) == 4 && (translator.Assignable<System.Collections.Generic.IList<Ixvera.Gs.BlockData>>(L, 2)) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN)
                    {
                        // GetObject converts slot 2 to the IList interface type that ChangeBlocks
                        // takes.
                        System.Collections.Generic.IList<Ixvera.Gs.BlockData> _blocks = (System.Collections.Generic.IList<Ixvera.Gs.BlockData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.IList<Ixvera.Gs.BlockData>));
                        int _color = LuaAPI.xlua_tointeger(L, 3);
                        bool _save = LuaAPI.lua_toboolean(L, 4);
                        
                        gen_to_be_invoked.ChangeBlocks( _blocks, _color, _save );
                        
                        
                        
                        return 0;
                    }
                    // Five values add a properties number between color and save. The trailing
                    // slot must still be a boolean, so a stray extra number in place of the flag
                    // matches neither branch.
                    if(LuaAPI.lua_gettop(L) == 5 && (translator.Assignable<System.Collections.Generic.IList<Ixvera.Gs.BlockData>>(L, 2)) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN)
                    {
                        System.Collections.Generic.IList<Ixvera.Gs.BlockData> _blocks = (System.Collections.Generic.IList<Ixvera.Gs.BlockData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.IList<Ixvera.Gs.BlockData>));
                        int _color = LuaAPI.xlua_tointeger(L, 3);
                        // Example: (blocks, 2, 3, true) gives color 2, properties 3 and save true.
                        int _properties = LuaAPI.xlua_tointeger(L, 4);
                        bool _save = LuaAPI.lua_toboolean(L, 5);
                        
                        gen_to_be_invoked.ChangeBlocks( _blocks, _color, _properties, _save );
                        
                        
                        
                        return 0;
                    }
                    
                }
                // Counts other than four or five, or mismatched slot types, end in this argument
                // error.
                return LuaAPI.luaL_error(L, "invalid arguments to Mer.Gs.Combat.ChangeBlocks!");
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ChangeBlock(System.IntPtr L)
        {
            // ChangeBlock accepts (block, color, properties, save) with five stack values, or the
            // same with a level number inserted before save, giving six.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                
            
        
                
                {
                    // Every slot between the block and the flag must have Lua type number, and the
                    // last slot must be a real boolean.
                    if(LuaAPI.lua_gettop(L) == 5 && (translator.Assignable<Ixvera.Gs.BlockData>(L, 2)) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN)
                    {
                        Ixvera.Gs.BlockData _block = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                        int _color = LuaAPI.xlua_tointeger(L, 3);
                        int _properties = LuaAPI.xlua_tointeger(L, 4);
                        bool _save = LuaAPI.lua_toboolean(L, 5);
                        
                        // The four-argument overload is called without a level.
                        gen_to_be_invoked.ChangeBlock( _block, _color, _properties, _save );
                        
                        
                        
                        return 0;
                    }
                    // Example: (block, 1, 4, 2, false) fills six slots and yields color 1,
                    // properties 4, level 2 and save false.
                    if(LuaAPI.lua_gettop(L) == 6 && (translator.Assignable<Ixvera.Gs.BlockData>(L, 2)) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TBOOLEAN)
                    {
                        Ixvera.Gs.BlockData _data = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                        int _color = LuaAPI.xlua_tointeger(L, 3);
                        int _properties = LuaAPI.xlua_tointeger(L, 4);
                        int _level = LuaAPI.xlua_tointeger(L, 5);
                        bool _save = LuaAPI.lua_toboolean(L, 6);
                        
                        // The level is passed fourth, just before save, matching the slot order
                        // read above.
                        gen_to_be_invoked.ChangeBlock( _data, _color, _properties, _level, _save );
                        
                        
                        
                        return 0;
                    }
                    
                }
                // Reached for any other count, or when the types of a five- or six-value call do
                // not line up.
                return LuaAPI.luaL_error(L, "invalid arguments to Mer.Gs.Combat.ChangeBlock!");
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DestroyBlock(System.IntPtr L)
        {
            // DestroyBlock has a single signature, so whatever GetObject returns for slot 2 is
            // passed on without a count or type check.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.BlockData _block = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                
                gen_to_be_invoked.DestroyBlock( _block );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DestroyBlocks(System.IntPtr L)
        {
            // DestroyBlocks takes a whole list in slot 2 and passes it unchecked as an IList of
            // BlockData.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                // GetObject converts slot 2 to the interface type before the call; a value it
                // cannot convert surfaces through the catch block.
                System.Collections.Generic.IList<Ixvera.Gs.BlockData> _blocks = (System.Collections.Generic.IList<Ixvera.Gs.BlockData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.IList<Ixvera.Gs.BlockData>));
                
                gen_to_be_invoked.DestroyBlocks( _blocks );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ExchangeBlock(System.IntPtr L)
        {
            // ExchangeBlock reads the two blocks in fixed order: slot 2 is the block and slot 3
            // the target. Swapping them on the Lua side swaps their roles in the call.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.BlockData _block = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                Ixvera.Gs.BlockData _target = (Ixvera.Gs.BlockData)translator.GetObject(L, 3, typeof(Ixvera.Gs.BlockData));
                // As elsewhere, an omitted or nil flag reads as false.
                bool _save = LuaAPI.lua_toboolean(L, 4);
                
                gen_to_be_invoked.ExchangeBlock( _block, _target, _save );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RandomSpawn(System.IntPtr L)
        {
            // RandomSpawn has two overloads with different results: the numeric form returns an
            // array of blocks and the block form returns one block.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                
            
        
                
                {
                    // Five values with three numbers and a trailing boolean select the counted
                    // spawn. These are read as count, destination color, property type and save.
                    if(LuaAPI.lua_gettop(L) == 5 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN)
                    {
                        int _count = LuaAPI.xlua_tointeger(L, 2);
                        int _destColor = LuaAPI.xlua_tointeger(L, 3);
                        int _propType = LuaAPI.xlua_tointeger(L, 4);
                        bool _save = LuaAPI.lua_toboolean(L, 5);
                        
                            // Example: (3, 1, 0, true) asks for a count of 3 with destColor 1 and
                            // propType 0, and the returned array comes back as one Lua value.
                            Ixvera.Gs.BlockData[] gen_ret = gen_to_be_invoked.RandomSpawn( _count, _destColor, _propType, _save );
                            translator.Push(L, gen_ret);
                            
                        return 1;
                    }
                    // Three values, with a BlockData in slot 2 and a boolean in slot 3, select the
                    // single-block overload.
                    if(LuaAPI.lua_gettop(L) == 3 && (translator.Assignable<Ixvera.Gs.BlockData>(L, 2)) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                    {
                        Ixvera.Gs.BlockData _block = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                        bool _save = LuaAPI.lua_toboolean(L, 3);
                        
                            // Either branch pushes exactly one value, so both return 1.
                            Ixvera.Gs.BlockData gen_ret = gen_to_be_invoked.RandomSpawn( _block, _save );
                            translator.Push(L, gen_ret);
                            
                        return 1;
                    }
                    
                }
                // Any other shape, such as four values or a numeric string in a number slot, ends
                // here.
                return LuaAPI.luaL_error(L, "invalid arguments to Mer.Gs.Combat.RandomSpawn!");
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PutToMap(System.IntPtr L)
        {
            // PutToMap has one signature: slot 2 is the block and slot 3 the save flag, read
            // without checks.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.BlockData _block = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                bool _save = LuaAPI.lua_toboolean(L, 3);
                
                    // The block returned by PutToMap is pushed as the one result.
                    Ixvera.Gs.BlockData gen_ret = gen_to_be_invoked.PutToMap( _block, _save );
                    translator.Push(L, gen_ret);
                    
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_HintObjects(System.IntPtr L)
        {
            // HintObjects needs slot 2 convertible to the concrete List of BlockData, not just an
            // IList, and reads slot 3 as the HintLevel enum.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                System.Collections.Generic.List<Ixvera.Gs.BlockData> _blocks = (System.Collections.Generic.List<Ixvera.Gs.BlockData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<Ixvera.Gs.BlockData>));
                // The hint level is filled through Get's out parameter, in the same way as the
                // enum filter in GetCards.
                Ixvera.Common.HintLevel _level;translator.Get(L, 3, out _level);
                
                gen_to_be_invoked.HintObjects( _blocks, _level );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_HintBlocks(System.IntPtr L)
        {
            // HintBlocks takes board positions as a list of integer key-value pairs in slot 2, a
            // HintLevel in slot 3 and an int delay in slot 4.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>> _position = (System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>>));
                Ixvera.Common.HintLevel _level;translator.Get(L, 3, out _level);
                // The delay is read with xlua_tointeger and passed unchanged.
                int _delay = LuaAPI.xlua_tointeger(L, 4);
                
                gen_to_be_invoked.HintBlocks( _position, _level, _delay );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_FrozenMove(System.IntPtr L)
        {
            // FrozenMove reads a single int from slot 2 and passes it as the replace count.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                int _replaceCount = LuaAPI.xlua_tointeger(L, 2);
                
                gen_to_be_invoked.FrozenMove( _replaceCount );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LazzyFrozenMove(System.IntPtr L)
        {
            // LazzyFrozenMove takes the same single int from slot 2 as FrozenMove, but calls
            // LazzyFrozenMove with it.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                int _replaceCount = LuaAPI.xlua_tointeger(L, 2);
                
                gen_to_be_invoked.LazzyFrozenMove( _replaceCount );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ReduceReplaceCD(System.IntPtr L)
        {
            // ReduceReplaceCD passes the int in slot 2 as its delta, with no range check on this
            // side.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                int _delta = LuaAPI.xlua_tointeger(L, 2);
                
                gen_to_be_invoked.ReduceReplaceCD( _delta );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddAttackInfo(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                // AddAttackInfo converts slot 2 to a Dbase object and hands it to Combat.
                Dbase _dbase = (Dbase)translator.GetObject(L, 2, typeof(Dbase));
                
                gen_to_be_invoked.AddAttackInfo( _dbase );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddAttackHero(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                // The hero count comes from slot 2 and the total HP from slot 3; the order is
                // fixed by slot position.
                int _heroCount = LuaAPI.xlua_tointeger(L, 2);
                int _totalHP = LuaAPI.xlua_tointeger(L, 3);
                
                // Both values are passed as ints read with xlua_tointeger.
                gen_to_be_invoked.AddAttackHero( _heroCount, _totalHP );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetCard(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                // The card is looked up by the int ID in slot 2.
                int _cardID = LuaAPI.xlua_tointeger(L, 2);
                
                    // The result of GetCard is pushed as the single return value.
                    Ixvera.Gs.CombatCardData gen_ret = gen_to_be_invoked.GetCard( _cardID );
                    translator.Push(L, gen_ret);
                    
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddDamage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                // AddDamage receives slot 2 converted to a DamageContainer.
                Ixvera.Gs.DamageContainer _container = (Ixvera.Gs.DamageContainer)translator.GetObject(L, 2, typeof(Ixvera.Gs.DamageContainer));
                
                gen_to_be_invoked.AddDamage( _container );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddAttackProperty(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                // The properties value is passed as a plain int here, while HasAttackProperty
                // below takes a PropertyType enum.
                int _properties = LuaAPI.xlua_tointeger(L, 2);
                
                gen_to_be_invoked.AddAttackProperty( _properties );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_HasAttackProperty(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                // Slot 2 is read as the PropertyType enum through Get's out parameter.
                Ixvera.Common.PropertyType _property;translator.Get(L, 2, out _property);
                
                    bool gen_ret = gen_to_be_invoked.HasAttackProperty( _property );
                    // The bool result is pushed as a native Lua boolean with lua_pushboolean, not
                    // through the translator.
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsBorder(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                // IsBorder takes one BlockData and returns a Lua boolean.
                Ixvera.Gs.BlockData _data = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                
                    // The answer is pushed with lua_pushboolean, so the callback returns 1.
                    bool gen_ret = gen_to_be_invoked.IsBorder( _data );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AppendMoveEndTerrainData(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                // AppendMoveEndTerrainData converts slot 2 to BTerrainData and passes it on.
                Ixvera.Gs.BTerrainData _moveEndTerrainData = (Ixvera.Gs.BTerrainData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BTerrainData));
                
                gen_to_be_invoked.AppendMoveEndTerrainData( _moveEndTerrainData );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ProcessTerrainMoveEnd(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // ProcessTerrainMoveEnd accepts either a from and a to ID, or only a from ID.
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                
            
        
                
                {
                    // The three-value form is tested first. Both IDs must have Lua type number.
                    if(LuaAPI.lua_gettop(L) == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                    {
                        int _fromID = LuaAPI.xlua_tointeger(L, 2);
                        int _toID = LuaAPI.xlua_tointeger(L, 3);
                        
                        // Example: (5, 9) fills three slots and reaches this line with fromID 5
                        // and toID 9.
                        gen_to_be_invoked.ProcessTerrainMoveEnd( _fromID, _toID );
                        
                        
                        
                        return 0;
                    }
                    // With a single numeric ID, the one-argument overload is called.
                    if(LuaAPI.lua_gettop(L) == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                    {
                        int _fromID = LuaAPI.xlua_tointeger(L, 2);
                        
                        gen_to_be_invoked.ProcessTerrainMoveEnd( _fromID );
                        
                        
                        
                        return 0;
                    }
                    
                }
                // A non-number ID, or a count other than two or three, ends in this argument
                // error.
                return LuaAPI.luaL_error(L, "invalid arguments to Mer.Gs.Combat.ProcessTerrainMoveEnd!");
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetBlockExtraProp(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // SetBlockExtraProp reads the block from slot 2 and an int property value from
                // slot 3.
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.BlockData _block = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                int _prop = LuaAPI.xlua_tointeger(L, 3);
                
                gen_to_be_invoked.SetBlockExtraProp( _block, _prop );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateStaticTerrain(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // CreateStaticTerrain takes a block and a TerrainInfo, with no keep-on-move value
                // and no save flag.
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.BlockData _data = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                Ixvera.Common.TerrainInfo _terrainInfo = (Ixvera.Common.TerrainInfo)translator.GetObject(L, 3, typeof(Ixvera.Common.TerrainInfo));
                
                    // The bool result is pushed as a Lua boolean.
                    bool gen_ret = gen_to_be_invoked.CreateStaticTerrain( _data, _terrainInfo );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateDynTerrain(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // CreateDynTerrain adds an int keep-on-move value in slot 4 to the same block and
                // TerrainInfo pair.
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.BlockData _data = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                Ixvera.Common.TerrainInfo _terrainInfo = (Ixvera.Common.TerrainInfo)translator.GetObject(L, 3, typeof(Ixvera.Common.TerrainInfo));
                int _keepOnMove = LuaAPI.xlua_tointeger(L, 4);
                
                    // The bool result is pushed as the single return value.
                    bool gen_ret = gen_to_be_invoked.CreateDynTerrain( _data, _terrainInfo, _keepOnMove );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateTerrain(System.IntPtr L)
        {
            try {
                // CreateTerrain takes the widest set of terrain arguments: block, TerrainInfo,
                // keep-on-move int and save flag in slots 2 to 5.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.BlockData _data = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                Ixvera.Common.TerrainInfo _terrainInfo = (Ixvera.Common.TerrainInfo)translator.GetObject(L, 3, typeof(Ixvera.Common.TerrainInfo));
                int _keepOnMove = LuaAPI.xlua_tointeger(L, 4);
                // The save flag is read with lua_toboolean, so an omitted fifth argument means
                // false.
                bool _save = LuaAPI.lua_toboolean(L, 5);
                
                    // The bool result is pushed with lua_pushboolean.
                    bool gen_ret = gen_to_be_invoked.CreateTerrain( _data, _terrainInfo, _keepOnMove, _save );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DestroyTerrain(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // DestroyTerrain reads only the block from slot 2.
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.BlockData _data = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                
                gen_to_be_invoked.DestroyTerrain( _data );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitMapTerrain(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // InitMapTerrain reads nothing beyond the receiver. Because the count is not
                // checked, any extra Lua arguments are ignored.
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
                
                // No result is pushed, so the callback returns 0.
                gen_to_be_invoked.InitMapTerrain(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
    }
}
