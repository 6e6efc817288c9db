/*
 * Exposes Ixvera.Gs.CombatProp to Lua through xLua. __Register installs a constructor, three
 * instance methods, 26 property getters and 23 setters on the Lua side of that type, and each
 * entry is a static callback that Lua calls with the object in stack slot 1. Every callback finds
 * the ObjectTranslator for the calling Lua state, reads its arguments off the Lua stack, calls the
 * C# member, pushes any result, and returns how many values it pushed. Numeric members cross as
 * 32-bit or 64-bit integers depending on the read and push calls used, while object members go
 * through the translator. Every callback wraps its work in a try block and turns a C# exception
 * into a Lua error, so no exception reaches native Lua code. __Register must run for a Lua state
 * before Lua code in that state can construct or touch a CombatProp.
 */
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no state of its own. All data lives in the CombatProp instances the callbacks receive,
    /// and each callback looks up the translator again on every call rather than caching it.
    /// </summary>
    public class MerGsCombatPropWrap
    {
        /// <summary>
        /// Registration runs in two phases that must stay paired and in this order.
        /// BeginObjectRegister and EndObjectRegister fill the per-instance tables for methods,
        /// getters and setters. BeginClassRegister and EndClassRegister then build the class table,
        /// whose call creates instances. Adding a member means registering it here and raising the
        /// matching count passed to BeginObjectRegister.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// The translator belongs to one Lua state, so finding it from L ties every conversion
			// in this registration to that state.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The same Type object is passed to all four Begin/End calls below, so every table
			// built here is keyed to CombatProp.
			System.Type type = typeof(Ixvera.Gs.CombatProp);
			// The numbers after the translator are table sizes: 0 metamethods, 3 methods, 26
			// getters and 23 setters, followed by -1 as the type id argument. They equal the
			// RegisterFunc calls below, so adding or removing a member here needs the counts
			// changed with it.
			Utils.BeginObjectRegister(type, L, translator, 0, 3, 26, 23, -1);
			
			// Entries in the METHOD_IDX table are called from Lua as obj:Init(), so the object
			// arrives as argument 1 and any real arguments start at slot 2.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddElementTranslator", _m_AddElementTranslator);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddCardUseRecord", _m_AddCardUseRecord);
			// Getter entries run when Lua reads obj.Name. ExtraProp, Statistic and
			// ElementTranslator get getters but no setters below, which is why the getter count is
			// 26 and the setter count is 23.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ExtraProp", _g_get_ExtraProp);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Statistic", _g_get_Statistic);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ElementTranslator", _g_get_ElementTranslator);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SwordLevel", _g_get_SwordLevel);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ReplaceCd", _g_get_ReplaceCd);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "InitEnergy", _g_get_InitEnergy);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ExtraAttack", _g_get_ExtraAttack);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ExtraCriticalRate", _g_get_ExtraCriticalRate);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ExtraCriticalDamage", _g_get_ExtraCriticalDamage);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ExtraCoin", _g_get_ExtraCoin);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ExtraCoinAmp", _g_get_ExtraCoinAmp);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ExtraExp", _g_get_ExtraExp);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ExtraExpAmp", _g_get_ExtraExpAmp);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ExtraAmp", _g_get_ExtraAmp);
			// DamageInRound, NormalDamageInRound, TotalDamage, MaxDamage and MaxNormalDamage are
			// the five members whose callbacks use the 64-bit push and read calls. Every other
			// numeric member uses the 32-bit ones.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "DamageInRound", _g_get_DamageInRound);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "NormalDamageInRound", _g_get_NormalDamageInRound);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "TotalDamage", _g_get_TotalDamage);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "UsedCards", _g_get_UsedCards);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "MaxDamage", _g_get_MaxDamage);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "MaxNormalDamage", _g_get_MaxNormalDamage);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "MaxHeroLv", _g_get_MaxHeroLv);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "MaxSwordLv", _g_get_MaxSwordLv);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "MaxFireLv", _g_get_MaxFireLv);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "MaxIceLv", _g_get_MaxIceLv);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "MaxCombo", _g_get_MaxCombo);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ExtraCombo", _g_get_ExtraCombo);
			
			// Setter entries run when Lua assigns obj.Name = value. The new value arrives in stack
			// slot 2, just after the object in slot 1.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SwordLevel", _s_set_SwordLevel);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ReplaceCd", _s_set_ReplaceCd);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "InitEnergy", _s_set_InitEnergy);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ExtraAttack", _s_set_ExtraAttack);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ExtraCriticalRate", _s_set_ExtraCriticalRate);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ExtraCriticalDamage", _s_set_ExtraCriticalDamage);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ExtraCoin", _s_set_ExtraCoin);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ExtraCoinAmp", _s_set_ExtraCoinAmp);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ExtraExp", _s_set_ExtraExp);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ExtraExpAmp", _s_set_ExtraExpAmp);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ExtraAmp", _s_set_ExtraAmp);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "DamageInRound", _s_set_DamageInRound);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "NormalDamageInRound", _s_set_NormalDamageInRound);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "TotalDamage", _s_set_TotalDamage);
			// UsedCards is the only object-typed member that can be assigned from Lua. The other
			// three object members registered above are read-only.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "UsedCards", _s_set_UsedCards);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "MaxDamage", _s_set_MaxDamage);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "MaxNormalDamage", _s_set_MaxNormalDamage);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "MaxHeroLv", _s_set_MaxHeroLv);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "MaxSwordLv", _s_set_MaxSwordLv);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "MaxFireLv", _s_set_MaxFireLv);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "MaxIceLv", _s_set_MaxIceLv);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "MaxCombo", _s_set_MaxCombo);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ExtraCombo", _s_set_ExtraCombo);
            // The null arguments add no extra hooks, so lookups on an instance see only the
            // members registered above.
            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);

            // __CreateInstance becomes the handler that runs when Lua calls the class table, as in
            // CombatProp(combat, input). The last two counts are 0 because no static getters or
            // setters are registered for the class.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            // Closes the class table. It must follow BeginClassRegister for the same type and
            // translator.
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Lua calls the class table, so stack slot 1 holds that table and the real arguments start
        /// at slot 2; a matching call therefore has exactly 3 slots. For example,
        /// CombatProp(combat, input) gives a top of 3, with a Combat at slot 2 and a CombatInput at
        /// slot 3, and returns one new object. CombatProp(combat) gives a top of 2, skips the
        /// branch and ends in the invalid-arguments error. The MonoPInvokeCallback attribute lets
        /// native Lua call this static method in AOT builds.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // The argument count and the assignability of both arguments are checked before
                // any conversion. A wrong count or type therefore falls through to the argument
                // error below rather than failing inside a cast.
                if(LuaDLL.Lua.lua_gettop(L) == 3 && translator.Assignable<Ixvera.Gs.Combat>(L, 2) && translator.Assignable<Ixvera.Gs.CombatInput>(L, 3))
                {
                    // The arguments are read in constructor order. Slot 2 becomes the Combat and
                    // slot 3 the CombatInput, so swapping them in Lua fails the check above.
                    Ixvera.Gs.Combat __cl_gen_arg0 = (Ixvera.Gs.Combat)translator.GetObject(L, 2, typeof(Ixvera.Gs.Combat));
                    Ixvera.Gs.CombatInput __cl_gen_arg1 = (Ixvera.Gs.CombatInput)translator.GetObject(L, 3, typeof(Ixvera.Gs.CombatInput));
                    var __cl_gen_ret = new Ixvera.Gs.CombatProp(__cl_gen_arg0, __cl_gen_arg1);
                    // The new object is handed to the translator, which creates the Lua value for
                    // it. Returning 1 tells Lua that one result is on the stack.
                    translator.Push(L, __cl_gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception __gen_e) {
                // Exceptions thrown by the constructor, or by the translator while converting, end
                // up here. Concatenating the exception puts its type, message and stack trace into
                // the Lua error text.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            // Reached only when the argument check fails. luaL_error raises the Lua error itself,
            // so the return exists only to fit the callback signature.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.CombatProp constructor!");
        }
        
		
        
		
        
        /// <summary>
        /// Init takes no arguments beyond the object, and any extra Lua arguments are ignored. The
        /// callback returns 0 because nothing is pushed back to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Init(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // The object must be in slot 1, so Lua has to call this as obj:Init(). If slot 1
                // holds something else, the cast or the call throws, and the catch below reports
                // it as a Lua error.
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                            
                
                    gen_to_be_invoked.Init(  );
                    
                    
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads three integers from slots 2, 3 and 4, in the order element, translate-to and base
        /// amount, and forwards them unchanged. For example, obj:AddElementTranslator(1, 2, 50)
        /// becomes AddElementTranslator(1, 2, 50) on the C# object. The argument count is not
        /// checked, so a call with fewer arguments still reaches the method with the missing slots
        /// read from empty stack positions.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddElementTranslator(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
            
                
                {
                    // No Lua type check precedes these three reads, so a non-number argument is
                    // not rejected at this point. It is simply whatever xlua_tointeger yields for
                    // it.
                    int _element = LuaAPI.xlua_tointeger(L, 2);
                    int _translateTo = LuaAPI.xlua_tointeger(L, 3);
                    int _baseAoumnt = LuaAPI.xlua_tointeger(L, 4);
                    
                    gen_to_be_invoked.AddElementTranslator( _element, _translateTo, _baseAoumnt );
                    
                    
                    
                    
                    // Returns 0 because AddElementTranslator hands nothing back to Lua.
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Takes one integer from slot 2 and passes it on as the index. Nothing is pushed back, so
        /// Lua sees no return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddCardUseRecord(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
            
                
                {
                    int _index = LuaAPI.xlua_tointeger(L, 2);
                    
                    // How an out-of-range or negative index is handled is decided inside
                    // CombatProp. Any exception it throws comes back to Lua as an error through
                    // the catch.
                    gen_to_be_invoked.AddCardUseRecord( _index );
                    
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Every getter has the same shape: the object comes from slot 1, one value is pushed, and
        /// the final return 1 reports that value. If anything throws, the catch returns through
        /// luaL_error instead. ExtraProp is pushed through the translator because it is an object
        /// rather than a number, and Lua can only read it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ExtraProp(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.ExtraProp);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Read-only from Lua, like ExtraProp. It is pushed through the translator as an object
        /// each time it is read.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Statistic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Statistic);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// The third read-only object member. Lua reaches it only through this getter, since no
        /// setter is registered for it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ElementTranslator(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.ElementTranslator);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Integer members are pushed with xlua_pushinteger, which carries a C# int. The matching
        /// setter reads slot 2 with xlua_tointeger, so Lua reads and writes the same int range.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SwordLevel(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.SwordLevel);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// The property is read at the moment Lua accesses it, so any change made from C# since the
        /// last read is visible. The paired setter is _s_set_ReplaceCd.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ReplaceCd(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ReplaceCd);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Int value pushed with xlua_pushinteger and writable through _s_set_InitEnergy.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_InitEnergy(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.InitEnergy);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Int value. Reads and writes from Lua both go through CombatProp's ExtraAttack property
        /// rather than any cached copy in this wrapper.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ExtraAttack(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ExtraAttack);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Int value pushed as a Lua integer. The paired setter stores whatever integer Lua passes,
        /// with no range check in this wrapper.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ExtraCriticalRate(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ExtraCriticalRate);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Int value, paired with _s_set_ExtraCriticalDamage, and using the same 32-bit push as the
        /// other non-damage numeric members.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ExtraCriticalDamage(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ExtraCriticalDamage);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Int value pushed with xlua_pushinteger. It is registered separately from ExtraCoinAmp,
        /// so each can be read and written independently.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ExtraCoin(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ExtraCoin);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Int value. It and the other Amp members are carried as integers on this path, so Lua
        /// never sees a fraction from them.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ExtraCoinAmp(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ExtraCoinAmp);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Int value, writable through _s_set_ExtraExp.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ExtraExp(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ExtraExp);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Int value, writable through _s_set_ExtraExpAmp, and pushed with the same 32-bit call as
        /// ExtraExp.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ExtraExpAmp(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ExtraExpAmp);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Int value, paired with _s_set_ExtraAmp.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ExtraAmp(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ExtraAmp);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// The first of the five 64-bit members. lua_pushint64 is used instead of xlua_pushinteger,
        /// so values beyond the int range reach Lua intact. For example, 3,000,000,000 is above
        /// int's maximum of 2,147,483,647 but still arrives unchanged on this path.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_DamageInRound(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.DamageInRound);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// 64-bit value pushed with lua_pushint64, mirrored by lua_toint64 in its setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_NormalDamageInRound(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.NormalDamageInRound);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// 64-bit value. Reading it from Lua does not change it, since only the setter writes.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_TotalDamage(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.TotalDamage);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// A List&lt;int&gt; pushed through the translator. Unlike the other object members, it
        /// also has a setter, so Lua can replace the whole list.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_UsedCards(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.UsedCards);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// 64-bit value pushed with lua_pushint64, matching the type used by its setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MaxDamage(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.MaxDamage);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// 64-bit value, paired with _s_set_MaxNormalDamage.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MaxNormalDamage(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.MaxNormalDamage);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Int value pushed with xlua_pushinteger. Unlike the damage members, this one stays on the
        /// 32-bit path.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MaxHeroLv(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.MaxHeroLv);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Int value, paired with _s_set_MaxSwordLv. It is separate from the SwordLevel property
        /// registered above.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MaxSwordLv(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.MaxSwordLv);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Int value, writable through _s_set_MaxFireLv.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MaxFireLv(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.MaxFireLv);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Int value, writable through _s_set_MaxIceLv.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MaxIceLv(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.MaxIceLv);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Int value, paired with _s_set_MaxCombo.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MaxCombo(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.MaxCombo);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// The last getter. It is an int value paired with _s_set_ExtraCombo, the last setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ExtraCombo(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ExtraCombo);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        
        
        /// <summary>
        /// Every setter has the same shape: the object comes from slot 1 and the new value from
        /// slot 2, and the callback returns 0 because nothing is pushed. The value goes through
        /// CombatProp's own SwordLevel property, so whatever that property does on assignment still
        /// happens.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SwordLevel(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SwordLevel = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to an int and assigns it to ReplaceCd. A conversion or assignment
        /// exception becomes a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ReplaceCd(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ReplaceCd = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to an int and stores it in InitEnergy. No bounds are applied in this
        /// wrapper.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_InitEnergy(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.InitEnergy = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to an int and assigns it to ExtraAttack, paired with _g_get_ExtraAttack.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ExtraAttack(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ExtraAttack = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to an int for ExtraCriticalRate. The Lua value is not type-checked
        /// before the read.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ExtraCriticalRate(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ExtraCriticalRate = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to an int and stores it in ExtraCriticalDamage.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ExtraCriticalDamage(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ExtraCriticalDamage = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to an int for ExtraCoin.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ExtraCoin(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ExtraCoin = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to an int for ExtraCoinAmp, using the same 32-bit read as its getter's
        /// push.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ExtraCoinAmp(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ExtraCoinAmp = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to an int for ExtraExp.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ExtraExp(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ExtraExp = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to an int for ExtraExpAmp.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ExtraExpAmp(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ExtraExpAmp = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to an int for ExtraAmp.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ExtraAmp(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ExtraAmp = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Reads slot 2 with lua_toint64 rather than xlua_tointeger, so the long property can take
        /// values beyond the int range. For example, assigning 5,000,000,000 from Lua keeps all 64
        /// bits.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_DamageInRound(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.DamageInRound = LuaAPI.lua_toint64(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// 64-bit read from slot 2, the mirror of the lua_pushint64 used in the getter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_NormalDamageInRound(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.NormalDamageInRound = LuaAPI.lua_toint64(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// 64-bit read from slot 2 for TotalDamage.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_TotalDamage(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.TotalDamage = LuaAPI.lua_toint64(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The only setter that converts through translator.GetObject, here targeting
        /// List&lt;int&gt;, rather than reading a raw number from the stack. The result is cast and
        /// assigned as the new UsedCards list.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_UsedCards(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.UsedCards = (System.Collections.Generic.List<int>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<int>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// 64-bit read from slot 2 for MaxDamage.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MaxDamage(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.MaxDamage = LuaAPI.lua_toint64(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// 64-bit read from slot 2 for MaxNormalDamage.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MaxNormalDamage(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.MaxNormalDamage = LuaAPI.lua_toint64(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to an int for MaxHeroLv.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MaxHeroLv(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.MaxHeroLv = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to an int for MaxSwordLv.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MaxSwordLv(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.MaxSwordLv = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to an int for MaxFireLv.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MaxFireLv(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.MaxFireLv = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to an int for MaxIceLv.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MaxIceLv(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.MaxIceLv = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to an int for MaxCombo.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MaxCombo(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.MaxCombo = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The last registered setter. It converts slot 2 to an int for ExtraCombo and, like every
        /// setter here, returns 0 on success.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ExtraCombo(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatProp gen_to_be_invoked = (Ixvera.Gs.CombatProp)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ExtraCombo = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
