// Stand-in for xLua's runtime (XLua.ObjectCasters, XLua.ObjectCheckers): converting a Lua value to a given C# type, and checking whether it can be.
using System;
using System.Collections;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua {
    public delegate object ObjectCast(IntPtr L, int idx, object target);

    public delegate bool ObjectCheck(IntPtr L, int idx);

    public class ObjectCasters {
        readonly ObjectTranslator translator;
        readonly Dictionary<Type, ObjectCast> castersMap = new Dictionary<Type, ObjectCast>();

        public ObjectCasters(ObjectTranslator translator) {
            this.translator = translator;
        }

        public ObjectCast GetCaster(Type type) {
            if (type.IsByRef) {
                type = type.GetElementType();
            }
            ObjectCast caster;
            lock (castersMap) {
                if (!castersMap.TryGetValue(type, out caster)) {
                    caster = genCaster(type);
                    castersMap.Add(type, caster);
                }
            }
            return caster;
        }

        /// <summary>
        /// This stub has no case for interfaces, for LuaTable or LuaFunction, or for building a
        /// class object (with a parameterless constructor) or a struct from a table's fields, all
        /// of which xLua's caster handles. Here such values reach fromUserData and give null unless
        /// they are already C# objects of the type.
        /// </summary>
        ObjectCast genCaster(Type type) {
            if (type == typeof(object)) {
                return getObject;
            }
            if (type == typeof(int) || type == typeof(short) || type == typeof(ushort) || type == typeof(byte) || type == typeof(sbyte)
                || type == typeof(char) || type == typeof(long) || type == typeof(ulong) || type == typeof(uint)
                || type == typeof(double) || type == typeof(float) || type == typeof(decimal)) {
                return (L, idx, target) => {
                    if (LuaAPI.lua_type(L, idx) != LuaTypes.LUA_TNUMBER) {
                        return fromUserData(L, idx, type);
                    }
                    return toNumber(L, idx, type);
                };
            }
            if (type == typeof(string)) {
                return (L, idx, target) => {
                    LuaTypes t = LuaAPI.lua_type(L, idx);
                    if (t == LuaTypes.LUA_TSTRING || t == LuaTypes.LUA_TNUMBER) {
                        return LuaAPI.lua_tostring(L, idx);
                    }
                    return fromUserData(L, idx, type);
                };
            }
            if (type == typeof(bool)) {
                return (L, idx, target) => {
                    if (LuaAPI.lua_type(L, idx) == LuaTypes.LUA_TBOOLEAN) {
                        return LuaAPI.lua_toboolean(L, idx);
                    }
                    return fromUserData(L, idx, type);
                };
            }
            if (type == typeof(byte[])) {
                return (L, idx, target) => {
                    if (LuaAPI.lua_type(L, idx) == LuaTypes.LUA_TSTRING) {
                        return LuaAPI.lua_tobytes(L, idx);
                    }
                    return fromUserData(L, idx, type);
                };
            }
            if (type == typeof(IntPtr)) {
                return (L, idx, target) => {
                    if (LuaAPI.lua_type(L, idx) == LuaTypes.LUA_TLIGHTUSERDATA) {
                        return LuaAPI.lua_touserdata(L, idx);
                    }
                    return fromUserData(L, idx, type);
                };
            }
            if (type.IsEnum) {
                return (L, idx, target) => {
                    LuaTypes t = LuaAPI.lua_type(L, idx);
                    if (t == LuaTypes.LUA_TNUMBER) {
                        return Enum.ToObject(type, LuaAPI.lua_toint64(L, idx));
                    }
                    if (t == LuaTypes.LUA_TSTRING) {
                        return Enum.Parse(type, LuaAPI.lua_tostring(L, idx));
                    }
                    return fromUserData(L, idx, type);
                };
            }
            if (typeof(Delegate).IsAssignableFrom(type)) {
                return (L, idx, target) => {
                    if (LuaAPI.lua_type(L, idx) == LuaTypes.LUA_TFUNCTION) {
                        return translator.CreateDelegateBridge(L, type, idx);
                    }
                    return fromUserData(L, idx, type);
                };
            }
            // A hotfix field (a DelegateBridge) set from Lua: the bridge of the Lua function itself.
            if (typeof(DelegateBridgeBase).IsAssignableFrom(type)) {
                return (L, idx, target) => {
                    if (LuaAPI.lua_type(L, idx) == LuaTypes.LUA_TFUNCTION) {
                        return translator.CreateDelegateBridge(L, null, idx);
                    }
                    return fromUserData(L, idx, type);
                };
            }
            if (type.IsArray) {
                return genArrayCaster(type);
            }
            if (type.IsGenericType && typeof(IList).IsAssignableFrom(type)) {
                return genListCaster(type);
            }
            if (type.IsGenericType && typeof(IDictionary).IsAssignableFrom(type)) {
                return genDictionaryCaster(type);
            }
            return (L, idx, target) => fromUserData(L, idx, type);
        }

        static object toNumber(IntPtr L, int idx, Type type) {
            if (type == typeof(double)) {
                return LuaAPI.lua_tonumber(L, idx);
            }
            if (type == typeof(float)) {
                return (float)LuaAPI.lua_tonumber(L, idx);
            }
            if (type == typeof(decimal)) {
                return (decimal)LuaAPI.lua_tonumber(L, idx);
            }
            long n = LuaAPI.lua_toint64(L, idx);
            if (type == typeof(int)) {
                return (int)n;
            }
            if (type == typeof(long)) {
                return n;
            }
            if (type == typeof(uint)) {
                return (uint)n;
            }
            if (type == typeof(ulong)) {
                return (ulong)n;
            }
            if (type == typeof(short)) {
                return (short)n;
            }
            if (type == typeof(ushort)) {
                return (ushort)n;
            }
            if (type == typeof(byte)) {
                return (byte)n;
            }
            if (type == typeof(sbyte)) {
                return (sbyte)n;
            }
            return (char)n;
        }

        // A C# object of the type held by a userdata, else null.
        object fromUserData(IntPtr L, int idx, Type type) {
            object obj = translator.SafeGetCSObj(L, idx);
            return (obj != null && type.IsInstanceOfType(obj)) ? obj : null;
        }

        // Numbers (integers as long), strings, booleans, light userdata and C# objects; null for nil, tables and functions.
        object getObject(IntPtr L, int idx, object target) {
            switch (LuaAPI.lua_type(L, idx)) {
                case LuaTypes.LUA_TNUMBER:
                    if (LuaAPI.lua_isinteger(L, idx)) {
                        return LuaAPI.lua_toint64(L, idx);
                    }
                    return LuaAPI.lua_tonumber(L, idx);
                case LuaTypes.LUA_TSTRING:
                    return LuaAPI.lua_tostring(L, idx);
                case LuaTypes.LUA_TBOOLEAN:
                    return LuaAPI.lua_toboolean(L, idx);
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return LuaAPI.lua_touserdata(L, idx);
                case LuaTypes.LUA_TUSERDATA:
                    return translator.SafeGetCSObj(L, idx);
                default:
                    return null;
            }
        }

        // A Lua sequence {a, b, ...} as a new array.
        ObjectCast genArrayCaster(Type type) {
            Type elementType = type.GetElementType();
            return (L, idx, target) => {
                if (LuaAPI.lua_type(L, idx) != LuaTypes.LUA_TTABLE) {
                    return fromUserData(L, idx, type);
                }
                idx = absIndex(L, idx);
                int len = (int)LuaAPI.lua_rawlen(L, idx);
                ObjectCast elementCaster = GetCaster(elementType);
                Array array = Array.CreateInstance(elementType, len);
                for (int i = 0; i < len; i++) {
                    LuaAPI.lua_rawgeti(L, idx, i + 1);
                    array.SetValue(elementCaster(L, -1, null), i);
                    LuaAPI.lua_pop(L, 1);
                }
                return array;
            };
        }

        // A Lua sequence as a new List<T>.
        ObjectCast genListCaster(Type type) {
            Type elementType = type.GetGenericArguments()[0];
            return (L, idx, target) => {
                if (LuaAPI.lua_type(L, idx) != LuaTypes.LUA_TTABLE) {
                    return fromUserData(L, idx, type);
                }
                idx = absIndex(L, idx);
                int len = (int)LuaAPI.lua_rawlen(L, idx);
                ObjectCast elementCaster = GetCaster(elementType);
                IList list = (IList)Activator.CreateInstance(type);
                for (int i = 0; i < len; i++) {
                    LuaAPI.lua_rawgeti(L, idx, i + 1);
                    list.Add(elementCaster(L, -1, null));
                    LuaAPI.lua_pop(L, 1);
                }
                return list;
            };
        }

        // A Lua table's pairs as a new Dictionary<K, V> (pairs whose key does not convert are left out).
        ObjectCast genDictionaryCaster(Type type) {
            Type[] args = type.GetGenericArguments();
            return (L, idx, target) => {
                if (LuaAPI.lua_type(L, idx) != LuaTypes.LUA_TTABLE) {
                    return fromUserData(L, idx, type);
                }
                idx = absIndex(L, idx);
                ObjectCast keyCaster = GetCaster(args[0]);
                ObjectCast valueCaster = GetCaster(args[1]);
                IDictionary dic = (IDictionary)Activator.CreateInstance(type);
                LuaAPI.lua_pushnil(L);
                while (LuaAPI.lua_next(L, idx) != 0) {
                    // Converted from a copy: lua_tostring on the key itself would break lua_next.
                    LuaAPI.lua_pushvalue(L, -2);
                    object key = keyCaster(L, -1, null);
                    LuaAPI.lua_pop(L, 1);
                    if (key != null) {
                        dic[key] = valueCaster(L, -1, null);
                    }
                    LuaAPI.lua_pop(L, 1);
                }
                return dic;
            };
        }

        static int absIndex(IntPtr L, int idx) {
            return idx > 0 ? idx : LuaAPI.lua_gettop(L) + idx + 1;
        }
    }

    public class ObjectCheckers {
        readonly ObjectTranslator translator;
        readonly Dictionary<Type, ObjectCheck> checkersMap = new Dictionary<Type, ObjectCheck>();

        public ObjectCheckers(ObjectTranslator translator) {
            this.translator = translator;
        }

        public ObjectCheck GetChecker(Type type) {
            if (type.IsByRef) {
                type = type.GetElementType();
            }
            ObjectCheck checker;
            lock (checkersMap) {
                if (!checkersMap.TryGetValue(type, out checker)) {
                    checker = genChecker(type);
                    checkersMap.Add(type, checker);
                }
            }
            return checker;
        }

        // Only for values that are not C# objects (ObjectTranslator.Assignable handles those first).
        ObjectCheck genChecker(Type type) {
            if (type == typeof(object)) {
                return (L, idx) => true;
            }
            if (type.IsPrimitive && type != typeof(bool) && type != typeof(IntPtr) && type != typeof(UIntPtr) || type == typeof(decimal)) {
                return (L, idx) => LuaAPI.lua_type(L, idx) == LuaTypes.LUA_TNUMBER;
            }
            if (type == typeof(bool)) {
                return (L, idx) => LuaAPI.lua_type(L, idx) == LuaTypes.LUA_TBOOLEAN;
            }
            if (type == typeof(string) || type == typeof(byte[])) {
                return (L, idx) => {
                    LuaTypes t = LuaAPI.lua_type(L, idx);
                    return t == LuaTypes.LUA_TSTRING || t == LuaTypes.LUA_TNIL;
                };
            }
            if (type == typeof(IntPtr)) {
                return (L, idx) => {
                    LuaTypes t = LuaAPI.lua_type(L, idx);
                    return t == LuaTypes.LUA_TLIGHTUSERDATA || t == LuaTypes.LUA_TNIL;
                };
            }
            if (type.IsEnum) {
                return (L, idx) => {
                    LuaTypes t = LuaAPI.lua_type(L, idx);
                    return t == LuaTypes.LUA_TNUMBER || t == LuaTypes.LUA_TSTRING;
                };
            }
            if (typeof(Delegate).IsAssignableFrom(type)) {
                return (L, idx) => {
                    LuaTypes t = LuaAPI.lua_type(L, idx);
                    return t == LuaTypes.LUA_TFUNCTION || t == LuaTypes.LUA_TNIL;
                };
            }
            // A struct reads from a table only through its registered (generated) getter.
            bool tableFits = type.IsArray || (type.IsValueType && translator.HasCustomGet(type))
                || (type.IsGenericType && (typeof(IList).IsAssignableFrom(type) || typeof(IDictionary).IsAssignableFrom(type)));
            // In this stub a table fits only arrays, generic lists and dictionaries, and structs
            // with a registered getter, unlike xLua, which also takes a table for an interface and
            // for a class with a parameterless constructor.
            bool nilFits = !type.IsValueType;
            return (L, idx) => {
                LuaTypes t = LuaAPI.lua_type(L, idx);
                return (nilFits && t == LuaTypes.LUA_TNIL) || (tableFits && t == LuaTypes.LUA_TTABLE);
            };
        }
    }
}
