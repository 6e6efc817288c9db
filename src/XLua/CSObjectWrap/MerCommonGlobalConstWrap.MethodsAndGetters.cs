// xLua generated code: the callbacks of MerCommonGlobalConstWrap (Ixvera.Common.GlobalConst) that its other pieces register but do not hold.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public partial class MerCommonGlobalConstWrap
    {
        /// <summary>
        /// Lua reaches this callback when a script tries to construct Ixvera.Common.GlobalConst. It
        /// never creates an object and always ends in a Lua error, so scripts reach the class only
        /// through the static callbacks that follow.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            // The message names the type, so the Lua error shows which class refused construction.
            // The value luaL_error returns is handed straight back as the callback's result, as on
            // every error path in this class.
            return LuaAPI.luaL_error(L, "Ixvera.Common.GlobalConst does not have a constructor!");
        }
        
        /// <summary>
        /// Lua sees one function here, but the callback chooses between two C#
        /// GetUpgradeRequireCards overloads from the Lua arguments. GetUpgradeRequireCards(3) has
        /// one number, so it takes the first branch and returns an int[]. GetUpgradeRequireCards(2,
        /// 5) has two numbers, so it takes the second branch and returns a single int. Anything
        /// else, such as three arguments or a string, matches neither branch and ends in the
        /// invalid-arguments error at the bottom.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetUpgradeRequireCards_xlua_st_(IntPtr L)
        {
            // The try covers the translator lookup, the argument reads, the C# call and the push.
            // An exception from any of them is turned into a Lua error that the calling script
            // sees.
            try {
                // The translator for this Lua state is fetched up front because the one-argument
                // branch needs it to push an int[]. The two-argument branch returns a plain int
                // and pushes it without the translator.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // When Lua calls a C function, the stack holds only that call's arguments, so the
                // top index equals the argument count. GetUpgradeRequireCards(2, 5) gives 2 here.
                int gen_param_count = LuaAPI.lua_gettop(L);
                
                // Both the exact count and the Lua type must match. A numeric string such as "3"
                // has type string, not number, so it fails this test even though Lua could convert
                // it, and nil fails it too. The two branches need different counts, so at most one
                // of them can match.
                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) 
                {
                    // Stack index 1 holds the first Lua argument. It is read as an int and passed
                    // to the one-parameter overload as the card type.
                    int _cardType = LuaAPI.xlua_tointeger(L, 1);
                    
                    int[] gen_ret = Ixvera.Common.GlobalConst.GetUpgradeRequireCards( _cardType );
                    // An int[] is not a Lua primitive, so the translator turns it into a Lua value
                    // rather than a direct push call.
                    translator.Push(L, gen_ret);
                    
                    // Returning 1 tells Lua that the one pushed value is the call's result.
                    return 1;
                }
                // The second overload takes two numbers by position, rarity first and level
                // second. A Lua call that swaps them still passes this test, because only count
                // and type are checked.
                if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) 
                {
                    int _rarity = LuaAPI.xlua_tointeger(L, 1);
                    int _level = LuaAPI.xlua_tointeger(L, 2);
                    
                    int gen_ret = Ixvera.Common.GlobalConst.GetUpgradeRequireCards( _rarity, _level );
                    // This overload returns a single int, which maps directly onto a Lua integer,
                    // so no translator is involved.
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                // Concatenating the exception uses its ToString, so the Lua error carries the
                // exception type, message and stack trace. The "c# exception:" prefix separates a
                // C# method that ran and threw from the invalid-arguments case, where no overload
                // matched at all.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Control reaches this line only when neither branch matched, because both branches
            // and the catch return earlier. For example, GetUpgradeRequireCards(1, nil) has a
            // count of 2 but a nil second argument, so it ends here.
            return LuaAPI.luaL_error(L, "invalid arguments to Ixvera.Common.GlobalConst.GetUpgradeRequireCards!");
        }
        
        /// <summary>
        /// Dispatch mirrors GetUpgradeRequireCards. GetUpgradeRequireCoins(4) selects the overload
        /// returning an int[], and GetUpgradeRequireCoins(4, 2) selects the one returning a single
        /// int. Every other mix of count and type falls through to the invalid-arguments error
        /// below.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetUpgradeRequireCoins_xlua_st_(IntPtr L)
        {
            try {
                // Only the one-argument branch uses the translator, to push its int[] result.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                
                // The && tests short-circuit, so for a call of any other length the count test
                // fails first and lua_type is never consulted.
                if(gen_param_count == 1&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) 
                {
                    int _cardType = LuaAPI.xlua_tointeger(L, 1);
                    
                    int[] gen_ret = Ixvera.Common.GlobalConst.GetUpgradeRequireCoins( _cardType );
                    // The array result goes through the translator, while the int result of the
                    // other branch is pushed directly.
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                // Two numeric arguments are required, read as rarity from index 1 and level from
                // index 2.
                if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) 
                {
                    int _rarity = LuaAPI.xlua_tointeger(L, 1);
                    int _level = LuaAPI.xlua_tointeger(L, 2);
                    
                    int gen_ret = Ixvera.Common.GlobalConst.GetUpgradeRequireCoins( _rarity, _level );
                    // The single int is pushed as a Lua integer, and the return below reports it
                    // as the one result.
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                // Exceptions from the conversions or from the C# overload reach Lua with their
                // full ToString text behind the fixed prefix.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached only when no branch matched, for example a call with no arguments or with a
            // table argument.
            return LuaAPI.luaL_error(L, "invalid arguments to Ixvera.Common.GlobalConst.GetUpgradeRequireCoins!");
        }
        
        /// <summary>
        /// GetCardFullNumber has a single C# signature, so there is no count or type test. Index 1
        /// is read directly and any arguments after the first are ignored. The translator is not
        /// fetched, because the result is a plain int.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetCardFullNumber_xlua_st_(IntPtr L)
        {
            // The inner braces only scope the locals. With no branch that can fall through, no
            // invalid-arguments error follows the try, unlike the overloaded callbacks above.
            try {
                {
                    // The first Lua argument becomes the card type; no check is made here that it
                    // is a number.
                    int _cardType = LuaAPI.xlua_tointeger(L, 1);
                    
                    int gen_ret = Ixvera.Common.GlobalConst.GetCardFullNumber( _cardType );
                    // The int result is pushed as a Lua integer, and returning 1 hands it back as
                    // the single result.
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                // An exception thrown inside GetCardFullNumber reaches Lua as an error carrying
                // the exception's full text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// This callback has the same shape as GetCardFullNumber: one int read from index 1 without
        /// checks, and one int result pushed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetCardMaxLevel_xlua_st_(IntPtr L)
        {
            try {
                {
                    int _cardType = LuaAPI.xlua_tointeger(L, 1);
                    
                    // The card type is passed through unchanged, so any handling of unknown types
                    // happens inside GlobalConst.GetCardMaxLevel.
                    int gen_ret = Ixvera.Common.GlobalConst.GetCardMaxLevel( _cardType );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// One int goes in from index 1 and one int comes out; extra Lua arguments beyond the first
        /// are ignored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetCardReturnCoin_xlua_st_(IntPtr L)
        {
            try {
                {
                    int _cardType = LuaAPI.xlua_tointeger(L, 1);
                    
                    int gen_ret = Ixvera.Common.GlobalConst.GetCardReturnCoin( _cardType );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The only argument read, from index 1, is passed as the sword level, and the returned
        /// count is pushed as an integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetOpenHoleCount_xlua_st_(IntPtr L)
        {
            try {
                {
                    int _swordLv = LuaAPI.xlua_tointeger(L, 1);
                    
                    int gen_ret = Ixvera.Common.GlobalConst.GetOpenHoleCount( _swordLv );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The stage value is read from index 1 and the difficulty comes back as one integer; no
        /// argument checks are made.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetStageDifficulty_xlua_st_(IntPtr L)
        {
            try {
                {
                    int _stage = LuaAPI.xlua_tointeger(L, 1);
                    
                    int gen_ret = Ixvera.Common.GlobalConst.GetStageDifficulty( _stage );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// This callback follows the same pattern as GetStageDifficulty, passing the stage value
        /// from index 1 to GetStageNumber.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetStageNumber_xlua_st_(IntPtr L)
        {
            try {
                {
                    int _stage = LuaAPI.xlua_tointeger(L, 1);
                    
                    int gen_ret = Ixvera.Common.GlobalConst.GetStageNumber( _stage );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The C# result is a bool, so it is pushed with lua_pushboolean and Lua receives true or
        /// false rather than a number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsLastStageInChapter_xlua_st_(IntPtr L)
        {
            try {
                {
                    int _stageNumber = LuaAPI.xlua_tointeger(L, 1);
                    
                    bool gen_ret = Ixvera.Common.GlobalConst.IsLastStageInChapter( _stageNumber );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Both arguments are read by position, index 1 as the field id and index 2 as the pvp
        /// stage, with no count or type test. So GetPvpStageId(3, 7) from Lua passes fieldId 3 and
        /// pvpStage 7.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetPvpStageId_xlua_st_(IntPtr L)
        {
            try {
                {
                    int _fieldId = LuaAPI.xlua_tointeger(L, 1);
                    int _pvpStage = LuaAPI.xlua_tointeger(L, 2);
                    
                    int gen_ret = Ixvera.Common.GlobalConst.GetPvpStageId( _fieldId, _pvpStage );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The player level is read from index 1, and the required experience is pushed back as one
        /// integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetNextLevelExp_xlua_st_(IntPtr L)
        {
            try {
                {
                    int _playerLevel = LuaAPI.xlua_tointeger(L, 1);
                    
                    int gen_ret = Ixvera.Common.GlobalConst.GetNextLevelExp( _playerLevel );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The player level is read from index 1, and the heart limit is pushed back as one
        /// integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetMaxHeart_xlua_st_(IntPtr L)
        {
            try {
                {
                    int _playerLevel = LuaAPI.xlua_tointeger(L, 1);
                    
                    int gen_ret = Ixvera.Common.GlobalConst.GetMaxHeart( _playerLevel );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// LoadConstDb takes no arguments and returns nothing to Lua, so no stack index is read.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadConstDb_xlua_st_(IntPtr L)
        {
            try {
                {
                    
                    // If loading throws, the catch below reports it in Lua with the stack trace in
                    // the message, and nothing is returned as a result.
                    Ixvera.Common.GlobalConst.LoadConstDb(  );
                    
                    // Returning 0 means the Lua call yields no values.
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The static-member getters start here. Each reads the member when Lua accesses it, pushes
        /// the value and returns 1. Nothing is cached on this side, so a value changed in C# shows
        /// on the next read. The push call follows the member's type: strings use lua_pushstring,
        /// ints use xlua_pushinteger, longs use lua_pushint64 and bools use lua_pushboolean.
        /// Anything else goes through the translator.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Client_Ver(IntPtr L)
        {
            try {
                // Client_Ver is a string, so it crosses as a Lua string.
                LuaAPI.lua_pushstring(L, Ixvera.Common.GlobalConst.Client_Ver);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The return sits after the try, so it runs only when the read and push succeeded; a
            // failure leaves through the catch instead.
            return 1;
        }
        
        /// <summary>
        /// Like Client_Ver, this is a string member pushed as a Lua string with one result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Def_Channel_Name(IntPtr L)
        {
            try {
                LuaAPI.lua_pushstring(L, Ixvera.Common.GlobalConst.Def_Channel_Name);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// This is another string getter; its value is read fresh on every access.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Def_Channel_Type(IntPtr L)
        {
            try {
                LuaAPI.lua_pushstring(L, Ixvera.Common.GlobalConst.Def_Channel_Type);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Def_Package(IntPtr L)
        {
            try {
                LuaAPI.lua_pushstring(L, Ixvera.Common.GlobalConst.Def_Package);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The language default crosses as a Lua string, just like the channel and package strings
        /// above.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Def_Language(IntPtr L)
        {
            try {
                LuaAPI.lua_pushstring(L, Ixvera.Common.GlobalConst.Def_Language);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Combat_Ver(IntPtr L)
        {
            try {
                LuaAPI.lua_pushstring(L, Ixvera.Common.GlobalConst.Combat_Ver);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// CombatLog is a bool, so scripts receive true or false rather than 0 or 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CombatLog(IntPtr L)
        {
            try {
                LuaAPI.lua_pushboolean(L, Ixvera.Common.GlobalConst.CombatLog);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// CombatLocalData is also pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CombatLocalData(IntPtr L)
        {
            try {
                LuaAPI.lua_pushboolean(L, Ixvera.Common.GlobalConst.CombatLocalData);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// From here on, int members are pushed with xlua_pushinteger; these getters need no
        /// translator.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Combat_Replay_Expire_Day(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Combat_Replay_Expire_Day);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Check_Combat_Thread_Count(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Check_Combat_Thread_Count);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Need_Check_Combat_Result crosses as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Need_Check_Combat_Result(IntPtr L)
        {
            try {
                LuaAPI.lua_pushboolean(L, Ixvera.Common.GlobalConst.Need_Check_Combat_Result);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// This int is pushed as a Lua integer and read afresh on each access.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Combat_Driver_Delta_Time(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Combat_Driver_Delta_Time);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Combat_Check_Time_Max(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Combat_Check_Time_Max);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Combat_Buy_Limit_Cost(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Combat_Buy_Limit_Cost);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Combat_Buy_Round_Count(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Combat_Buy_Round_Count);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Combat_Buy_Time_Count(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Combat_Buy_Time_Count);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Combat_LeftBuyLimitRoundTimes(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Combat_LeftBuyLimitRoundTimes);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Combat_Element_Level_MAX(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Combat_Element_Level_MAX);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Combat_Element_Sword_Level_MAX(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Combat_Element_Sword_Level_MAX);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Combat_Special_Element_Level_Max(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Combat_Special_Element_Level_Max);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Combat_Create_Default_Element_Amount(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Combat_Create_Default_Element_Amount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ReplaceCD(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.ReplaceCD);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_LeftRoundWarning(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.LeftRoundWarning);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// NeedResendFinishCombat is pushed as a Lua boolean, so Lua code can test it directly in a
        /// condition.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_NeedResendFinishCombat(IntPtr L)
        {
            try {
                LuaAPI.lua_pushboolean(L, Ixvera.Common.GlobalConst.NeedResendFinishCombat);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The pvp cup values in this run are plain ints pushed as Lua integers.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PvpWinCup(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.PvpWinCup);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PvpLostCup(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.PvpLostCup);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PvpRewardCup(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.PvpRewardCup);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PvpMaxRewardTimes(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.PvpMaxRewardTimes);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PvpOperateWaitTimeAmp(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.PvpOperateWaitTimeAmp);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PvpOperateMinWaitTime(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.PvpOperateMinWaitTime);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PvpOperateMaxWaitTime(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.PvpOperateMaxWaitTime);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PvpStageRefreshCost(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.PvpStageRefreshCost);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PvpMatchingRobotCup(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.PvpMatchingRobotCup);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The SelectCard level and gem values in this run are ints pushed as Lua integers.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SelectCardCommonLevel(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.SelectCardCommonLevel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SelectCardRareLevel(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.SelectCardRareLevel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SelectCardEpicLevel(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.SelectCardEpicLevel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SelectCardLegendLevel(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.SelectCardLegendLevel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SelectCardCostGem(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.SelectCardCostGem);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The basic combat numbers are pushed as Lua integers exactly as GlobalConst holds them;
        /// no scaling or conversion happens here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_BasicAttack(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.BasicAttack);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_BasicCriticalRate(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.BasicCriticalRate);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_BasicCriticalAmp(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.BasicCriticalAmp);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_DamageFloatRange(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.DamageFloatRange);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IceStormAttackCount(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.IceStormAttackCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_FirePillarAttackCount(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.FirePillarAttackCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_FireSeaAttackCount(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.FireSeaAttackCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CrazyAttackCount(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.CrazyAttackCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// HeroLvDamageAmp is not a string, int, long or bool, so the getter looks up the
        /// translator for this Lua state and lets it build the Lua value. The same two-step pattern
        /// recurs for every translator-pushed member below.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_HeroLvDamageAmp(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.HeroLvDamageAmp);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushed through the translator, like HeroLvDamageAmp.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ElementLvDamageAmp(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.ElementLvDamageAmp);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SwordLvDamageAmp(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.SwordLvDamageAmp);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// ComboDamageAmp also goes through the translator rather than a primitive push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ComboDamageAmp(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.ComboDamageAmp);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CardPropertyGroupAmp(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.CardPropertyGroupAmp);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// CombineAddEnergy is handed to the translator in the same way as the damage-amp members
        /// above.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CombineAddEnergy(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.CombineAddEnergy);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// This is back to a plain int, pushed directly without the translator.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ReplaceUnlockStage(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.ReplaceUnlockStage);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ChallengeUpgradeBlockLeftRound(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.ChallengeUpgradeBlockLeftRound);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SurvieUpgradeBlockLeftRound(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.SurvieUpgradeBlockLeftRound);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Max_Stage_Count(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Max_Stage_Count);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Max_Hard_Stage_Count(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Max_Hard_Stage_Count);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Max_Guess_Stage_Count(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Max_Guess_Stage_Count);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ResetGetCardTimesCostGem(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.ResetGetCardTimesCostGem);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ResetGetCardTimesMaxTimes(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.ResetGetCardTimesMaxTimes);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PassStageRewardGem(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.PassStageRewardGem);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_StageStarMaxRewardGem(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.StageStarMaxRewardGem);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_GetCardMaxTimes(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.GetCardMaxTimes);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ChallengeGetCardMaxTimes(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.ChallengeGetCardMaxTimes);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// ChallengeResetInterval uses lua_pushint64, the 64-bit push. A value above int's maximum
        /// of 2147483647, such as 3000000000, therefore reaches Lua unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ChallengeResetInterval(IntPtr L)
        {
            try {
                LuaAPI.lua_pushint64(L, Ixvera.Common.GlobalConst.ChallengeResetInterval);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Free_Get_Card_Interval_Time also uses the 64-bit push, while the getter that follows for
        /// Free_Get_Card_Remain_Times uses the int push. Each push call matches its member's
        /// declared type.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Free_Get_Card_Interval_Time(IntPtr L)
        {
            try {
                LuaAPI.lua_pushint64(L, Ixvera.Common.GlobalConst.Free_Get_Card_Interval_Time);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Free_Get_Card_Remain_Times(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Free_Get_Card_Remain_Times);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The card group and combat-card counts are ints pushed as Lua integers.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Max_Cards_Group(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Max_Cards_Group);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Max_Cards_In_Combat(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Max_Cards_In_Combat);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// CommonRequireCards and the per-rarity cards and coins members below are all pushed
        /// through the translator, since none of them is a Lua primitive.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CommonRequireCards(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.CommonRequireCards);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CommonRequireCoins(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.CommonRequireCoins);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_RareRequireCards(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.RareRequireCards);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_RareRequireCoins(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.RareRequireCoins);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_EpicRequireCards(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.EpicRequireCards);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_EpicRequireCoins(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.EpicRequireCoins);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_LegendRequireCards(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.LegendRequireCards);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_LegendRequireCoins(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.LegendRequireCoins);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// CardReturnCoins is handed to the translator, as are the sword and hole members that
        /// follow.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CardReturnCoins(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.CardReturnCoins);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SwordUpgradeRequireCoin(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.SwordUpgradeRequireCoin);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SwordUpgradeLevelRequire(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.SwordUpgradeLevelRequire);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_HoleNumbers(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.HoleNumbers);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// This is back to plain int pushes for the level, stage and slot-count members.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_TalentOpenLv(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.TalentOpenLv);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ChallengeOpenStage(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.ChallengeOpenStage);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CardSlotInitCount(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.CardSlotInitCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The two CardSlotUnlock members go through the translator, while CardSlotInitCount above
        /// is a plain int.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CardSlotUnlockRequireRune(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.CardSlotUnlockRequireRune);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CardSlotUnlockLevelRequire(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.CardSlotUnlockLevelRequire);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_InitGemCount(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.InitGemCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_InitCoinCount(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.InitCoinCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// NameCd is pushed with the 64-bit lua_pushint64, so its full long value reaches Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_NameCd(IntPtr L)
        {
            try {
                LuaAPI.lua_pushint64(L, Ixvera.Common.GlobalConst.NameCd);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PortaitNeedCardLevel(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.PortaitNeedCardLevel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_DefaultPortrait(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.DefaultPortrait);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// ShopTypeOrder and DailyShoppingCount are translator-pushed; the shopping time values
        /// after them are plain ints.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ShopTypeOrder(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.ShopTypeOrder);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_DailyShoppingCount(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.DailyShoppingCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ChapterShoppingOverTime(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.ChapterShoppingOverTime);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_NextChapterShoppingOverTime(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.NextChapterShoppingOverTime);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ChapterPushInterval(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.ChapterPushInterval);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// EnableCharge is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_EnableCharge(IntPtr L)
        {
            try {
                LuaAPI.lua_pushboolean(L, Ixvera.Common.GlobalConst.EnableCharge);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The month-card values are plain ints pushed as Lua integers.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MonthCardExpiredDays(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.MonthCardExpiredDays);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MonthCardRewardGemNum(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.MonthCardRewardGemNum);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MonthCardFirstRewardGemNum(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.MonthCardFirstRewardGemNum);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MonthCardShopId(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.MonthCardShopId);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The daily purchase limits are ints, pushed with xlua_pushinteger.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Max_Buy_Clear_Ticket_Times_In_Day(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Max_Buy_Clear_Ticket_Times_In_Day);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Max_Buy_Shop_Items_Times_In_Day(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.Max_Buy_Shop_Items_Times_In_Day);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MaxDiscountBuyTimesInDay(IntPtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, Ixvera.Common.GlobalConst.MaxDiscountBuyTimesInDay);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Get_Heart_Interval_Time is a long, pushed with the 64-bit push like the other interval
        /// members.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Get_Heart_Interval_Time(IntPtr L)
        {
            try {
                LuaAPI.lua_pushint64(L, Ixvera.Common.GlobalConst.Get_Heart_Interval_Time);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The static-member setters start here. Lua passes the new value at stack index 1, and
        /// each setter converts it to the member's type and stores it in GlobalConst. Each returns
        /// 0 because an assignment yields no value. The stored value stays until the next
        /// assignment from Lua or C#.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Get_Ad_Interval_Time(IntPtr L)
        {
            try {
                // lua_toint64 reads the value as a 64-bit integer, so an interval beyond the int
                // range is stored without narrowing.
                Ixvera.Common.GlobalConst.Get_Ad_Interval_Time = LuaAPI.lua_toint64(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returning 0 leaves nothing on the stack for Lua.
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MAX_CHANLLEGE_MODE_TIMES(IntPtr L)
        {
            try {
                // The value is read as an int and stored exactly as given; this setter applies no
                // range check, so 0 or a negative number is kept as is.
                Ixvera.Common.GlobalConst.MAX_CHANLLEGE_MODE_TIMES = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MAX_SURVIVE_MODE_TIMES(IntPtr L)
        {
            try {
                // The same int conversion and store as the setter above, applied to
                // MAX_SURVIVE_MODE_TIMES.
                Ixvera.Common.GlobalConst.MAX_SURVIVE_MODE_TIMES = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MAIL_COUNT_LIMIT(IntPtr L)
        {
            try {
                // MAIL_COUNT_LIMIT takes the int read from index 1.
                Ixvera.Common.GlobalConst.MAIL_COUNT_LIMIT = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_OnlineBonusBoxId(IntPtr L)
        {
            try {
                // OnlineBonusBoxId is replaced by the int read from index 1; its effect depends on
                // the code that reads the id.
                Ixvera.Common.GlobalConst.OnlineBonusBoxId = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_DailyTaskFullRewardBoxId(IntPtr L)
        {
            try {
                // DailyTaskFullRewardBoxId is stored the same way as OnlineBonusBoxId.
                Ixvera.Common.GlobalConst.DailyTaskFullRewardBoxId = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_EnableTutorial(IntPtr L)
        {
            try {
                // lua_toboolean follows Lua truthiness, where only nil and false count as false.
                // Assigning EnableTutorial = 0 or EnableTutorial = "" from Lua therefore stores
                // true.
                Ixvera.Common.GlobalConst.EnableTutorial = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_UseDiamondFirst(IntPtr L)
        {
            try {
                // UseDiamondFirst is converted with the same Lua truthiness rule as
                // EnableTutorial.
                Ixvera.Common.GlobalConst.UseDiamondFirst = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_EnableChangeLang(IntPtr L)
        {
            try {
                // EnableChangeLang follows the same rule, so only nil or false turns it off.
                Ixvera.Common.GlobalConst.EnableChangeLang = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SwordMaxLevel(IntPtr L)
        {
            try {
                // SwordMaxLevel takes the int read from index 1, with no bound checked here.
                Ixvera.Common.GlobalConst.SwordMaxLevel = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_PlayerMaxLevel(IntPtr L)
        {
            try {
                // PlayerMaxLevel is stored the same way as SwordMaxLevel.
                Ixvera.Common.GlobalConst.PlayerMaxLevel = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Talents(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The translator converts the Lua value at index 1 to an int[] and the result is
                // cast. If the cast throws, the assignment never runs, so Talents keeps its old
                // value and the catch reports the exception in Lua.
                Ixvera.Common.GlobalConst.Talents = (int[])translator.GetObject(L, 1, typeof(int[]));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_TalentMaxLevel(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The same conversion route is used for a Dictionary<int, int>. The cast throws,
                // and is reported by the catch, only when GetObject returns an object of some
                // other type.
                Ixvera.Common.GlobalConst.TalentMaxLevel = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, int>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MaxChapter(IntPtr L)
        {
            try {
                // MaxChapter is set from an int read at index 1.
                Ixvera.Common.GlobalConst.MaxChapter = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MaxPvpCombatField(IntPtr L)
        {
            try {
                // MaxPvpCombatField is set from an int read at index 1.
                Ixvera.Common.GlobalConst.MaxPvpCombatField = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Foreign(IntPtr L)
        {
            try {
                // Foreign uses Lua truthiness like the other bool setters: any value other than
                // nil or false stores true.
                Ixvera.Common.GlobalConst.Foreign = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ConstDb(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // ConstDb is replaced by the Swift.Lib.Dbase the translator produces from index 1.
                // If the conversion or the cast throws, ConstDb stays as it was and Lua receives
                // the exception text.
                Ixvera.Common.GlobalConst.ConstDb = (Swift.Lib.Dbase)translator.GetObject(L, 1, typeof(Swift.Lib.Dbase));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returning 0 ends the assignment without pushing a value.
            return 0;
        }
    }
}
