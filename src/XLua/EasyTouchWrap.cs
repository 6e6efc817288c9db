/*
 * Exposes three enums nested in HedgehogTeam.EasyTouch.EasyTouch (SwipeDirection,
 * TwoFingerPickMethod and EvtType) to Lua through xLua, with one wrapper class per enum, all built
 * the same way. Each wrapper's __Register first declares an empty instance side for the enum, then
 * fills a class table with one entry per named member plus a __CastFrom function, so Lua code can
 * read members by name or convert raw values. __CastFrom reads its argument from stack slot 1,
 * accepts either an integer or a member name, and pushes the matching enum value through the
 * translator's push method for that enum. Both methods look up the ObjectTranslator for the
 * calling Lua state on each call instead of keeping it in a field, so the wrappers hold no state
 * of their own.
 */
using System;


namespace XLua
{
	namespace CSObjectWrap
	{
    /// <summary>
    /// Lua binding for the SwipeDirection enum; it has no fields, and its two static methods do all
    /// the work, __Register once per Lua state and __CastFrom whenever Lua code converts a value.
    /// </summary>
    public class HedgehogTeamEasyTouchEasyTouchSwipeDirectionWrap 	
		{
        public HedgehogTeamEasyTouchEasyTouchSwipeDirectionWrap()
        {
        }

        
        
		
		
        /// <summary>
        /// Builds the Lua-side tables for SwipeDirection in a fixed order: instance registration is
        /// opened and closed first, then class registration is opened, filled and closed, and the
        /// Begin/End calls of each pair must stay together with nothing else pushed between them.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // Maps the raw Lua state pointer to the translator that owns it, which the
            // registration helpers need in order to store enum values as Lua objects.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // All four member counts are zero because an enum value exposes no methods, getters or
            // setters to Lua on its own instances.
            Utils.BeginObjectRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection), L, translator, 0, 0, 0, 0, -1);

            // The null arguments match the zero counts passed to BeginObjectRegister, leaving the
            // instance metatable with no custom indexers.
            Utils.EndObjectRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection), L, translator, null, null, null, null, null);

            // The 12 equals the eleven named members plus __CastFrom registered below; keep this
            // number in step if members are added or removed here.
            Utils.BeginClassRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection), L, null, 12, 0, 0);

            // Each constant is stored under its exact C# name in the table at stack index -4, so
            // Lua reads it as SwipeDirection.None; the -4 offset assumes nothing extra has been
            // pushed since BeginClassRegister.
            Utils.RegisterObject(L, translator, -4, "None", HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.None);
            Utils.RegisterObject(L, translator, -4, "Left", HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.Left);
            Utils.RegisterObject(L, translator, -4, "Right", HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.Right);
            Utils.RegisterObject(L, translator, -4, "Up", HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.Up);
            Utils.RegisterObject(L, translator, -4, "Down", HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.Down);
            Utils.RegisterObject(L, translator, -4, "UpLeft", HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.UpLeft);
            Utils.RegisterObject(L, translator, -4, "UpRight", HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.UpRight);
            Utils.RegisterObject(L, translator, -4, "DownLeft", HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.DownLeft);
            Utils.RegisterObject(L, translator, -4, "DownRight", HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.DownRight);
            // Other and All are plain entries like the rest; this code gives them no special
            // treatment.
            Utils.RegisterObject(L, translator, -4, "Other", HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.Other);
            Utils.RegisterObject(L, translator, -4, "All", HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.All);
                        
            // Adds the conversion function to the same class table, so Lua can call
            // SwipeDirection.__CastFrom(x) next to the named constants.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            // Closes the class registration opened above; it must run after every RegisterObject
            // and RegisterFunc call or those entries would target the wrong stack slot.
            Utils.EndClassRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection), L, translator);
        }
        
				
        /// <summary>
        /// Marks the method as a native callback of the lua_CSFunction shape, which ahead-of-time
        /// compiled builds need in order to hand a static C# method to the Lua runtime.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 is inspected; any further arguments passed from Lua are ignored.
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {   
                // A number is converted with xlua_tointeger and cast straight to the enum, so 2
                // yields whichever member has the value 2; a C# enum cast accepts any integer, so
                // a number with no named member still produces a value rather than an error.
                translator.PushHedgehogTeamEasyTouchEasyTouchSwipeDirection(L, (HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection)LuaDLL.Lua.xlua_tointeger(L, 1));
            }            
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
				// Names are matched by exact string comparison in the order listed, and the list
				// mirrors the constants registered in __Register, so a name added there also needs
				// a branch here.
				if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchSwipeDirection(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.None);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Left"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchSwipeDirection(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.Left);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Right"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchSwipeDirection(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.Right);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Up"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchSwipeDirection(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.Up);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Down"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchSwipeDirection(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.Down);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "UpLeft"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchSwipeDirection(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.UpLeft);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "UpRight"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchSwipeDirection(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.UpRight);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "DownLeft"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchSwipeDirection(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.DownLeft);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "DownRight"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchSwipeDirection(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.DownRight);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Other"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchSwipeDirection(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.Other);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "All"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchSwipeDirection(L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.All);
                }
				else
                {
                    // Reached when the string matches none of the eleven names, for example "left"
                    // in lower case; luaL_error raises a Lua error and does not return normally,
                    // the return only satisfies the C# signature.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection!");
                }
                
            }
            else
            {
                // Any argument that is neither number nor string, such as nil, a boolean or a
                // table, ends here with an error naming the Lua type received.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection! Expect number or string, got + " + lua_type);
            }
            
            // Reports one result to Lua: the enum value pushed by whichever branch matched.
            return 1;
        }

    }

    /// <summary>
    /// Lua binding for the TwoFingerPickMethod enum, with the same register-then-cast shape as the
    /// SwipeDirection wrapper but only two members.
    /// </summary>
    public class HedgehogTeamEasyTouchEasyTouchTwoFingerPickMethodWrap 	
		{
        public HedgehogTeamEasyTouchEasyTouchTwoFingerPickMethodWrap()
        {
        }

        
        
		
		
        /// <summary>
        /// Registers TwoFingerPickMethod for one Lua state; instance registration must be opened
        /// and closed before class registration begins.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // Fetches the translator tied to this Lua state; RegisterObject uses it to box each
            // enum value into a Lua object.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero counts again, since enum instances carry nothing callable or settable from Lua.
            Utils.BeginObjectRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod), L, translator, 0, 0, 0, 0, -1);

            // Nulls correspond to the zero counts above, so the instance side ends up empty.
            Utils.EndObjectRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod), L, translator, null, null, null, null, null);

            // The 3 is the two members, Finger and Average, plus __CastFrom.
            Utils.BeginClassRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod), L, null, 3, 0, 0);

            // Both constants go into the class table at stack index -4 under their C# names, so
            // Lua sees TwoFingerPickMethod.Finger and TwoFingerPickMethod.Average.
            Utils.RegisterObject(L, translator, -4, "Finger", HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod.Finger);
            Utils.RegisterObject(L, translator, -4, "Average", HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod.Average);
                        
            // Registers the converter in the same class table as the constants.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            // Ends class registration; it pairs with BeginClassRegister above and must follow
            // every entry added to the table.
            Utils.EndClassRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod), L, translator);
        }
        
				
        /// <summary>
        /// Native callback marker required for a static method that the Lua runtime calls directly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            // The translator is looked up per call, so this function works for any Lua state where
            // __Register has run.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Reads the Lua type of the first argument to choose between numeric and named
            // conversion.
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {   
                // Numeric input is cast without a range check, so an integer matching neither
                // member still becomes a TwoFingerPickMethod value.
                translator.PushHedgehogTeamEasyTouchEasyTouchTwoFingerPickMethod(L, (HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod)LuaDLL.Lua.xlua_tointeger(L, 1));
            }            
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
				// Only the exact strings "Finger" and "Average" are accepted; the comparison is
				// case-sensitive, so "finger" falls through to the error.
				if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Finger"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchTwoFingerPickMethod(L, HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod.Finger);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Average"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchTwoFingerPickMethod(L, HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod.Average);
                }
				else
                {
                    // Raises a Lua error for an unrecognised name; control does not come back here
                    // from luaL_error.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod!");
                }
                
            }
            else
            {
                // Rejects every other Lua type, with the actual type appended to the message.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod! Expect number or string, got + " + lua_type);
            }
            
            // One value, the pushed enum, is returned to the Lua caller.
            return 1;
        }

    }

    /// <summary>
    /// Lua binding for the EvtType enum, the largest of the three, covering the forty event kinds
    /// listed below.
    /// </summary>
    public class HedgehogTeamEasyTouchEasyTouchEvtTypeWrap 	
		{
        public HedgehogTeamEasyTouchEasyTouchEvtTypeWrap()
        {
        }

        
        
		
		
        /// <summary>
        /// Registers EvtType for one Lua state in the same order as the other wrappers: empty
        /// instance side first, then a class table holding every member and __CastFrom.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // Gets the translator for this state; every RegisterObject call below relies on it.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // EvtType instances expose no members to Lua, hence the zero counts.
            Utils.BeginObjectRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.EvtType), L, translator, 0, 0, 0, 0, -1);

            // Null arguments match the zero counts, closing an empty instance registration.
            Utils.EndObjectRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.EvtType), L, translator, null, null, null, null, null);

            // The 41 is the forty named members registered below plus __CastFrom; change it
            // together with the list.
            Utils.BeginClassRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.EvtType), L, null, 41, 0, 0);

            // Each member is stored under its C# name, so Lua code reads EvtType.On_TouchStart and
            // so on; all forty entries use the same -4 slot set up by BeginClassRegister.
            Utils.RegisterObject(L, translator, -4, "None", HedgehogTeam.EasyTouch.EasyTouch.EvtType.None);
            Utils.RegisterObject(L, translator, -4, "On_TouchStart", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchStart);
            Utils.RegisterObject(L, translator, -4, "On_TouchDown", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchDown);
            Utils.RegisterObject(L, translator, -4, "On_TouchUp", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchUp);
            Utils.RegisterObject(L, translator, -4, "On_SimpleTap", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SimpleTap);
            Utils.RegisterObject(L, translator, -4, "On_DoubleTap", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_DoubleTap);
            Utils.RegisterObject(L, translator, -4, "On_LongTapStart", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_LongTapStart);
            Utils.RegisterObject(L, translator, -4, "On_LongTap", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_LongTap);
            Utils.RegisterObject(L, translator, -4, "On_LongTapEnd", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_LongTapEnd);
            Utils.RegisterObject(L, translator, -4, "On_DragStart", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_DragStart);
            Utils.RegisterObject(L, translator, -4, "On_Drag", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Drag);
            Utils.RegisterObject(L, translator, -4, "On_DragEnd", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_DragEnd);
            Utils.RegisterObject(L, translator, -4, "On_SwipeStart", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SwipeStart);
            Utils.RegisterObject(L, translator, -4, "On_Swipe", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Swipe);
            Utils.RegisterObject(L, translator, -4, "On_SwipeEnd", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SwipeEnd);
            // The 2Fingers entries are separate members with their own values, not variants of the
            // one-finger names, and each gets its own key.
            Utils.RegisterObject(L, translator, -4, "On_TouchStart2Fingers", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchStart2Fingers);
            Utils.RegisterObject(L, translator, -4, "On_TouchDown2Fingers", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchDown2Fingers);
            Utils.RegisterObject(L, translator, -4, "On_TouchUp2Fingers", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchUp2Fingers);
            Utils.RegisterObject(L, translator, -4, "On_SimpleTap2Fingers", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SimpleTap2Fingers);
            Utils.RegisterObject(L, translator, -4, "On_DoubleTap2Fingers", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_DoubleTap2Fingers);
            Utils.RegisterObject(L, translator, -4, "On_LongTapStart2Fingers", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_LongTapStart2Fingers);
            Utils.RegisterObject(L, translator, -4, "On_LongTap2Fingers", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_LongTap2Fingers);
            Utils.RegisterObject(L, translator, -4, "On_LongTapEnd2Fingers", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_LongTapEnd2Fingers);
            Utils.RegisterObject(L, translator, -4, "On_Twist", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Twist);
            Utils.RegisterObject(L, translator, -4, "On_TwistEnd", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TwistEnd);
            Utils.RegisterObject(L, translator, -4, "On_Pinch", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Pinch);
            Utils.RegisterObject(L, translator, -4, "On_PinchIn", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_PinchIn);
            Utils.RegisterObject(L, translator, -4, "On_PinchOut", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_PinchOut);
            Utils.RegisterObject(L, translator, -4, "On_PinchEnd", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_PinchEnd);
            Utils.RegisterObject(L, translator, -4, "On_DragStart2Fingers", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_DragStart2Fingers);
            Utils.RegisterObject(L, translator, -4, "On_Drag2Fingers", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Drag2Fingers);
            Utils.RegisterObject(L, translator, -4, "On_DragEnd2Fingers", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_DragEnd2Fingers);
            Utils.RegisterObject(L, translator, -4, "On_SwipeStart2Fingers", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SwipeStart2Fingers);
            Utils.RegisterObject(L, translator, -4, "On_Swipe2Fingers", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Swipe2Fingers);
            Utils.RegisterObject(L, translator, -4, "On_SwipeEnd2Fingers", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SwipeEnd2Fingers);
            // These later entries follow the same pattern; nothing in the registration depends on
            // their position in the list.
            Utils.RegisterObject(L, translator, -4, "On_EasyTouchIsReady", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_EasyTouchIsReady);
            Utils.RegisterObject(L, translator, -4, "On_Cancel", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Cancel);
            Utils.RegisterObject(L, translator, -4, "On_Cancel2Fingers", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Cancel2Fingers);
            Utils.RegisterObject(L, translator, -4, "On_OverUIElement", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_OverUIElement);
            Utils.RegisterObject(L, translator, -4, "On_UIElementTouchUp", HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_UIElementTouchUp);
                        
            // Adds the converter alongside the forty constants in the same class table.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            // Closes class registration for EvtType; it must be the last call so every entry above
            // lands in the finished table.
            Utils.EndClassRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.EvtType), L, translator);
        }
        
				
        /// <summary>
        /// Native callback marker so the Lua runtime can invoke this static method in ahead-of-time
        /// compiled builds.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            // Looks up the translator for the calling state on each call, as the other converters
            // do.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 decides the conversion; extra arguments are ignored.
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {   
                // Any integer is cast directly to EvtType, so 0 gives whichever member has the
                // value 0 and an unused number gives an unnamed value rather than an error.
                translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, (HedgehogTeam.EasyTouch.EasyTouch.EvtType)LuaDLL.Lua.xlua_tointeger(L, 1));
            }            
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
				// Strings are compared whole and in order through up to forty checks, so a late
				// name such as "On_UIElementTouchUp" is found only after all the earlier
				// comparisons fail.
				if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.None);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_TouchStart"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchStart);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_TouchDown"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchDown);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_TouchUp"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchUp);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_SimpleTap"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SimpleTap);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_DoubleTap"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_DoubleTap);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_LongTapStart"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_LongTapStart);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_LongTap"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_LongTap);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_LongTapEnd"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_LongTapEnd);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_DragStart"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_DragStart);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_Drag"))
                {
                    // Because the comparison is exact rather than a prefix test, "On_Drag" matches
                    // only this branch and never "On_DragStart" or "On_DragEnd", so branch order
                    // does not change the result.
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Drag);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_DragEnd"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_DragEnd);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_SwipeStart"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SwipeStart);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_Swipe"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Swipe);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_SwipeEnd"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SwipeEnd);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_TouchStart2Fingers"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchStart2Fingers);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_TouchDown2Fingers"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchDown2Fingers);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_TouchUp2Fingers"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchUp2Fingers);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_SimpleTap2Fingers"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SimpleTap2Fingers);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_DoubleTap2Fingers"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_DoubleTap2Fingers);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_LongTapStart2Fingers"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_LongTapStart2Fingers);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_LongTap2Fingers"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_LongTap2Fingers);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_LongTapEnd2Fingers"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_LongTapEnd2Fingers);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_Twist"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Twist);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_TwistEnd"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TwistEnd);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_Pinch"))
                {
                    // Likewise "On_Pinch" is distinct from "On_PinchIn", "On_PinchOut" and
                    // "On_PinchEnd", each with its own branch.
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Pinch);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_PinchIn"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_PinchIn);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_PinchOut"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_PinchOut);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_PinchEnd"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_PinchEnd);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_DragStart2Fingers"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_DragStart2Fingers);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_Drag2Fingers"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Drag2Fingers);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_DragEnd2Fingers"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_DragEnd2Fingers);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_SwipeStart2Fingers"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SwipeStart2Fingers);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_Swipe2Fingers"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Swipe2Fingers);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_SwipeEnd2Fingers"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SwipeEnd2Fingers);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_EasyTouchIsReady"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_EasyTouchIsReady);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_Cancel"))
                {
                    // "On_Cancel" and "On_Cancel2Fingers" are separate members; the exact
                    // comparison keeps them apart.
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Cancel);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_Cancel2Fingers"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Cancel2Fingers);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_OverUIElement"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_OverUIElement);
                }
						
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "On_UIElementTouchUp"))
                {
                    translator.PushHedgehogTeamEasyTouchEasyTouchEvtType(L, HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_UIElementTouchUp);
                }
				else
                {
                    // Any string outside the forty names, including a different letter case,
                    // raises a Lua error here.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.EasyTouch.EvtType!");
                }
                
            }
            else
            {
                // Non-number, non-string arguments raise a Lua error naming the type received.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for HedgehogTeam.EasyTouch.EasyTouch.EvtType! Expect number or string, got + " + lua_type);
            }
            
            // Returns the count of results pushed, which is one enum value.
            return 1;
        }

    }

    
}
}
