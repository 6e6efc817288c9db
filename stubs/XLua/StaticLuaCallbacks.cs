// Stand-in for xLua's runtime (XLua.StaticLuaCallbacks): the C# functions the runtime itself gives Lua (object __gc/__tostring, type import, base-type lookup, xlua.access, the custom loaders' searcher).
using System;
using System.Reflection;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua {
    internal static class StaticLuaCallbacks {
        public static int GcMeta(IntPtr L) {
            int udata = LuaAPI.xlua_tocsobj_safe(L, 1);
            if (udata != -1) {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (translator != null) {
                    translator.collectObject(udata);
                }
            }
            return 0;
        }

        public static int ToStringMeta(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            object obj = translator.FastGetCSObj(L, 1);
            LuaAPI.lua_pushstring(L, obj != null ? (obj.ToString() + ": " + obj.GetHashCode()) : "<invalid c# object>");
            return 1;
        }

        // import_type(fullName): true once the type's class table is in CS, nil if no such type.
        public static int ImportType(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            string className = LuaAPI.lua_tostring(L, 1);
            Type type = className == null ? null : translator.FindType(className);
            if (type == null) {
                LuaAPI.lua_pushnil(L);
                return 1;
            }
            bool is_first;
            if (translator.getTypeId(L, type, out is_first) < 0) {
                return LuaAPI.luaL_error(L, "can not load type " + type);
            }
            LuaAPI.lua_pushboolean(L, true);
            return 1;
        }

        // loadbase(type, kind): loads the type and gives its object __index (0) / __newindex (1) or class __index (2) / __newindex (3).
        public static int LoadBase(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = translator.FastGetCSObj(L, 1) as Type;
            int kind = LuaAPI.xlua_tointeger(L, 2);
            if (type == null) {
                LuaAPI.lua_pushnil(L);
                return 1;
            }
            bool is_first;
            translator.getTypeId(L, type, out is_first);
            if (kind < 2) {
                LuaAPI.luaL_getmetatable(L, type.FullName);
                LuaAPI.lua_pushstring(L, kind == 0 ? "__index" : "__newindex");
            } else {
                LuaAPI.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, kind == 2 ? "xlua_cls_index" : "xlua_cls_newindex");
                LuaAPI.lua_pushstring(L, type.FullName);
            }
            LuaAPI.lua_rawget(L, -2);
            LuaAPI.lua_remove(L, -2);
            return 1;
        }

        // xlua.access(class, name[, value]): reads (2 arguments) or sets (3) a static field of the class, public
        // or not (the hotfix fields are private). The class is a CS.* class table or a Type.
        public static int XLuaAccess(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = null;
            if (LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
                if (Utils.LoadField(L, 1, "UnderlyingSystemType")) {
                    type = translator.SafeGetCSObj(L, -1) as Type;
                }
                LuaAPI.lua_pop(L, 1);
            } else {
                type = translator.SafeGetCSObj(L, 1) as Type;
            }
            string fieldName = LuaAPI.lua_tostring(L, 2);
            if (type == null || fieldName == null) {
                return LuaAPI.luaL_error(L, "xlua.access, need a class and a field name");
            }
            FieldInfo field = type.GetField(fieldName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (field == null) {
                return LuaAPI.luaL_error(L, "xlua.access, no static field " + fieldName + " in " + type);
            }
            if (LuaAPI.lua_gettop(L) > 2) {
                field.SetValue(null, translator.GetObject(L, 3, field.FieldType));
                return 0;
            }
            translator.PushAny(L, field.GetValue(null));
            return 1;
        }

        // The package.searchers entry for LuaEnv.AddLoader: the first loader that gives bytes for the module
        // name gives the chunk (loaded, not run); else the message require adds to its "not found" error.
        public static int LoadFromCustomLoaders(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            string filename = LuaAPI.lua_tostring(L, 1);
            foreach (CustomLoader loader in translator.luaEnv.customLoaders) {
                string real_file_path = filename;
                byte[] bytes = loader(ref real_file_path);
                if (bytes != null) {
                    if (LuaAPI.xluaL_loadbuffer(L, bytes, bytes.Length, "@" + real_file_path) != 0) {
                        return LuaAPI.luaL_error(L, "error loading module " + filename + " from CustomLoader, " + LuaAPI.lua_tostring(L, -1));
                    }
                    LuaAPI.lua_pushstring(L, real_file_path);
                    return 2;
                }
            }
            LuaAPI.lua_pushstring(L, "\n\tno such file '" + filename + "' in CustomLoaders!");
            return 1;
        }
    }
}
