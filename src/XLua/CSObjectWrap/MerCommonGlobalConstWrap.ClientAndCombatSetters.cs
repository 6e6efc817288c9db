/*
 * Exposes static members of GlobalConst to Lua as xLua callbacks. The first group reads a member
 * and pushes it onto the Lua stack; the second reads the Lua argument at index 1 and assigns it to
 * a member. Each callback picks the LuaDLL conversion that matches the member's type, and
 * object-valued members go through the ObjectTranslator of the calling state. It returns how many
 * values it left on the stack: 1 for a read, 0 for a write. Any C# exception becomes a Lua error,
 * and because the members are static, a write is not scoped to the calling Lua state.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    public partial class MerCommonGlobalConstWrap 
    {
		
        /// <summary>
        /// The attribute marks this static method as a native-callable Lua C function, so native
        /// Lua code can call it under ahead-of-time compilation. Like every getter here, it pushes
        /// exactly one value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Get_Ad_Interval_Time(IntPtr L)
        {
			try {
                // lua_pushint64 is used here instead of xlua_pushinteger, so the full 64-bit value
                // reaches Lua rather than an int.
                LuaDLL.Lua.lua_pushint64(L, Ixvera.Common.GlobalConst.Get_Ad_Interval_Time);
			} catch (System.Exception gen_e) {
				// Turns any C# exception into a Lua error whose message is the prefix followed by
				// the exception's ToString text. The error is reported to the Lua caller instead
				// of the exception crossing into native code.
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the push succeeded, so the count of 1 always matches what is on
            // the stack.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MAX_CHANLLEGE_MODE_TIMES(IntPtr L)
        {
			try {
                // xlua_pushinteger takes an int, which is the path for most numeric getters in
                // this class; only Get_Ad_Interval_Time above uses the 64-bit push.
                LuaDLL.Lua.xlua_pushinteger(L, Ixvera.Common.GlobalConst.MAX_CHANLLEGE_MODE_TIMES);
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MAX_SURVIVE_MODE_TIMES(IntPtr L)
        {
			try {
                // The member is read when the getter runs, not when it is registered, so Lua
                // always sees the current value of the static member.
                LuaDLL.Lua.xlua_pushinteger(L, Ixvera.Common.GlobalConst.MAX_SURVIVE_MODE_TIMES);
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MAIL_COUNT_LIMIT(IntPtr L)
        {
			try {
                // Nothing here clamps or checks the value, so Lua receives the stored count as it
                // is, zero or negative included.
                LuaDLL.Lua.xlua_pushinteger(L, Ixvera.Common.GlobalConst.MAIL_COUNT_LIMIT);
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_OnlineBonusBoxId(IntPtr L)
        {
			try {
                // Reading the member and pushing it happen in one expression. If the read throws,
                // nothing is pushed and the catch reports the error instead of returning 1.
                LuaDLL.Lua.xlua_pushinteger(L, Ixvera.Common.GlobalConst.OnlineBonusBoxId);
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_DailyTaskFullRewardBoxId(IntPtr L)
        {
			try {
                // The 1 returned after the try block is the number of results pushed, not a status
                // code.
                LuaDLL.Lua.xlua_pushinteger(L, Ixvera.Common.GlobalConst.DailyTaskFullRewardBoxId);
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_EnableTutorial(IntPtr L)
        {
			try {
                // Boolean members use lua_pushboolean, so Lua receives true or false rather than a
                // number.
                LuaDLL.Lua.lua_pushboolean(L, Ixvera.Common.GlobalConst.EnableTutorial);
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_UseDiamondFirst(IntPtr L)
        {
			try {
                // Because the value arrives as a Lua boolean, comparing it with 1 in Lua is always
                // false; Lua booleans never equal numbers.
                LuaDLL.Lua.lua_pushboolean(L, Ixvera.Common.GlobalConst.UseDiamondFirst);
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_EnableChangeLang(IntPtr L)
        {
			try {
                // No caching takes place: each Lua access calls back into C#, so a change made
                // between two reads is visible to the second read.
                LuaDLL.Lua.lua_pushboolean(L, Ixvera.Common.GlobalConst.EnableChangeLang);
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_SwordMaxLevel(IntPtr L)
        {
			try {
                // Same int path as the other integer getters.
                LuaDLL.Lua.xlua_pushinteger(L, Ixvera.Common.GlobalConst.SwordMaxLevel);
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PlayerMaxLevel(IntPtr L)
        {
			try {
                // Each Lua read of PlayerMaxLevel re-enters this callback and reads the static
                // member again.
                LuaDLL.Lua.xlua_pushinteger(L, Ixvera.Common.GlobalConst.PlayerMaxLevel);
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Talents(IntPtr L)
        {
			try {
                // Talents is not pushed with a primitive LuaDLL call. The translator that belongs
                // to this Lua state is looked up first, and it decides how the object is
                // represented in Lua.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Push chooses its conversion from the value it is given, so this callback has no
                // type-specific code of its own.
                translator.Push(L, Ixvera.Common.GlobalConst.Talents);
            } catch (System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TalentMaxLevel(IntPtr L)
        {
			try {
                // TalentMaxLevel goes through the translator's general conversion rather than the
                // integer push used by SwordMaxLevel and PlayerMaxLevel.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.TalentMaxLevel);
            } catch (System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MaxChapter(IntPtr L)
        {
			try {
                // MaxChapter returns to the plain integer push. The translator lookup is needed
                // only by the members pushed through Push.
                LuaDLL.Lua.xlua_pushinteger(L, Ixvera.Common.GlobalConst.MaxChapter);
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MaxPvpCombatField(IntPtr L)
        {
			try {
                // An exception while reading the member is the only way this getter reports a
                // failure to Lua.
                LuaDLL.Lua.xlua_pushinteger(L, Ixvera.Common.GlobalConst.MaxPvpCombatField);
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Foreign(IntPtr L)
        {
			try {
                // Foreign is pushed with the boolean path, so Lua tests it directly for truth.
                LuaDLL.Lua.lua_pushboolean(L, Ixvera.Common.GlobalConst.Foreign);
			} catch (System.Exception gen_e) {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ConstDb(IntPtr L)
        {
			try {
                // The lookup is keyed on L, the state that made the call, so the object is pushed
                // through that state's own translator.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, Ixvera.Common.GlobalConst.ConstDb);
            } catch (System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // As in the other getters, 1 is returned only after a successful push.
            return 1;
        }
        
        
        
        /// <summary>
        /// Setter callback: the new value is the Lua argument at stack index 1. It returns 0
        /// because a setter pushes no results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Client_Ver(IntPtr L)
        {
			try {
                
			    // lua_tostring follows Lua's conversion rules, so a number argument is stored as
			    // its text form. The string is assigned directly, with no trimming or validation.
			    Ixvera.Common.GlobalConst.Client_Ver = LuaDLL.Lua.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                // The right-hand side is evaluated before the assignment, so an exception thrown
                // during conversion leaves the member unchanged.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Def_Channel_Name(IntPtr L)
        {
			try {
                
			    // The member is static, so this overwrites the one process-wide value; later
			    // readers see only the last value written.
			    Ixvera.Common.GlobalConst.Def_Channel_Name = LuaDLL.Lua.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Def_Channel_Type(IntPtr L)
        {
			try {
                
			    // Takes argument 1 through the same string conversion as Def_Channel_Name.
			    Ixvera.Common.GlobalConst.Def_Channel_Type = LuaDLL.Lua.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Def_Package(IntPtr L)
        {
			try {
                
			    // Def_Package is replaced wholesale by the converted argument, and the previous
			    // value is not compared or kept.
			    Ixvera.Common.GlobalConst.Def_Package = LuaDLL.Lua.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Def_Language(IntPtr L)
        {
			try {
                
			    // Only index 1 is read, so any extra arguments passed from Lua are ignored.
			    Ixvera.Common.GlobalConst.Def_Language = LuaDLL.Lua.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Combat_Ver(IntPtr L)
        {
			try {
                
			    // Combat_Ver uses the same string path as Client_Ver.
			    Ixvera.Common.GlobalConst.Combat_Ver = LuaDLL.Lua.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CombatLog(IntPtr L)
        {
			try {
                
			    // lua_toboolean applies Lua truthiness: only nil and false become false. For
			    // example, passing 0 from Lua sets CombatLog to true.
			    Ixvera.Common.GlobalConst.CombatLog = LuaDLL.Lua.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CombatLocalData(IntPtr L)
        {
			try {
                
			    // If the setter is called with no argument, index 1 holds no value and reads as
			    // false, so the flag is cleared.
			    Ixvera.Common.GlobalConst.CombatLocalData = LuaDLL.Lua.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Combat_Replay_Expire_Day(IntPtr L)
        {
			try {
                
			    // xlua_tointeger converts argument 1 to a C# int. There is no range check, so zero
			    // or negative day counts are stored as given.
			    Ixvera.Common.GlobalConst.Combat_Replay_Expire_Day = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Check_Combat_Thread_Count(IntPtr L)
        {
			try {
                
			    // A value of 0 reaches the static member unchanged; nothing here enforces a
			    // minimum thread count.
			    Ixvera.Common.GlobalConst.Check_Combat_Thread_Count = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Need_Check_Combat_Result(IntPtr L)
        {
			try {
                
			    // Under Lua truthiness, any value other than nil and false switches this flag on,
			    // including 0.
			    Ixvera.Common.GlobalConst.Need_Check_Combat_Result = LuaDLL.Lua.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Combat_Driver_Delta_Time(IntPtr L)
        {
			try {
                
			    // This callback writes only Combat_Driver_Delta_Time; no other combat member is
			    // updated alongside it.
			    Ixvera.Common.GlobalConst.Combat_Driver_Delta_Time = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Combat_Check_Time_Max(IntPtr L)
        {
			try {
                
			    // The new limit applies to whatever reads the member next. Values that other code
			    // has already read are not refreshed by this call.
			    Ixvera.Common.GlobalConst.Combat_Check_Time_Max = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Combat_Buy_Limit_Cost(IntPtr L)
        {
			try {
                
			    // Integer argument at index 1, stored without a sign check.
			    Ixvera.Common.GlobalConst.Combat_Buy_Limit_Cost = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Combat_Buy_Round_Count(IntPtr L)
        {
			try {
                
			    // Combat_Buy_Round_Count and Combat_Buy_Time_Count have separate setters, so
			    // changing both takes two Lua assignments. If the first one fails, the second is
			    // still applied on its own.
			    Ixvera.Common.GlobalConst.Combat_Buy_Round_Count = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Combat_Buy_Time_Count(IntPtr L)
        {
			try {
                
			    Ixvera.Common.GlobalConst.Combat_Buy_Time_Count = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Combat_LeftBuyLimitRoundTimes(IntPtr L)
        {
			try {
                
			    // The member is set outright, not decremented. Any counting down must compute the
			    // new value in Lua before assigning it.
			    Ixvera.Common.GlobalConst.Combat_LeftBuyLimitRoundTimes = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Combat_Element_Level_MAX(IntPtr L)
        {
			try {
                
			    // This callback writes only Combat_Element_Level_MAX. The sword and special
			    // element maxima below have their own callbacks, and no order among the three is
			    // checked.
			    Ixvera.Common.GlobalConst.Combat_Element_Level_MAX = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Combat_Element_Sword_Level_MAX(IntPtr L)
        {
			try {
                
			    // Stored as given; no comparison with Combat_Element_Level_MAX takes place.
			    Ixvera.Common.GlobalConst.Combat_Element_Sword_Level_MAX = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Combat_Special_Element_Level_Max(IntPtr L)
        {
			try {
                
			    // Same int path; any integer is accepted.
			    Ixvera.Common.GlobalConst.Combat_Special_Element_Level_Max = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Combat_Create_Default_Element_Amount(IntPtr L)
        {
			try {
                
			    // Accepts any int, including 0 and negative amounts.
			    Ixvera.Common.GlobalConst.Combat_Create_Default_Element_Amount = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ReplaceCD(IntPtr L)
        {
			try {
                
			    // ReplaceCD is taken as an int from argument 1.
			    Ixvera.Common.GlobalConst.ReplaceCD = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_LeftRoundWarning(IntPtr L)
        {
			try {
                
			    // Stored as given; no comparison with any round count happens here.
			    Ixvera.Common.GlobalConst.LeftRoundWarning = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_NeedResendFinishCombat(IntPtr L)
        {
			try {
                
			    // Lua truthiness applies, so passing 0 enables NeedResendFinishCombat; only nil or
			    // false disables it.
			    Ixvera.Common.GlobalConst.NeedResendFinishCombat = LuaDLL.Lua.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PvpWinCup(IntPtr L)
        {
			try {
                
			    // PvpWinCup and PvpLostCup are independent members, so the setters do not keep any
			    // relation between them.
			    Ixvera.Common.GlobalConst.PvpWinCup = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PvpLostCup(IntPtr L)
        {
			try {
                
			    // Stored without a sign check, so the Lua caller decides whether a loss value is
			    // positive or negative.
			    Ixvera.Common.GlobalConst.PvpLostCup = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PvpRewardCup(IntPtr L)
        {
			try {
                
			    // Plain int assignment from argument 1.
			    Ixvera.Common.GlobalConst.PvpRewardCup = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PvpMaxRewardTimes(IntPtr L)
        {
			try {
                
			    // Any int is accepted, including 0.
			    Ixvera.Common.GlobalConst.PvpMaxRewardTimes = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PvpOperateWaitTimeAmp(IntPtr L)
        {
			try {
                
			    // Stored as an int, so the Lua caller supplies whatever integer scale the readers
			    // expect.
			    Ixvera.Common.GlobalConst.PvpOperateWaitTimeAmp = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PvpOperateMinWaitTime(IntPtr L)
        {
			try {
                
			    // PvpOperateMinWaitTime and PvpOperateMaxWaitTime are set independently, and
			    // neither setter compares them. A minimum larger than the maximum can therefore be
			    // stored, so code reading both cannot assume min <= max.
			    Ixvera.Common.GlobalConst.PvpOperateMinWaitTime = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PvpOperateMaxWaitTime(IntPtr L)
        {
			try {
                
			    // Written on its own; see the note on the minimum above.
			    Ixvera.Common.GlobalConst.PvpOperateMaxWaitTime = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PvpStageRefreshCost(IntPtr L)
        {
			try {
                
			    // Integer argument stored as given.
			    Ixvera.Common.GlobalConst.PvpStageRefreshCost = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PvpMatchingRobotCup(IntPtr L)
        {
			try {
                
			    // Plain int assignment with no bounds.
			    Ixvera.Common.GlobalConst.PvpMatchingRobotCup = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_SelectCardCommonLevel(IntPtr L)
        {
			try {
                
			    // The four card level setters that follow each store one int. Nothing enforces an
			    // order among the common, rare, epic and legend levels.
			    Ixvera.Common.GlobalConst.SelectCardCommonLevel = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_SelectCardRareLevel(IntPtr L)
        {
			try {
                
			    // Stored independently of SelectCardCommonLevel.
			    Ixvera.Common.GlobalConst.SelectCardRareLevel = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_SelectCardEpicLevel(IntPtr L)
        {
			try {
                
			    // Stored independently of the other card levels.
			    Ixvera.Common.GlobalConst.SelectCardEpicLevel = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_SelectCardLegendLevel(IntPtr L)
        {
			try {
                
			    // Last of the four card level setters; no ordering check here either.
			    Ixvera.Common.GlobalConst.SelectCardLegendLevel = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_SelectCardCostGem(IntPtr L)
        {
			try {
                
			    // Stored as an int without a sign check.
			    Ixvera.Common.GlobalConst.SelectCardCostGem = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_BasicAttack(IntPtr L)
        {
			try {
                
			    // Integer argument at index 1, assigned with no range check.
			    Ixvera.Common.GlobalConst.BasicAttack = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_BasicCriticalRate(IntPtr L)
        {
			try {
                
			    // BasicCriticalRate is an int member, so the value assigned is whatever
			    // xlua_tointeger yields for argument 1.
			    Ixvera.Common.GlobalConst.BasicCriticalRate = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_BasicCriticalAmp(IntPtr L)
        {
			try {
                
			    // Same int path as BasicCriticalRate, with no bounds applied.
			    Ixvera.Common.GlobalConst.BasicCriticalAmp = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_DamageFloatRange(IntPtr L)
        {
			try {
                
			    // Any int is stored, including 0.
			    Ixvera.Common.GlobalConst.DamageFloatRange = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_IceStormAttackCount(IntPtr L)
        {
			try {
                
			    // Plain int assignment from argument 1.
			    Ixvera.Common.GlobalConst.IceStormAttackCount = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_FirePillarAttackCount(IntPtr L)
        {
			try {
                
			    // Stored as given; 0 reaches the member unchanged.
			    Ixvera.Common.GlobalConst.FirePillarAttackCount = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_FireSeaAttackCount(IntPtr L)
        {
			try {
                
			    // Integer argument, assigned without bounds.
			    Ixvera.Common.GlobalConst.FireSeaAttackCount = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CrazyAttackCount(IntPtr L)
        {
			try {
                
			    // Same int path as the other attack count setters.
			    Ixvera.Common.GlobalConst.CrazyAttackCount = LuaDLL.Lua.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returns 0 because, like every setter here, it leaves no results on the Lua stack.
            return 0;
        }
        
		
		
	}
}
