/*
 * Registers the OnTwistAction type with xLua so Lua can build instances of it. No methods, getters
 * or setters are exposed on the object, so from Lua an instance can only be created and passed on,
 * for example assigned to a QuickTwist's onTwistAction field.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class HedgehogTeamEasyTouchQuickTwistOnTwistActionWrap 
    {
		public HedgehogTeamEasyTouchQuickTwistOnTwistActionWrap()
		{
		}

        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(HedgehogTeam.EasyTouch.QuickTwist.OnTwistAction);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a stack holding exactly one value builds an instance with the parameterless
                // constructor. Any other count ends in the invalid-arguments error below.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    HedgehogTeam.EasyTouch.QuickTwist.OnTwistAction _OnTwistAction = new HedgehogTeam.EasyTouch.QuickTwist.OnTwistAction();
                    translator.Push(L, _OnTwistAction);
                    
                    return 1;
                }
                
            }
            catch(Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return LuaDLL.Lua.luaL_error(L, "invalid arguments to HedgehogTeam.EasyTouch.QuickTwist.OnTwistAction constructor!");
            
        }
	}
}
