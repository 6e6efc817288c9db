/*
 * Exposes the EasyTouchTrigger.ETTParameter enum to Lua scripts through xLua. __Register gives the
 * type no instance members. It places each of the sixteen named values on the type's class table
 * under the member's own name, and adds __CastFrom there. From Lua, __CastFrom turns a number or
 * one of those sixteen names into a pushed ETTParameter, and reports a Lua error for any other
 * argument. Neither method keeps a translator of its own; each looks one up from the state pointer
 * L through ObjectTranslatorPool.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class HedgehogTeamEasyTouchEasyTouchTriggerETTParameterWrap 
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The four zero counts here and the null tables in EndObjectRegister leave an
            // ETTParameter value with no instance methods, getters or setters on the Lua side.
            Utils.BeginObjectRegister(typeof(HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter), L, translator, null, null, null, null, null);
            
            // The 17 equals the sixteen RegisterObject calls plus the one RegisterFunc below, so a
            // member added to or removed from this list needs the count changed with it.
            Utils.BeginClassRegister(typeof(HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter), L, null, 17, 0, 0);
            
            // Index -4 is the class table that BeginClassRegister left on the Lua stack. Every
            // registration up to EndClassRegister writes into it, so these calls must stay between
            // the two.
            Utils.RegisterObject(L, translator, -4, "None", HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.None);
            Utils.RegisterObject(L, translator, -4, "Gesture", HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Gesture);
            Utils.RegisterObject(L, translator, -4, "Finger_Id", HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Finger_Id);
            Utils.RegisterObject(L, translator, -4, "Touch_Count", HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Touch_Count);
            Utils.RegisterObject(L, translator, -4, "Start_Position", HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Start_Position);
            Utils.RegisterObject(L, translator, -4, "Position", HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Position);
            Utils.RegisterObject(L, translator, -4, "Delta_Position", HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Delta_Position);
            Utils.RegisterObject(L, translator, -4, "Swipe_Type", HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Swipe_Type);
            Utils.RegisterObject(L, translator, -4, "Swipe_Length", HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Swipe_Length);
            Utils.RegisterObject(L, translator, -4, "Swipe_Vector", HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Swipe_Vector);
            Utils.RegisterObject(L, translator, -4, "Delta_Pinch", HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Delta_Pinch);
            Utils.RegisterObject(L, translator, -4, "Twist_Anlge", HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Twist_Anlge);
            Utils.RegisterObject(L, translator, -4, "ActionTime", HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.ActionTime);
            Utils.RegisterObject(L, translator, -4, "DeltaTime", HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.DeltaTime);
            Utils.RegisterObject(L, translator, -4, "PickedObject", HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.PickedObject);
            Utils.RegisterObject(L, translator, -4, "PickedUIElement", HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.PickedUIElement);
            
            // __CastFrom goes on the same class table, so Lua reaches it as a field of the type
            // beside the named values.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
            Utils.EndClassRegister(typeof(HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter), L, translator);
        }
		
		/// <summary>
		/// Converts the first Lua argument to an ETTParameter, pushes it and returns how many
		/// values were pushed. The attribute marks the method as a native callback of the
		/// lua_CSFunction shape, so it can be handed to Lua in ahead-of-time builds.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Only the Lua type of argument 1 picks the branch; any further arguments are ignored.
			LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number is cast with no range check, so an integer matching none of the named
                // members still yields an ETTParameter carrying that value.
                translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(L, (HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are tested one by one in declaration order and the first match is pushed;
                // "Swipe_Type", for example, fails the first seven tests and matches the eighth.
                // Since all names are distinct, the order changes only how many comparisons run.
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
				    translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.None);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Gesture"))
                {
				    translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Gesture);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Finger_Id"))
                {
				    translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Finger_Id);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Touch_Count"))
                {
				    translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Touch_Count);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Start_Position"))
                {
				    translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Start_Position);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Position"))
                {
				    translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Position);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Delta_Position"))
                {
				    translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Delta_Position);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Swipe_Type"))
                {
				    translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Swipe_Type);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Swipe_Length"))
                {
				    translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Swipe_Length);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Swipe_Vector"))
                {
				    translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Swipe_Vector);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Delta_Pinch"))
                {
				    translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Delta_Pinch);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Twist_Anlge"))
                {
				    translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.Twist_Anlge);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ActionTime"))
                {
				    translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.ActionTime);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "DeltaTime"))
                {
				    translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.DeltaTime);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PickedObject"))
                {
				    translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.PickedObject);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PickedUIElement"))
                {
				    translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter.PickedUIElement);
                }
                
                else
                {
                    // A string naming no member, such as "Angle", pushes nothing and is reported
                    // as a Lua error.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter!");
                }
            }
            else
            {
                // Nil, booleans, tables and userdata all land here, and the message reports the
                // Lua type that arrived.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter! Expect number or string, got + " + lua_type);
            }
            // Reached only after one of the push calls, so exactly one value goes back to Lua.
            return 1;
        }
	}
}
