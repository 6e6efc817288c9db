#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;
using System;


namespace XLua.CSObjectWrap
{
    public class MileTroBeachCloudGeneratorWrap
    {
		
		static LuaCSFunction cachedFunction0 = null;
		static LuaCSFunction cachedFunction1 = null;
		static LuaCSFunction cachedFunction2 = null;
		static LuaCSFunction cachedFunction3 = null;
		static LuaCSFunction cachedFunction4 = null;
		static LuaCSFunction cachedFunction5 = null;
		static LuaCSFunction cachedFunction6 = null;
		static LuaCSFunction cachedFunction7 = null;
		static LuaCSFunction cachedFunction8 = null;
		static LuaCSFunction cachedFunction9 = null;
		static LuaCSFunction cachedFunction10 = null;
		static LuaCSFunction cachedFunction11 = null;
		static LuaCSFunction cachedFunction12 = null;
		static LuaCSFunction cachedFunction13 = null;
		static LuaCSFunction cachedFunction14 = null;
		static LuaCSFunction cachedFunction15 = null;
		static LuaCSFunction cachedFunction16 = null;
		static LuaCSFunction cachedFunction17 = null;
		static LuaCSFunction cachedFunction18 = null;
		static LuaCSFunction cachedFunction19 = null;
		static LuaCSFunction cachedFunction20 = null;
		static LuaCSFunction cachedFunction21 = null;
		static LuaCSFunction cachedFunction22 = null;
		static LuaCSFunction cachedFunction23 = null;
		static LuaCSFunction cachedFunction24 = null;
		static LuaCSFunction cachedFunction25 = null;
		static LuaCSFunction cachedFunction26 = null;
		
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.BeachCloudGenerator);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 13, 13, -1);
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "cloud_inSky_templates", _g_get_cloud_inSky_templates);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "cloud_onSea_templates", _g_get_cloud_onSea_templates);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "cloud_onSea_shadow_templates", _g_get_cloud_onSea_shadow_templates);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "interval_sky", _g_get_interval_sky);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "interval_sky_min", _g_get_interval_sky_min);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "interval_sky_max", _g_get_interval_sky_max);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "y_min_forSky", _g_get_y_min_forSky);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "y_max_forSky", _g_get_y_max_forSky);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "allInitialX_forSky", _g_get_allInitialX_forSky);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "interval_sea", _g_get_interval_sea);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "interval_sea_min", _g_get_interval_sea_min);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "interval_sea_max", _g_get_interval_sea_max);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "allInitialX_forSea", _g_get_allInitialX_forSea);
			
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "cloud_inSky_templates", _s_set_cloud_inSky_templates);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "cloud_onSea_templates", _s_set_cloud_onSea_templates);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "cloud_onSea_shadow_templates", _s_set_cloud_onSea_shadow_templates);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "interval_sky", _s_set_interval_sky);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "interval_sky_min", _s_set_interval_sky_min);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "interval_sky_max", _s_set_interval_sky_max);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "y_min_forSky", _s_set_y_min_forSky);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "y_max_forSky", _s_set_y_max_forSky);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "allInitialX_forSky", _s_set_allInitialX_forSky);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "interval_sea", _s_set_interval_sea);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "interval_sea_min", _s_set_interval_sea_min);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "interval_sea_max", _s_set_interval_sea_max);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "allInitialX_forSea", _s_set_allInitialX_forSea);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {           
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    MileTro.BeachCloudGenerator gen_ret = new MileTro.BeachCloudGenerator();
					translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.BeachCloudGenerator constructor!");
            
        }
        
		
        
		
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_cloud_inSky_templates(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.cloud_inSky_templates);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_cloud_onSea_templates(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.cloud_onSea_templates);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_cloud_onSea_shadow_templates(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.cloud_onSea_shadow_templates);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_interval_sky(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.interval_sky);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_interval_sky_min(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.interval_sky_min);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_interval_sky_max(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.interval_sky_max);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_y_min_forSky(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.y_min_forSky);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_y_max_forSky(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.y_max_forSky);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_allInitialX_forSky(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.allInitialX_forSky);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_interval_sea(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.interval_sea);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_interval_sea_min(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.interval_sea_min);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_interval_sea_max(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.interval_sea_max);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_allInitialX_forSea(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.allInitialX_forSea);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
		
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_cloud_inSky_templates(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.cloud_inSky_templates = (UnityEngine.GameObject[])translator.GetObject(L, 2, typeof(UnityEngine.GameObject[]));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_cloud_onSea_templates(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.cloud_onSea_templates = (UnityEngine.GameObject[])translator.GetObject(L, 2, typeof(UnityEngine.GameObject[]));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_cloud_onSea_shadow_templates(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.cloud_onSea_shadow_templates = (UnityEngine.GameObject[])translator.GetObject(L, 2, typeof(UnityEngine.GameObject[]));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_interval_sky(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.interval_sky = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_interval_sky_min(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.interval_sky_min = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_interval_sky_max(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.interval_sky_max = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_y_min_forSky(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.y_min_forSky = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_y_max_forSky(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.y_max_forSky = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_allInitialX_forSky(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.allInitialX_forSky = (float[])translator.GetObject(L, 2, typeof(float[]));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_interval_sea(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.interval_sea = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_interval_sea_min(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.interval_sea_min = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_interval_sea_max(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.interval_sea_max = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_allInitialX_forSea(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.BeachCloudGenerator gen_to_be_invoked = (MileTro.BeachCloudGenerator)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.allInitialX_forSea = (float[])translator.GetObject(L, 2, typeof(float[]));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
