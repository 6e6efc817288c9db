/*
 * Exposes the members of Ixvera.Gs.Combat to Lua scripts run by xLua, with one static callback per
 * member. Each callback finds the ObjectTranslator for the Lua state it receives and takes the
 * Combat receiver from stack slot 1. It then converts slots 2 and up into C# arguments, calls the
 * member, pushes any result back and returns how many values it pushed. The constructor, Init and
 * OnCardEffectCast choose a form from the argument count and types and raise a Lua error when none
 * fits, while the other callbacks read fixed slots without checking. A C# exception is turned into
 * a Lua error that carries the exception text, rather than being left to propagate across the
 * native call boundary.
 */
using XLua;
using System.Collections.Generic;
using Swift;


namespace XLua.CSObjectWrap
{
    using System;
    using LuaAPI = XLua.LuaDLL.Lua;
    
    public partial class MerGsCombatWrap     {
        
        
        /// <summary>
        /// Constructor callback. Slot 1 is not read, and the single constructor argument sits at
        /// slot 2, so a call with exactly one argument gives a stack count of 2. For example, a
        /// call passing one CombatInput gives count 2 and builds a new Combat. A call with no
        /// arguments gives count 1, skips the branch and reaches the argument error at the end. It
        /// returns 1 because the new object is the only value pushed. MonoPInvokeCallback marks the
        /// method so native code can call it on AOT platforms.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try {
                // The translator belongs to this Lua state L. Every conversion from a stack slot
                // and every push below goes through it.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                // Assignable checks the type of slot 2 before GetObject converts it. A value of
                // the wrong type therefore falls through to the argument error instead of reaching
                // the cast.
                if (gen_param_count == 2 && translator.Assignable<Ixvera.Gs.CombatInput>(L, 2)) 
                {
                        Ixvera.Gs.CombatInput _input = (Ixvera.Gs.CombatInput)translator.GetObject(L, 2, typeof(Ixvera.Gs.CombatInput));
                        
			var gen_ret = new Ixvera.Gs.Combat(_input);
                        // Push places the new Combat on the Lua stack as the constructor's single
                        // result.
                        translator.Push(L, gen_ret);
                    
                        return 1;
                    
                }
                
            }
            catch(System.Exception gen_e) {
                // luaL_error raises a Lua error and does not return normally, so the return only
                // satisfies the int signature. Concatenating the exception puts its full ToString
                // text into the message.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached only when the argument count or type matched no branch above. It raises a
            // Lua error with this fixed message.
            return LuaAPI.luaL_error(L, "invalid arguments to Mer.Gs.Combat constructor!");
        }
        
        
        
        /// <summary>
        /// Wraps Dispose. It takes only the receiver, pushes nothing and so returns 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Dispose(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // FastGetCSObj reads the C# object held at slot 1, which is the receiver of a
                // colon-style call, and the cast requires it to be a Combat. A value of another
                // type makes the cast throw, and the catch turns that into a Lua error. Every
                // method below reads slot 1 the same way.
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                    gen_to_be_invoked.Dispose(  );

                    

                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Init has two call forms, told apart by a stack count that includes the receiver. A call
        /// with a save object gives count 2 and needs a Dbase at slot 2. A call with no argument
        /// gives count 1 and calls Init with null. Any other count, or a second argument that is
        /// not a Dbase, reaches the argument error at the end.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Init(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
                
                // The Assignable check guards this cast. With two values on the stack but a
                // non-Dbase at slot 2, neither branch runs.
                if(gen_param_count == 2&& translator.Assignable<Swift.Lib.Dbase>(L, 2)) 
                {
                    Swift.Lib.Dbase _save = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                    
                    gen_to_be_invoked.Init( _save );
                    
                    
                    
                    return 0;
                }
                // Checked after the two-value form. A Lua caller leaves out the save to get the
                // null form.
                if(gen_param_count == 1) 
                {
                    
                    gen_to_be_invoked.Init( null );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Raised for counts other than 1 and 2, and for a count of 2 whose second slot failed
            // the Dbase check.
            return LuaAPI.luaL_error(L, "invalid arguments to Mer.Gs.Combat.Init!");
        }
        
        /// <summary>
        /// Wraps Start. It takes a Lua function at slot 2 and does not check the argument count.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Start(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    // GetDelegate wraps the Lua function at slot 2 in a GetCurTimeCallback
                    // delegate. Invoking that delegate from C# runs the Lua function.
                    Swift.TimerUtil.GetCurTimeCallback _onReadBegin = translator.GetDelegate<Swift.TimerUtil.GetCurTimeCallback>(L, 2);
                    
                    gen_to_be_invoked.Start( _onReadBegin );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps SetReplaySpeed. The speed comes from slot 2 as an integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetReplaySpeed(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    // xlua_tointeger converts slot 2 to int. Nothing in this callback checks its
                    // range or sign, so the value reaches SetReplaySpeed exactly as converted.
                    int _speed = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.SetReplaySpeed( _speed );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps ChangeState with a CombatState taken from slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ChangeState(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    // This Get overload writes the CombatState from slot 2 into the out variable,
                    // unlike the reference arguments elsewhere, which are cast from a returned
                    // object.
                    Ixvera.Gs.CombatState _param;translator.Get(L, 2, out _param);
                    
                    gen_to_be_invoked.ChangeState( _param );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps Suspend. The flag at slot 2 follows Lua truthiness.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Suspend(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    // lua_toboolean gives false only for nil and false, so a missing argument
                    // means Suspend(false). Any other value, including the number 0 or an empty
                    // string, gives true.
                    bool _suspend = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.Suspend( _suspend );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps Driver. It takes only the receiver and pushes nothing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Driver(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
            
                    gen_to_be_invoked.Driver(  );

                    

                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps AddOperate, which receives the UserOperate object at slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_AddOperate(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    // GetObject converts slot 2 to UserOperate without an Assignable check
                    // beforehand.
                    Ixvera.Gs.UserOperate _operate = (Ixvera.Gs.UserOperate)translator.GetObject(L, 2, typeof(Ixvera.Gs.UserOperate));
                    
                    gen_to_be_invoked.AddOperate( _operate );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps GetScore. It takes no arguments beyond the receiver and returns one value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetScore(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
            
                    int gen_ret = gen_to_be_invoked.GetScore(  );
                    // The int score is pushed as a Lua integer, so the callback returns 1.
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    

                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps DebugInfo, which receives the string at slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_DebugInfo(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    string _s = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.DebugInfo( _s );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnSubStageResult. The Dbase at slot 2 is passed under the local name _operate.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnSubStageResult(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    Swift.Lib.Dbase _operate = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                    
                    gen_to_be_invoked.OnSubStageResult( _operate );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps BuildClientResult. It takes no arguments, and the Dbase it returns is pushed as
        /// the single result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_BuildClientResult(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
            
                    Swift.Lib.Dbase gen_ret = gen_to_be_invoked.BuildClientResult(  );
                    // translator.Push hands the returned Dbase to Lua, which is why the callback
                    // returns 1.
                    translator.Push(L, gen_ret);
                    

                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps ExportOperate. It takes no arguments and returns one Dbase, pushed the same way as
        /// BuildClientResult.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ExportOperate(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
            
                    Swift.Lib.Dbase gen_ret = gen_to_be_invoked.ExportOperate(  );
                    translator.Push(L, gen_ret);
                    

                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps ExportToDb. The Dbase it pushes is the same type that RestoreFromDb below accepts
        /// at slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ExportToDb(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
            
                    Swift.Lib.Dbase gen_ret = gen_to_be_invoked.ExportToDb(  );
                    translator.Push(L, gen_ret);
                    

                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps RestoreFromDb, which receives the Dbase at slot 2 and pushes nothing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RestoreFromDb(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    Swift.Lib.Dbase _db = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                    
                    gen_to_be_invoked.RestoreFromDb( _db );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps GetTempData. It reads the map id from slot 2 and the position id from slot 3, in
        /// that order, and pushes the returned BlockData. For example, passing 3 then 7 calls
        /// GetTempData(3, 7).
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetTempData(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    int _mapId = LuaAPI.xlua_tointeger(L, 2);
                    int _posId = LuaAPI.xlua_tointeger(L, 3);
                    
                        Ixvera.Gs.BlockData gen_ret = gen_to_be_invoked.GetTempData( _mapId, _posId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps TriggerDailyTask, which takes a task name at slot 2 followed by any number of
        /// further arguments.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_TriggerDailyTask(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    // GetParams collects the values from slot 3 up to the top of the stack into an
                    // object array. A call passing a name and then two more values gives a
                    // two-element array.
                    object[] _params = translator.GetParams<object>(L, 3);
                    
                    gen_to_be_invoked.TriggerDailyTask( _taskName, _params );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps GetFinishedTasks. The returned List&lt;DailyTaskData&gt; is pushed as one value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetFinishedTasks(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
            
                    System.Collections.Generic.List<Ixvera.Gs.DailyTaskData> gen_ret = gen_to_be_invoked.GetFinishedTasks(  );
                    translator.Push(L, gen_ret);
                    

                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps ExportDailyTask. It takes no arguments and pushes the returned Dbase as the single
        /// result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ExportDailyTask(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
            
                    Swift.Lib.Dbase gen_ret = gen_to_be_invoked.ExportDailyTask(  );
                    translator.Push(L, gen_ret);
                    

                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps CreateCrazyDamage, which reads three slots: a DamageContainer at 2, a Float at 3
        /// and an int round count at 4.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CreateCrazyDamage(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    Ixvera.Gs.DamageContainer _container = (Ixvera.Gs.DamageContainer)translator.GetObject(L, 2, typeof(Ixvera.Gs.DamageContainer));
                    // The Float at slot 3 is filled through the out-parameter Get, the same form
                    // used for CombatState.
                    Float _p;translator.Get(L, 3, out _p);
                    int _roundsToEnd = LuaAPI.xlua_tointeger(L, 4);
                    
                    gen_to_be_invoked.CreateCrazyDamage( _container, _p, _roundsToEnd );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps CreateSpecialDamage. It reads a Dbase config from slot 2 and an int item count
        /// from slot 3. The DamageContainer it pushes is the same type CreateCrazyDamage takes at
        /// slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CreateSpecialDamage(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    Swift.Lib.Dbase _config = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                    int _itemCount = LuaAPI.xlua_tointeger(L, 3);
                    
                        Ixvera.Gs.DamageContainer gen_ret = gen_to_be_invoked.CreateSpecialDamage( _config, _itemCount );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnBlockDestroy, which takes one BlockData at slot 2 and pushes nothing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnBlockDestroy(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    Ixvera.Gs.BlockData _bdata = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                    
                    gen_to_be_invoked.OnBlockDestroy( _bdata );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnBlockBright, which takes the same single BlockData argument as OnBlockDestroy.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnBlockBright(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    Ixvera.Gs.BlockData _bdata = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                    
                    gen_to_be_invoked.OnBlockBright( _bdata );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnBlockRefresh, which also takes a single BlockData at slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnBlockRefresh(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    Ixvera.Gs.BlockData _bdata = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                    
                    gen_to_be_invoked.OnBlockRefresh( _bdata );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnAppearBlock, which takes a BlockData at slot 2 and an int way at slot 3.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnAppearBlock(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    Ixvera.Gs.BlockData _data = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                    int _way = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.OnAppearBlock( _data, _way );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnFakeAppearBlock, which reads the same two slots in the same order as
        /// OnAppearBlock.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnFakeAppearBlock(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    Ixvera.Gs.BlockData _data = (Ixvera.Gs.BlockData)translator.GetObject(L, 2, typeof(Ixvera.Gs.BlockData));
                    int _way = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.OnFakeAppearBlock( _data, _way );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnMonsterLifeChange, which takes an int index from slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnMonsterLifeChange(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    int _index = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.OnMonsterLifeChange( _index );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnHintBlocks, which reads a list of int pairs at slot 2, a HintLevel at slot 3 and
        /// an int at slot 4.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnHintBlocks(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    // GetObject converts slot 2, and the cast requires a List of KeyValuePair<int,
                    // int>.
                    System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>> _list = (System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>>));
                    // HintLevel is read through the out-parameter Get, like CombatState and Float.
                    Ixvera.Common.HintLevel _level;translator.Get(L, 3, out _level);
                    int _extraParam = LuaAPI.xlua_tointeger(L, 4);
                    
                    gen_to_be_invoked.OnHintBlocks( _list, _level, _extraParam );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnHintObjects, which reads a List&lt;BlockData&gt; at slot 2 and a HintLevel at
        /// slot 3.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnHintObjects(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    System.Collections.Generic.List<Ixvera.Gs.BlockData> _list = (System.Collections.Generic.List<Ixvera.Gs.BlockData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<Ixvera.Gs.BlockData>));
                    Ixvera.Common.HintLevel _level;translator.Get(L, 3, out _level);
                    
                    gen_to_be_invoked.OnHintObjects( _list, _level );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnMonsterEffectRefresh. It takes only the receiver and pushes nothing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnMonsterEffectRefresh(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
            
                    gen_to_be_invoked.OnMonsterEffectRefresh(  );

                    

                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnMonsterEffectAdd. Like Remove, Reduction and Reset below, it takes one
        /// MonsterEffect at slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnMonsterEffectAdd(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    Ixvera.Gs.Monster_Effect.MonsterEffect _me = (Ixvera.Gs.Monster_Effect.MonsterEffect)translator.GetObject(L, 2, typeof(Ixvera.Gs.Monster_Effect.MonsterEffect));
                    
                    gen_to_be_invoked.OnMonsterEffectAdd( _me );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnMonsterEffectRemove, which takes one MonsterEffect at slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnMonsterEffectRemove(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    Ixvera.Gs.Monster_Effect.MonsterEffect _me = (Ixvera.Gs.Monster_Effect.MonsterEffect)translator.GetObject(L, 2, typeof(Ixvera.Gs.Monster_Effect.MonsterEffect));
                    
                    gen_to_be_invoked.OnMonsterEffectRemove( _me );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnMonsterEffectCast. It takes a MonsterEffect at slot 2 and a
        /// Dictionary&lt;string, object&gt; at slot 3.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnMonsterEffectCast(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    Ixvera.Gs.Monster_Effect.MonsterEffect _me = (Ixvera.Gs.Monster_Effect.MonsterEffect)translator.GetObject(L, 2, typeof(Ixvera.Gs.Monster_Effect.MonsterEffect));
                    System.Collections.Generic.Dictionary<string, object> _data = (System.Collections.Generic.Dictionary<string, object>)translator.GetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, object>));
                    
                    gen_to_be_invoked.OnMonsterEffectCast( _me, _data );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnMonsterEffectReduction, which takes one MonsterEffect at slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnMonsterEffectReduction(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    Ixvera.Gs.Monster_Effect.MonsterEffect _me = (Ixvera.Gs.Monster_Effect.MonsterEffect)translator.GetObject(L, 2, typeof(Ixvera.Gs.Monster_Effect.MonsterEffect));
                    
                    gen_to_be_invoked.OnMonsterEffectReduction( _me );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnMonsterEffectReset, which takes one MonsterEffect at slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnMonsterEffectReset(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    Ixvera.Gs.Monster_Effect.MonsterEffect _me = (Ixvera.Gs.Monster_Effect.MonsterEffect)translator.GetObject(L, 2, typeof(Ixvera.Gs.Monster_Effect.MonsterEffect));
                    
                    gen_to_be_invoked.OnMonsterEffectReset( _me );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnReceiveDamage, which reads a List&lt;DamageContainer&gt; at slot 2 and an int
        /// damage value at slot 3.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnReceiveDamage(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
                
                
                    System.Collections.Generic.List<Ixvera.Gs.DamageContainer> _containerList = (System.Collections.Generic.List<Ixvera.Gs.DamageContainer>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<Ixvera.Gs.DamageContainer>));
                    int _damage = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.OnReceiveDamage( _containerList, _damage );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Wraps OnCardEffectCast, which has two call forms. The four-value form, with the receiver
        /// plus three arguments, is tried first and passes its boolean through. The three-value
        /// form omits the flag and always passes true. Anything else reaches the argument error at
        /// the end.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnCardEffectCast(System.IntPtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.Combat gen_to_be_invoked = (Ixvera.Gs.Combat)translator.FastGetCSObj(L, 1);
            
            
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The flag must be a real Lua boolean, checked with lua_type, not merely truthy.
                // For example, a call whose fourth slot holds nil has count 4 but fails this type
                // check. It also fails the count-3 check below, so it raises the argument error.
                if(gen_param_count == 4&& translator.Assignable<Ixvera.Gs.CardEffect>(L, 2)&& translator.Assignable<System.Collections.Generic.Dictionary<string, object>>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                {
                    Ixvera.Gs.CardEffect cardEffect = (Ixvera.Gs.CardEffect)translator.GetObject(L, 2, typeof(Ixvera.Gs.CardEffect));
                    System.Collections.Generic.Dictionary<string, object> param = (System.Collections.Generic.Dictionary<string, object>)translator.GetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, object>));
                    bool isFinish = LuaAPI.lua_toboolean(L, 4);
                    
                    gen_to_be_invoked.OnCardEffectCast( cardEffect, param, isFinish );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<Ixvera.Gs.CardEffect>(L, 2)&& translator.Assignable<System.Collections.Generic.Dictionary<string, object>>(L, 3)) 
                {
                    Ixvera.Gs.CardEffect cardEffect = (Ixvera.Gs.CardEffect)translator.GetObject(L, 2, typeof(Ixvera.Gs.CardEffect));
                    System.Collections.Generic.Dictionary<string, object> param = (System.Collections.Generic.Dictionary<string, object>)translator.GetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, object>));
                    
                    // When the flag is left out, isFinish defaults to true.
                    gen_to_be_invoked.OnCardEffectCast( cardEffect, param, true );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Raised when the count is neither 3 nor 4, or when a slot fails its type check in the
            // matching branch.
            return LuaAPI.luaL_error(L, "invalid arguments to Mer.Gs.Combat.OnCardEffectCast!");
        }
        
    }
}
