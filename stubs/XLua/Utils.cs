// Stand-in for xLua's runtime (XLua.Utils): the registration calls of generated wrappers (object metatable, class table) and the `CS.<namespace>.<Type>` tables.
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua {
    public static partial class Utils {
        // Between BeginObjectRegister and EndObjectRegister: metatable, methods, getters, setters.
        public const int OBJ_META_IDX = -4;
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;

        // Between BeginClassRegister and EndClassRegister: class table, its metatable, static getters, static setters.
        public const int CLS_IDX = -4;
        public const int CLS_META_IDX = -3;
        public const int CLS_GETTER_IDX = -2;
        public const int CLS_SETTER_IDX = -1;

        // Not an xLua constant; src registers class-level values with it, i.e. into the class table.
        public const int CLS_GLOBAL_IDX = CLS_IDX;

        static int abs_idx(int top, int idx) {
            return idx > 0 ? idx : top + idx + 1;
        }

        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count, int getter_count,
            int setter_count, int type_id = -1) {
            if (type == null) {
                if (type_id == -1) {
                    throw new Exception("Fatal: must provide a type of type_id");
                }
                LuaAPI.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, type_id);
            } else {
                LuaAPI.luaL_getmetatable(L, type.FullName);
                if (LuaAPI.lua_isnil(L, -1)) {
                    LuaAPI.lua_pop(L, 1);
                    LuaAPI.luaL_newmetatable(L, type.FullName);
                }
            }
            LuaAPI.lua_pushlightuserdata(L, LuaAPI.xlua_tag());
            LuaAPI.lua_pushnumber(L, 1);
            LuaAPI.lua_rawset(L, -3);

            // This stub sets __gc on every metatable, unlike xLua, which leaves it off for decimal
            // and for types that have custom operators.
            LuaAPI.lua_pushstring(L, "__gc");
            LuaAPI.lua_pushstdcallcfunction(L, StaticLuaCallbacks.GcMeta);
            LuaAPI.lua_rawset(L, -3);

            LuaAPI.lua_pushstring(L, "__tostring");
            LuaAPI.lua_pushstdcallcfunction(L, StaticLuaCallbacks.ToStringMeta);
            LuaAPI.lua_rawset(L, -3);

            // This stub always creates the three tables, even when a count is zero, unlike xLua,
            // which pushes nil in place of a table whose count is zero.
            LuaAPI.lua_createtable(L, 0, method_count);
            LuaAPI.lua_createtable(L, 0, getter_count);
            LuaAPI.lua_createtable(L, 0, setter_count);
        }

        // Sets the metatable's __index (methods, then getters, then the base type's) and __newindex (setters,
        // then the base type's), and pops the four tables. The indexer arguments are never given by src.
        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, LuaCSFunction csIndexer,
            LuaCSFunction csNewIndexer, Type base_type, LuaCSFunction arrayIndexer, LuaCSFunction arrayNewIndexer) {
            int top = LuaAPI.lua_gettop(L);
            int meta_idx = abs_idx(top, OBJ_META_IDX);
            int method_idx = abs_idx(top, METHOD_IDX);
            int getter_idx = abs_idx(top, GETTER_IDX);
            int setter_idx = abs_idx(top, SETTER_IDX);
            Type baseType = type == null ? base_type : type.BaseType;

            LuaAPI.lua_pushstring(L, "__index");
            LuaAPI.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, "xlua_obj_indexer");
            LuaAPI.lua_pushvalue(L, method_idx);
            LuaAPI.lua_pushvalue(L, getter_idx);
            translator.Push(L, baseType);
            callFactory(L, 3);
            LuaAPI.lua_rawset(L, meta_idx);

            LuaAPI.lua_pushstring(L, "__newindex");
            LuaAPI.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, "xlua_obj_newindexer");
            LuaAPI.lua_pushvalue(L, setter_idx);
            translator.Push(L, baseType);
            callFactory(L, 2);
            LuaAPI.lua_rawset(L, meta_idx);

            LuaAPI.lua_pop(L, 4);
        }

        static void callFactory(IntPtr L, int nargs) {
            if (LuaAPI.lua_pcall(L, nargs, 1, 0) != 0) {
                string msg = LuaAPI.lua_tostring(L, -1);
                LuaAPI.lua_pop(L, 1);
                throw new Exception(msg);
            }
        }

        public static void BeginClassRegister(Type type, IntPtr L, LuaCSFunction creator, int class_field_count,
            int static_getter_count, int static_setter_count) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaAPI.lua_createtable(L, 0, class_field_count);

            LuaAPI.lua_pushstring(L, "UnderlyingSystemType");
            translator.PushAny(L, type);
            LuaAPI.lua_rawset(L, -3);

            int cls_table = LuaAPI.lua_gettop(L);
            SetCSTable(L, type, cls_table);

            LuaAPI.lua_createtable(L, 0, 3);
            if (creator != null) {
                LuaAPI.lua_pushstring(L, "__call");
                LuaAPI.lua_pushstdcallcfunction(L, creator);
                LuaAPI.lua_rawset(L, -3);
            }
            LuaAPI.lua_createtable(L, 0, static_getter_count);
            LuaAPI.lua_createtable(L, 0, static_setter_count);
        }

        // Class table lookups: its own fields, then static getters, then the base class; assignments go to
        // static setters, then the base class. Pops the four tables.
        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator) {
            int top = LuaAPI.lua_gettop(L);
            int cls_idx = abs_idx(top, CLS_IDX);
            int cls_meta_idx = abs_idx(top, CLS_META_IDX);
            int cls_getter_idx = abs_idx(top, CLS_GETTER_IDX);
            int cls_setter_idx = abs_idx(top, CLS_SETTER_IDX);

            LuaAPI.lua_pushstring(L, "__index");
            LuaAPI.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, "xlua_cls_indexer");
            LuaAPI.lua_pushvalue(L, cls_idx);
            LuaAPI.lua_pushvalue(L, cls_getter_idx);
            translator.Push(L, type.BaseType);
            callFactory(L, 3);
            storeClassIndexer(L, "xlua_cls_index", type);
            LuaAPI.lua_rawset(L, cls_meta_idx);

            LuaAPI.lua_pushstring(L, "__newindex");
            LuaAPI.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, "xlua_cls_newindexer");
            LuaAPI.lua_pushvalue(L, cls_setter_idx);
            translator.Push(L, type.BaseType);
            callFactory(L, 2);
            storeClassIndexer(L, "xlua_cls_newindex", type);
            LuaAPI.lua_rawset(L, cls_meta_idx);

            LuaAPI.lua_pushvalue(L, cls_meta_idx);
            LuaAPI.lua_setmetatable(L, cls_idx);

            LuaAPI.lua_pop(L, 4);
        }

        // registry[registryKey][type.FullName] = the function on top (left there), for derived classes to chain to.
        static void storeClassIndexer(IntPtr L, string registryKey, Type type) {
            LuaAPI.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, registryKey);
            LuaAPI.lua_pushstring(L, type.FullName);
            LuaAPI.lua_pushvalue(L, -3);
            LuaAPI.lua_rawset(L, -3);
            LuaAPI.lua_pop(L, 1);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, LuaCSFunction func) {
            idx = abs_idx(LuaAPI.lua_gettop(L), idx);
            LuaAPI.lua_pushstring(L, name);
            LuaAPI.lua_pushstdcallcfunction(L, func);
            LuaAPI.lua_rawset(L, idx);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj) {
            idx = abs_idx(LuaAPI.lua_gettop(L), idx);
            LuaAPI.lua_pushstring(L, name);
            translator.PushAny(L, obj);
            LuaAPI.lua_rawset(L, idx);
        }

        // CS.<namespace>.<Outer>.<Type> as path elements.
        static List<string> getPathOfType(Type type) {
            List<string> path = new List<string>();
            if (type.Namespace != null) {
                path.AddRange(type.Namespace.Split('.'));
            }
            string class_name = type.ToString().Substring(type.Namespace == null ? 0 : type.Namespace.Length + 1);
            if (type.IsNested) {
                path.AddRange(class_name.Split('+'));
            } else {
                path.Add(class_name);
            }
            return path;
        }

        // t[k] with the table at idx and the key on top, replaced by the value; metamethods run inside pcall.
        static int pgettable(IntPtr L, int idx) {
            idx = abs_idx(LuaAPI.lua_gettop(L), idx);
            LuaAPI.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, "xlua_pgettable");
            LuaAPI.lua_pushvalue(L, idx);
            LuaAPI.lua_rotate(L, -3, -1);
            return LuaAPI.lua_pcall(L, 2, 1, 0);
        }

        // t[k] = v with the table at idx and key, value on top (both popped); metamethods run inside pcall.
        static int psettable(IntPtr L, int idx) {
            idx = abs_idx(LuaAPI.lua_gettop(L), idx);
            LuaAPI.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, "xlua_psettable");
            LuaAPI.lua_pushvalue(L, idx);
            LuaAPI.lua_rotate(L, -4, 2);
            return LuaAPI.lua_pcall(L, 3, 0, 0);
        }

        // Pushes the class table CS.<path of type> (nil if some part is missing); a missing type on the way is imported.
        public static bool LoadCSTable(IntPtr L, Type type) {
            int oldTop = LuaAPI.lua_gettop(L);
            LuaAPI.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, LuaEnv.CSHARP_NAMESPACE);
            List<string> path = getPathOfType(type);
            for (int i = 0; i < path.Count; ++i) {
                LuaAPI.lua_pushstring(L, path[i]);
                if (pgettable(L, -2) != 0) {
                    LuaAPI.lua_settop(L, oldTop);
                    LuaAPI.lua_pushnil(L);
                    return false;
                }
                if (LuaAPI.lua_type(L, -1) != LuaTypes.LUA_TTABLE && i < path.Count - 1) {
                    LuaAPI.lua_settop(L, oldTop);
                    LuaAPI.lua_pushnil(L);
                    return false;
                }
                LuaAPI.lua_remove(L, -2);
            }
            return true;
        }

        // Stores the class table at cls_table as CS.<path of type>, making the namespace tables on the way.
        static void SetCSTable(IntPtr L, Type type, int cls_table) {
            int oldTop = LuaAPI.lua_gettop(L);
            cls_table = abs_idx(oldTop, cls_table);
            LuaAPI.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, LuaEnv.CSHARP_NAMESPACE);
            List<string> path = getPathOfType(type);
            for (int i = 0; i < path.Count - 1; ++i) {
                LuaAPI.lua_pushstring(L, path[i]);
                if (pgettable(L, -2) != 0) {
                    string err = LuaAPI.lua_tostring(L, -1);
                    LuaAPI.lua_settop(L, oldTop);
                    throw new Exception("SetCSTable for [" + type + "] error: " + err);
                }
                if (LuaAPI.lua_isnil(L, -1)) {
                    LuaAPI.lua_pop(L, 1);
                    LuaAPI.lua_createtable(L, 0, 0);
                    LuaAPI.lua_pushstring(L, path[i]);
                    LuaAPI.lua_pushvalue(L, -2);
                    if (psettable(L, -4) != 0) {
                        string err = LuaAPI.lua_tostring(L, -1);
                        LuaAPI.lua_settop(L, oldTop);
                        throw new Exception("SetCSTable for [" + type + "] error: " + err);
                    }
                } else if (LuaAPI.lua_type(L, -1) != LuaTypes.LUA_TTABLE) {
                    LuaAPI.lua_settop(L, oldTop);
                    throw new Exception("SetCSTable for [" + type + "] error: ancestors is not a table!");
                }
                LuaAPI.lua_remove(L, -2);
            }
            LuaAPI.lua_pushstring(L, path[path.Count - 1]);
            LuaAPI.lua_pushvalue(L, cls_table);
            LuaAPI.lua_rawset(L, -3);
            LuaAPI.lua_pop(L, 1);
        }

        // Pushes t[field_name] (raw) of the table at idx; true if it is not nil.
        public static bool LoadField(IntPtr L, int idx, string field_name) {
            idx = abs_idx(LuaAPI.lua_gettop(L), idx);
            LuaAPI.lua_pushstring(L, field_name);
            LuaAPI.lua_rawget(L, idx);
            return !LuaAPI.lua_isnil(L, -1);
        }
    }
}
