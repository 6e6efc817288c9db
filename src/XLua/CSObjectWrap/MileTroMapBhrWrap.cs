/*
 * Exposes MileTro.MapBhr to Lua through xLua. __Register puts its instance methods, field getters
 * and setters, static methods and constants into the Lua state, and __CreateInstance builds new
 * objects. Each callback looks up the ObjectTranslator tied to the calling state, reads the target
 * object from stack slot 1 and converts the remaining slots into C# arguments. It then makes the
 * call, pushes any result, and turns a thrown C# exception into a Lua error. Methods with optional
 * trailing parameters pick an overload by checking the argument count and slot types in order.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    /// <summary>
    /// This class is the Lua binding for MileTro.MapBhr. Every entry point takes the Lua state,
    /// reads its arguments from stack slots, and returns how many values it pushed.
    /// </summary>
    public class MileTroMapBhrWrap 
    {
        /// <summary>
        /// Must run before Lua touches the type, because every name below becomes reachable from
        /// Lua only through these registrations. Instance members are registered first, then
        /// class-side members; each side is bracketed by its own Begin/End pair.
        /// </summary>
        public static void __Register(IntPtr L)
        {
			// One translator exists per Lua state, so every callback in this class repeats this
			// lookup rather than caching a translator across states.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.MapBhr);
			// The middle counts, 15, 9 and 9, match the method, getter and setter registrations
			// that follow. Keep them in step when a member is added or removed.
			Utils.BeginObjectRegister(type, L, translator, 0, 15, 9, 9, -1);
			
			// Instance methods under METHOD_IDX are called from Lua with colon syntax, so the
			// object arrives in slot 1 and the first real argument arrives in slot 2, as each _m_
			// callback below expects.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFlagScript", _m_GetFlagScript);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMapTopPos", _m_SetMapTopPos);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MoveCameraToStage", _m_MoveCameraToStage);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetFlagData", _m_SetFlagData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowFlagEnemyView", _m_ShowFlagEnemyView);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowStarResult", _m_ShowStarResult);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PassFlag", _m_PassFlag);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "TryMoveToNewChapter", _m_TryMoveToNewChapter);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "TryShowNewChapterInfo", _m_TryShowNewChapterInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AppearFlagGuideAnim", _m_AppearFlagGuideAnim);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DisappearFlagGuideAnim", _m_DisappearFlagGuideAnim);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowFlagGuideAnim", _m_ShowFlagGuideAnim);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "EnterChapter", _m_EnterChapter);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResetChapterStatus", _m_ResetChapterStatus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadChapter", _m_LoadChapter);
			
			
			
			// Each getter here has a matching setter at SETTER_IDX, so all nine fields are both
			// readable and writable from Lua.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "moveBhr", _g_get_moveBhr);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "curve", _g_get_curve);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mapObjectPanelTrans", _g_get_mapObjectPanelTrans);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "flagGuide", _g_get_flagGuide);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "guideAnim", _g_get_guideAnim);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "bossGuideAnim", _g_get_bossGuideAnim);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "flagAtlas", _g_get_flagAtlas);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "clouds", _g_get_clouds);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MapUICanvas", _g_get_MapUICanvas);
            
			// Setters receive the object in slot 1 and the new value in slot 2.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "moveBhr", _s_set_moveBhr);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "curve", _s_set_curve);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mapObjectPanelTrans", _s_set_mapObjectPanelTrans);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "flagGuide", _s_set_flagGuide);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "guideAnim", _s_set_guideAnim);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "bossGuideAnim", _s_set_bossGuideAnim);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "flagAtlas", _s_set_flagAtlas);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "clouds", _s_set_clouds);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MapUICanvas", _s_set_MapUICanvas);
            
			// Closes the instance-side registration so the class-side block that follows starts
			// with its own Begin call.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance becomes the constructor Lua reaches through the class table; the
		    // static functions and constants below are attached to that same table.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 6, 0, 0);
			// Static methods take no object, so their callbacks read the first argument from slot
			// 1 instead of slot 2.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetChapterPos", _m_GetChapterPos_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetChapterTopPos", _m_GetChapterTopPos_xlua_st_);
            
			
            
			// These constants are pushed as literal values at registration time. Lua reads 55,
			// -8.85 and 18 from these lines, not from the C# definitions, so a change on the C#
			// side is not visible to Lua unless these literals change too.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CHAPTER_HEIGHT", 55f);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CHAPTER_START_OFFSET", -8.85f);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "STAGE_PER_CHAPTER", 18);
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// Builds a MapBhr for Lua. It accepts only the case where exactly one value is on the
        /// stack, so calling the constructor with any extra argument skips the branch and reaches
        /// the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    MileTro.MapBhr gen_ret = new MileTro.MapBhr();
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Concatenating the exception calls its ToString, so the Lua error text carries
                // the exception type, message and stack trace rather than the message alone.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the stack count is not 1, because the success branch returns early
            // and the catch returns its own error.
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.MapBhr constructor!");
            
        }
        
        
        /// <summary>
        /// Returns the flag script for a position. Slot 2 is read as an integer, the result is
        /// pushed as one value, and the return of 1 tells Lua how many results to take.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetFlagScript(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // The cast throws InvalidCastException if slot 1 holds another kind of C# object.
                // A null here would instead fail at the method call. Either way the catch below
                // reports it as a Lua error.
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _flagPos = LuaAPI.xlua_tointeger(L, 2);
                    
                        var gen_ret = gen_to_be_invoked.GetFlagScript( _flagPos );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Takes one integer from slot 2 and pushes nothing, so it returns 0 and Lua sees no
        /// results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetMapTopPos(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _pos = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.SetMapTopPos( _pos );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads an integer stage and a flag, then forwards both in that order.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MoveCameraToStage(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _stage = LuaAPI.xlua_tointeger(L, 2);
                    // lua_toboolean follows Lua truthiness: nil and false give false, and every
                    // other value gives true, including 0. A call that leaves out the third
                    // argument reads nil, so the flag is false.
                    bool _isLoadMap = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.MoveCameraToStage( _stage, _isLoadMap );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Slot 2 is converted to Ixvera.Gs.StageData by the translator; a value that is not that
        /// type goes through GetObject's own conversion rather than a direct cast check here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetFlagData(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
            
            
                {
                    Ixvera.Gs.StageData data = (Ixvera.Gs.StageData)translator.GetObject(L, 2, typeof(Ixvera.Gs.StageData));
                    
                    gen_to_be_invoked.SetFlagData( data );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards one flag from slot 2 using Lua truthiness, so passing 0 shows the view and
        /// passing nil hides it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowFlagEnemyView(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
            
            
                {
                    bool _isShow = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.ShowFlagEnemyView( _isShow );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Chooses between two overloads of ShowStarResult. The three-value form is tested first,
        /// then the two-value form. For example, obj:ShowStarResult(5, fn) has count 3 and calls
        /// the overload with a callback, while obj:ShowStarResult(5) has count 2 and calls the one
        /// without. obj:ShowStarResult("5") matches neither branch because slot 2 is a string, so
        /// it ends at the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowStarResult(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
            
                // The count includes the object in slot 1, so one Lua argument gives a count of 2.
                int gen_param_count = LuaAPI.lua_gettop(L);
                
                if (gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& translator.Assignable<System.Action>(L, 3)) 
                {
                    int _stage = LuaAPI.xlua_tointeger(L, 2);
                    // GetDelegate wraps the Lua value in slot 3 as a System.Action, so the C# side
                    // can invoke it later as an ordinary delegate.
                    System.Action _callback = translator.GetDelegate<System.Action>(L, 3);
                    
                    gen_to_be_invoked.ShowStarResult( _stage, _callback );
                    
                    
                    
                    return 0;
                }
                if (gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    int _stage = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.ShowStarResult( _stage );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when no overload test passes, since each matching branch returns before this
            // point.
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.MapBhr.ShowStarResult!");
            
        }
        
        /// <summary>
        /// Chooses between two overloads of PassFlag by count. Four values mean object, Dbase,
        /// position and callback; three values mean the same without the callback. Both forms
        /// require slot 2 to be assignable to Swift.Lib.Dbase and slot 3 to be a number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PassFlag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
            
                int gen_param_count = LuaAPI.lua_gettop(L);
                
                // The four-value test comes first. A three-value call fails its count check and
                // falls to the next branch, which reads the same slots 2 and 3.
                if (gen_param_count == 4&& translator.Assignable<Swift.Lib.Dbase>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& translator.Assignable<System.Action>(L, 4)) 
                {
                    Swift.Lib.Dbase bord = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                    int _flagPos = LuaAPI.xlua_tointeger(L, 3);
                    System.Action callback = translator.GetDelegate<System.Action>(L, 4);
                    
                    gen_to_be_invoked.PassFlag( bord, _flagPos, callback );
                    
                    
                    
                    return 0;
                }
                if (gen_param_count == 3&& translator.Assignable<Swift.Lib.Dbase>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) 
                {
                    Swift.Lib.Dbase bord = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                    int _flagPos = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.PassFlag( bord, _flagPos );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // A call with a wrong count, or with slot 3 not a number, ends here as a Lua error
            // instead of reaching PassFlag.
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.MapBhr.PassFlag!");
            
        }
        
        /// <summary>
        /// Takes no count or type test. It reads slot 2 as StageInfo and slot 3 as an Action
        /// whatever the caller passed, and forwards both in that order.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_TryMoveToNewChapter(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
            
            
                {
                    Ixvera.Common.StageInfo _curInfo = (Ixvera.Common.StageInfo)translator.GetObject(L, 2, typeof(Ixvera.Common.StageInfo));
                    System.Action _callback = translator.GetDelegate<System.Action>(L, 3);
                    
                    gen_to_be_invoked.TryMoveToNewChapter( _curInfo, _callback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Both overloads require a number in slot 2 and at least one callback in slot 3. A call
        /// with only the battle type, count 2, matches neither branch and raises the
        /// invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_TryShowNewChapterInfo(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
            
                int gen_param_count = LuaAPI.lua_gettop(L);
                
                // The two-callback form is tested first, so a four-value call is never routed to
                // the single-callback overload.
                if (gen_param_count == 4&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& translator.Assignable<System.Action>(L, 3)&& translator.Assignable<System.Action>(L, 4)) 
                {
                    int _battleType = LuaAPI.xlua_tointeger(L, 2);
                    System.Action _callback = translator.GetDelegate<System.Action>(L, 3);
                    // The two delegates keep their slot order: slot 3 becomes the first callback
                    // and slot 4 the second.
                    System.Action _callback2 = translator.GetDelegate<System.Action>(L, 4);
                    
                    gen_to_be_invoked.TryShowNewChapterInfo( _battleType, _callback, _callback2 );
                    
                    
                    
                    return 0;
                }
                if (gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& translator.Assignable<System.Action>(L, 3)) 
                {
                    int _battleType = LuaAPI.xlua_tointeger(L, 2);
                    System.Action _callback = translator.GetDelegate<System.Action>(L, 3);
                    
                    gen_to_be_invoked.TryShowNewChapterInfo( _battleType, _callback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.MapBhr.TryShowNewChapterInfo!");
            
        }
        
        /// <summary>
        /// Reads a FlagScript from slot 2 and an Action from slot 3 without checking the count,
        /// then passes both to AppearFlagGuideAnim.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AppearFlagGuideAnim(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
            
            
                {
                    MileTro.FlagScript flag = (MileTro.FlagScript)translator.GetObject(L, 2, typeof(MileTro.FlagScript));
                    System.Action _callback = translator.GetDelegate<System.Action>(L, 3);
                    
                    gen_to_be_invoked.AppearFlagGuideAnim( flag, _callback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Has the same argument layout as AppearFlagGuideAnim, a FlagScript in slot 2 and an
        /// Action in slot 3, but routes them to DisappearFlagGuideAnim.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DisappearFlagGuideAnim(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
            
            
                {
                    MileTro.FlagScript flag = (MileTro.FlagScript)translator.GetObject(L, 2, typeof(MileTro.FlagScript));
                    System.Action _callback = translator.GetDelegate<System.Action>(L, 3);
                    
                    gen_to_be_invoked.DisappearFlagGuideAnim( flag, _callback );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pairs a FlagScript from slot 2 with a flag from slot 3. The flag uses Lua truthiness, so
        /// omitting the third argument passes false.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowFlagGuideAnim(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
            
            
                {
                    MileTro.FlagScript flag = (MileTro.FlagScript)translator.GetObject(L, 2, typeof(MileTro.FlagScript));
                    bool flg = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.ShowFlagGuideAnim( flag, flg );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Converts slot 2 to an integer chapter and forwards it; nothing is pushed back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_EnterChapter(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
            
            
                {
                    int chapter = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.EnterChapter( chapter );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads no arguments beyond the object in slot 1, so any extra values a Lua caller passes
        /// are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ResetChapterStatus(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
            
            
                {
					gen_to_be_invoked.ResetChapterStatus(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Two integers are read in a fixed order, with slot 2 as the index and slot 3 as the
        /// battle type, so swapping them in Lua swaps them in the call.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_LoadChapter(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
            
            
                {
                    int index = LuaAPI.xlua_tointeger(L, 2);
                    int _battleType = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.LoadChapter( index, _battleType );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
        /// <summary>
        /// Static wrapper called with dot syntax on the class table. Because there is no object,
        /// the chapter number is read from slot 1, and the resulting Vector3 is pushed as the
        /// single return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetChapterPos_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                {
                    int _chapter = LuaAPI.xlua_tointeger(L, 1);
                    
					UnityEngine.Vector3 gen_ret = MileTro.MapBhr.GetChapterPos( _chapter );
                    // Vector3 has its own push routine on the translator instead of the general
                    // Push used for reference results.
                    translator.PushUnityEngineVector3(L, gen_ret);
                        
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Mirrors GetChapterPos: it reads the chapter from slot 1, calls the static method and
        /// pushes one Vector3 result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetChapterTopPos_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                {
                    int _chapter = LuaAPI.xlua_tointeger(L, 1);
                    
					UnityEngine.Vector3 gen_ret = MileTro.MapBhr.GetChapterTopPos( _chapter );
                    translator.PushUnityEngineVector3(L, gen_ret);
                        
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// The return of 1 sits after the try block, so it is reached only when the push succeeded;
        /// a failure returns the Lua error from the catch instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_moveBhr(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
                // Pushes whatever the field currently holds, which may be null if nothing was
                // assigned.
                translator.Push(L, gen_to_be_invoked.moveBhr);
            } 
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads the curve field from the object in slot 1 and pushes it as one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_curve(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.curve);
            } 
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the mapObjectPanelTrans Transform reference held by the object in slot 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mapObjectPanelTrans(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.mapObjectPanelTrans);
            } 
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the flagGuide GameObject field as one return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_flagGuide(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.flagGuide);
            } 
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the guideAnim GameObject field as one return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_guideAnim(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.guideAnim);
            } 
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the bossGuideAnim GameObject field as one return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_bossGuideAnim(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.bossGuideAnim);
            } 
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the flagAtlas SpriteAtlas field as one return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_flagAtlas(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.flagAtlas);
            } 
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the clouds field, a GameObject array, through the general Push as one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_clouds(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.clouds);
            } 
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the MapUICanvas Canvas field as one return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_MapUICanvas(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.MapUICanvas);
            } 
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Assigns the value in slot 2 to moveBhr after converting it to MileTro.MoveCamera. The
        /// setter pushes nothing, so it returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_moveBhr(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.moveBhr = (MileTro.MoveCamera)translator.GetObject(L, 2, typeof(MileTro.MoveCamera));
            } 
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to an AnimationCurve and stores it in the curve field, replacing the
        /// previous reference.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_curve(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.curve = (UnityEngine.AnimationCurve)translator.GetObject(L, 2, typeof(UnityEngine.AnimationCurve));
            } 
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the Transform from slot 2 into mapObjectPanelTrans.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mapObjectPanelTrans(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mapObjectPanelTrans = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
            } 
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to a GameObject for flagGuide.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_flagGuide(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.flagGuide = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } 
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to a GameObject for guideAnim.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_guideAnim(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.guideAnim = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } 
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to a GameObject for bossGuideAnim.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_bossGuideAnim(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.bossGuideAnim = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } 
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to a SpriteAtlas for flagAtlas.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_flagAtlas(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.flagAtlas = (SpriteAtlas)translator.GetObject(L, 2, typeof(SpriteAtlas));
            } 
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces the whole clouds array with the value converted from slot 2; individual
        /// elements cannot be set through this setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_clouds(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.clouds = (UnityEngine.GameObject[])translator.GetObject(L, 2, typeof(UnityEngine.GameObject[]));
            } 
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Converts slot 2 to a Canvas and stores it in MapUICanvas; a conversion failure that
        /// throws is reported through the catch as a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_MapUICanvas(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapBhr gen_to_be_invoked = (MileTro.MapBhr)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.MapUICanvas = (UnityEngine.Canvas)translator.GetObject(L, 2, typeof(UnityEngine.Canvas));
            } 
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
