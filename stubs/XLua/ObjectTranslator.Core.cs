// Stand-in for xLua's runtime (XLua.ObjectTranslator, hand-written core): C# objects as Lua userdata with per-type metatables, lazy wrapper loading, and conversions both ways.
using System;
using System.Collections.Generic;
using System.Reflection;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua {
    public partial class ObjectTranslator {
        internal readonly LuaEnv luaEnv;
        internal readonly ObjectCasters objectCasters;
        internal readonly ObjectCheckers objectCheckers;

        // C# objects reachable from Lua, by the key their userdata holds.
        readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        int nextObjectKey = 1;
        readonly Dictionary<object, int> reverseMap = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly Dictionary<object, int> enumMap = new Dictionary<object, int>();
        // Registry ref of a weak-valued table key -> userdata, so one object is always the same userdata.
        readonly int cacheRef;

        readonly Dictionary<Type, int> typeIdMap = new Dictionary<Type, int>();
        readonly Dictionary<int, Type> typeMap = new Dictionary<int, Type>();
        readonly HashSet<Type> loaded_types = new HashSet<Type>();
        readonly Dictionary<Type, Action<IntPtr>> delayWrap = new Dictionary<Type, Action<IntPtr>>();

        readonly Dictionary<Type, Delegate> push_func_with_type = new Dictionary<Type, Delegate>();
        readonly Dictionary<Type, Delegate> get_func_with_type = new Dictionary<Type, Delegate>();
        readonly Dictionary<Type, PushCSObject> custom_push_funcs = new Dictionary<Type, PushCSObject>();
        readonly Dictionary<Type, GetCSObject> custom_get_funcs = new Dictionary<Type, GetCSObject>();

        readonly Dictionary<int, WeakReference> delegate_bridges = new Dictionary<int, WeakReference>();

        public ObjectTranslator(LuaEnv luaenv, IntPtr L) {
            luaEnv = luaenv;
            objectCasters = new ObjectCasters(this);
            objectCheckers = new ObjectCheckers(this);

            LuaAPI.lua_createtable(L, 0, 0);
            LuaAPI.lua_createtable(L, 0, 1);
            LuaAPI.lua_pushstring(L, "__mode");
            LuaAPI.lua_pushstring(L, "v");
            LuaAPI.lua_rawset(L, -3);
            LuaAPI.lua_setmetatable(L, -2);
            cacheRef = LuaAPI.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);

            initPrimitiveFuncs();
        }

        void initPrimitiveFuncs() {
            addPrimitive<int>(LuaAPI.xlua_pushinteger, LuaAPI.xlua_tointeger);
            addPrimitive<long>(LuaAPI.lua_pushint64, LuaAPI.lua_toint64);
            addPrimitive<double>(LuaAPI.lua_pushnumber, LuaAPI.lua_tonumber);
            addPrimitive<string>(LuaAPI.lua_pushstring, LuaAPI.lua_tostring);
            addPrimitive<byte[]>(LuaAPI.lua_pushstring, LuaAPI.lua_tobytes);
            addPrimitive<bool>(LuaAPI.lua_pushboolean, LuaAPI.lua_toboolean);
            addPrimitive<IntPtr>(LuaAPI.lua_pushlightuserdata, LuaAPI.lua_touserdata);
            addPrimitive<float>((L, v) => LuaAPI.lua_pushnumber(L, v), (L, idx) => (float)LuaAPI.lua_tonumber(L, idx));
            addPrimitive<ulong>((L, v) => LuaAPI.lua_pushinteger(L, (long)v), (L, idx) => (ulong)LuaAPI.lua_toint64(L, idx));
            addPrimitive<uint>((L, v) => LuaAPI.lua_pushinteger(L, v), (L, idx) => (uint)LuaAPI.lua_toint64(L, idx));
            addPrimitive<short>((L, v) => LuaAPI.xlua_pushinteger(L, v), (L, idx) => (short)LuaAPI.xlua_tointeger(L, idx));
            addPrimitive<ushort>((L, v) => LuaAPI.xlua_pushinteger(L, v), (L, idx) => (ushort)LuaAPI.xlua_tointeger(L, idx));
            addPrimitive<byte>((L, v) => LuaAPI.xlua_pushinteger(L, v), (L, idx) => (byte)LuaAPI.xlua_tointeger(L, idx));
            addPrimitive<sbyte>((L, v) => LuaAPI.xlua_pushinteger(L, v), (L, idx) => (sbyte)LuaAPI.xlua_tointeger(L, idx));
            addPrimitive<char>((L, v) => LuaAPI.xlua_pushinteger(L, v), (L, idx) => (char)LuaAPI.xlua_tointeger(L, idx));
            addPrimitive<object>(PushAny, (L, idx) => GetObject(L, idx, typeof(object)));
        }

        void addPrimitive<T>(Action<IntPtr, T> push, Func<IntPtr, int, T> get) {
            push_func_with_type.Add(typeof(T), push);
            get_func_with_type.Add(typeof(T), get);
        }

        // ---- wrapper registry and type ids ----

        public void DelayWrapLoader(Type type, Action<IntPtr> loader) {
            delayWrap[type] = loader;
        }

        // Loads the type's metatable and class table once: through its registered wrapper, or, for a type
        // without one, as an empty registration whose lookups go on to the base type.
        internal bool TryDelayWrapLoader(IntPtr L, Type type) {
            if (loaded_types.Contains(type)) {
                return true;
            }
            loaded_types.Add(type);

            // Loading nests (a wrapper's registration pushes its base type, which may load in turn); the C API
            // only grows the stack on request.
            if (LuaAPI.lua_checkstack(L, 40) == 0) {
                throw new Exception("lua stack overflow while loading " + type);
            }
            LuaAPI.luaL_newmetatable(L, type.FullName);
            LuaAPI.lua_pop(L, 1);

            int top = LuaAPI.lua_gettop(L);
            Action<IntPtr> loader;
            if (delayWrap.TryGetValue(type, out loader)) {
                delayWrap.Remove(type);
                loader(L);
            } else {
                // xLua exposes a type without a wrapper through reflection over its members, but
                // here such a type shows from Lua only what its base types' wrappers register.
                Utils.BeginObjectRegister(type, L, this, 0, 0, 0, 0);
                Utils.EndObjectRegister(type, L, this, null, null, null, null, null);
                Utils.BeginClassRegister(type, L, null, 0, 0, 0);
                Utils.EndClassRegister(type, L, this);
            }
            if (top != LuaAPI.lua_gettop(L)) {
                throw new Exception("top change, before:" + top + ", after:" + LuaAPI.lua_gettop(L));
            }

            // CS.Outer.Inner is found in Outer's class table, so nested types are loaded with their outer type.
            foreach (Type nested in type.GetNestedTypes(BindingFlags.Public)) {
                if (nested.IsGenericTypeDefinition) {
                    continue;
                }
                bool is_first;
                getTypeId(L, nested, out is_first);
            }
            return true;
        }

        // A type's id is the registry ref of its metatable; the metatable keeps it at [1].
        internal int getTypeId(IntPtr L, Type type, out bool is_first, LOGLEVEL log_level = LOGLEVEL.WARN) {
            int type_id;
            is_first = false;
            // Each array or delegate type gets its own metatable in this stub and is loaded like
            // any other type, unlike xLua, which gives all arrays one shared metatable for element
            // indexing and Length, and all delegates one for calls and + and -.
            if (!typeIdMap.TryGetValue(type, out type_id)) {
                is_first = true;
                LuaAPI.luaL_getmetatable(L, type.FullName);
                if (LuaAPI.lua_isnil(L, -1)) {
                    LuaAPI.lua_pop(L, 1);
                    if (TryDelayWrapLoader(L, type)) {
                        LuaAPI.luaL_getmetatable(L, type.FullName);
                    } else {
                        throw new Exception("Fatal: can not load metatable of type:" + type);
                    }
                }
                // Loading may already have given the type its id (a wrapper pushing a value of its own type).
                if (typeIdMap.TryGetValue(type, out type_id)) {
                    LuaAPI.lua_pop(L, 1);
                } else {
                    LuaAPI.lua_pushvalue(L, -1);
                    type_id = LuaAPI.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                    LuaAPI.xlua_pushinteger(L, type_id);
                    LuaAPI.xlua_rawseti(L, -2, 1);
                    LuaAPI.lua_pop(L, 1);
                    if (type.IsValueType) {
                        typeMap.Add(type_id, type);
                    }
                    typeIdMap.Add(type, type_id);
                }
            }
            return type_id;
        }

        internal Type FindType(string className) {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies()) {
                Type type = assembly.GetType(className);
                if (type != null) {
                    return type;
                }
            }
            return null;
        }

        /// <summary>
        /// The update argument is ignored in this stub, unlike xLua, which keeps it to write a
        /// changed struct back into the Lua userdata it was read from.
        /// </summary>
        public void RegisterPushAndGetAndUpdate<T>(Action<IntPtr, T> push, GetFunc<T> get, Action<IntPtr, int, T> update) {
            Type type = typeof(T);
            if (push_func_with_type.ContainsKey(type) || get_func_with_type.ContainsKey(type)) {
                throw new InvalidOperationException("push or get of " + type + " has register!");
            }
            push_func_with_type.Add(type, push);
            get_func_with_type.Add(type, new Func<IntPtr, int, T>((L, idx) => {
                T ret;
                get(L, idx, out ret);
                return ret;
            }));
            custom_push_funcs.Add(type, (L, obj) => push(L, (T)obj));
            custom_get_funcs.Add(type, (L, idx) => {
                T val;
                get(L, idx, out val);
                return val;
            });
        }

        // ---- pushing ----

        public void Push(IntPtr L, object o) {
            if (o == null) {
                LuaAPI.lua_pushnil(L);
                return;
            }
            int index = -1;
            Type type = o.GetType();
            bool is_enum = type.IsEnum;
            bool is_valuetype = type.IsValueType;
            bool needcache = !is_valuetype || is_enum;
            if (needcache && (is_enum ? enumMap.TryGetValue(o, out index) : reverseMap.TryGetValue(o, out index))) {
                if (LuaAPI.xlua_tryget_cachedud(L, index, cacheRef) == 1) {
                    return;
                }
            }
            bool is_first;
            int type_id = getTypeId(L, type, out is_first);
            // Loading the type's wrapper may have pushed this very object already.
            if (is_first && needcache && (is_enum ? enumMap.TryGetValue(o, out index) : reverseMap.TryGetValue(o, out index))) {
                if (LuaAPI.xlua_tryget_cachedud(L, index, cacheRef) == 1) {
                    return;
                }
            }
            index = addObject(o, is_valuetype, is_enum);
            LuaAPI.xlua_pushcsobj(L, index, type_id, needcache, cacheRef);
        }

        /// <summary>
        /// This stub has no case for decimal, LuaTable, LuaFunction or LuaCSFunction, unlike xLua's
        /// PushAny, which pushes a decimal in its own packed form, a LuaTable or LuaFunction as the
        /// Lua value it refers to, and a LuaCSFunction as a C function. Here these go to Push, or
        /// to a registered push for a struct.
        /// </summary>
        public void PushAny(IntPtr L, object o) {
            if (o == null) {
                LuaAPI.lua_pushnil(L);
                return;
            }
            Type type = o.GetType();
            if (type.IsPrimitive) {
                pushPrimitive(L, o);
            } else if (o is string) {
                LuaAPI.lua_pushstring(L, o as string);
            } else if (type == typeof(byte[])) {
                LuaAPI.lua_pushstring(L, o as byte[]);
            } else if (o is ValueType) {
                PushCSObject push;
                if (custom_push_funcs.TryGetValue(type, out push)) {
                    push(L, o);
                } else {
                    Push(L, o);
                }
            } else {
                Push(L, o);
            }
        }

        void pushPrimitive(IntPtr L, object o) {
            if (o is sbyte || o is byte || o is short || o is ushort || o is int) {
                LuaAPI.xlua_pushinteger(L, Convert.ToInt32(o));
            } else if (o is char) {
                LuaAPI.xlua_pushinteger(L, (char)o);
            } else if (o is uint) {
                LuaAPI.lua_pushinteger(L, (uint)o);
            } else if (o is long) {
                LuaAPI.lua_pushint64(L, (long)o);
            } else if (o is ulong) {
                LuaAPI.lua_pushinteger(L, (long)(ulong)o);
            } else if (o is float) {
                LuaAPI.lua_pushnumber(L, (float)o);
            } else if (o is double) {
                LuaAPI.lua_pushnumber(L, (double)o);
            } else if (o is bool) {
                LuaAPI.lua_pushboolean(L, (bool)o);
            } else if (o is IntPtr) {
                LuaAPI.lua_pushlightuserdata(L, (IntPtr)o);
            } else {
                Push(L, o);
            }
        }

        public void PushByType<T>(IntPtr L, T v) {
            Delegate push;
            if (push_func_with_type.TryGetValue(typeof(T), out push)) {
                ((Action<IntPtr, T>)push)(L, v);
            } else {
                PushAny(L, v);
            }
        }

        int addObject(object obj, bool is_valuetype, bool is_enum) {
            int index = nextObjectKey++;
            objects[index] = obj;
            if (is_enum) {
                enumMap[obj] = index;
            } else if (!is_valuetype) {
                reverseMap[obj] = index;
            }
            return index;
        }

        // Called by the __gc of an object's userdata.
        internal void collectObject(int obj_index_to_collect) {
            object o;
            if (!objects.TryGetValue(obj_index_to_collect, out o)) {
                return;
            }
            objects.Remove(obj_index_to_collect);
            if (o == null) {
                return;
            }
            int obj_index;
            bool is_enum = o.GetType().IsEnum;
            if ((is_enum ? enumMap.TryGetValue(o, out obj_index) : reverseMap.TryGetValue(o, out obj_index)) && obj_index == obj_index_to_collect) {
                if (is_enum) {
                    enumMap.Remove(o);
                } else {
                    reverseMap.Remove(o);
                }
            }
        }

        // ---- reading ----

        object getCsObj(IntPtr L, int index, int udata) {
            object obj;
            if (udata == -1) {
                if (LuaAPI.lua_type(L, index) != LuaTypes.LUA_TUSERDATA) {
                    return null;
                }
                // A struct userdata (fake id -1): read back through the getter registered for its type.
                Type type;
                GetCSObject get;
                int type_id = LuaAPI.xlua_gettypeid(L, index);
                if (type_id != -1 && typeMap.TryGetValue(type_id, out type) && custom_get_funcs.TryGetValue(type, out get)) {
                    return get(L, index);
                }
                return null;
            }
            if (objects.TryGetValue(udata, out obj)) {
                return obj;
            }
            return null;
        }

        public object FastGetCSObj(IntPtr L, int index) {
            return getCsObj(L, index, LuaAPI.xlua_tocsobj_fast(L, index));
        }

        internal object SafeGetCSObj(IntPtr L, int index) {
            return getCsObj(L, index, LuaAPI.xlua_tocsobj_safe(L, index));
        }

        public object GetObject(IntPtr L, int index, Type type) {
            int udata = LuaAPI.xlua_tocsobj_safe(L, index);
            if (udata != -1) {
                object obj;
                objects.TryGetValue(udata, out obj);
                return obj;
            }
            if (LuaAPI.lua_type(L, index) == LuaTypes.LUA_TUSERDATA) {
                Type type_of_struct;
                GetCSObject get;
                int type_id = LuaAPI.xlua_gettypeid(L, index);
                if (type_id != -1 && typeMap.TryGetValue(type_id, out type_of_struct) && type.IsAssignableFrom(type_of_struct)
                    && custom_get_funcs.TryGetValue(type_of_struct, out get)) {
                    return get(L, index);
                }
            }
            return objectCasters.GetCaster(type)(L, index, null);
        }

        public void Get<T>(IntPtr L, int index, out T v) {
            Delegate get;
            if (get_func_with_type.TryGetValue(typeof(T), out get)) {
                v = ((Func<IntPtr, int, T>)get)(L, index);
            } else {
                v = (T)GetObject(L, index, typeof(T));
            }
        }

        public T[] GetParams<T>(IntPtr L, int index) {
            int top = LuaAPI.lua_gettop(L);
            if (top < index) {
                return new T[0];
            }
            T[] ret = new T[top - index + 1];
            for (int i = 0; i < ret.Length; i++) {
                Get(L, index + i, out ret[i]);
            }
            return ret;
        }

        public bool Assignable<T>(IntPtr L, int index) {
            return Assignable(L, index, typeof(T));
        }

        public bool Assignable(IntPtr L, int index, Type type) {
            if (LuaAPI.lua_type(L, index) == LuaTypes.LUA_TUSERDATA) {
                int udata = LuaAPI.xlua_tocsobj_safe(L, index);
                object obj;
                if (udata != -1 && objects.TryGetValue(udata, out obj)) {
                    if (obj == null) {
                        return !type.IsValueType;
                    }
                    return type.IsAssignableFrom(obj.GetType());
                }
                int type_id = LuaAPI.xlua_gettypeid(L, index);
                Type type_of_struct;
                if (type_id != -1 && typeMap.TryGetValue(type_id, out type_of_struct)) {
                    return type.IsAssignableFrom(type_of_struct);
                }
            }
            return objectCheckers.GetChecker(type)(L, index);
        }

        // ---- Lua functions and tables as C# delegates and interfaces ----

        public T GetDelegate<T>(IntPtr L, int index) where T : class {
            LuaTypes luaType = LuaAPI.lua_type(L, index);
            if (luaType == LuaTypes.LUA_TFUNCTION) {
                return CreateDelegateBridge(L, typeof(T), index) as T;
            } else if (luaType == LuaTypes.LUA_TUSERDATA) {
                return (T)SafeGetCSObj(L, index);
            }
            return null;
        }

        // One bridge per Lua function (registry[function] = its ref), one delegate per type and bridge; with no
        // delegate type, the bridge itself (a hotfix field).
        internal object CreateDelegateBridge(IntPtr L, Type delegateType, int idx) {
            DelegateBridge bridge = null;
            LuaAPI.lua_pushvalue(L, idx);
            LuaAPI.lua_rawget(L, LuaIndexes.LUA_REGISTRYINDEX);
            if (!LuaAPI.lua_isnil(L, -1)) {
                int referenced = LuaAPI.xlua_tointeger(L, -1);
                LuaAPI.lua_pop(L, 1);
                WeakReference weakRef;
                if (delegate_bridges.TryGetValue(referenced, out weakRef)) {
                    bridge = weakRef.Target as DelegateBridge;
                }
                if (bridge == null) {
                    bridge = new DelegateBridge(referenced, luaEnv);
                    delegate_bridges[referenced] = new WeakReference(bridge);
                }
            } else {
                LuaAPI.lua_pop(L, 1);
                LuaAPI.lua_pushvalue(L, idx);
                int reference = LuaAPI.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                LuaAPI.lua_pushvalue(L, idx);
                LuaAPI.xlua_pushinteger(L, reference);
                LuaAPI.lua_rawset(L, LuaIndexes.LUA_REGISTRYINDEX);
                bridge = new DelegateBridge(reference, luaEnv);
                delegate_bridges[reference] = new WeakReference(bridge);
            }
            if (delegateType == null) {
                return bridge;
            }
            Delegate d;
            if (bridge.TryGetDelegate(delegateType, out d)) {
                return d;
            }
            d = bridge.GetDelegateByType(delegateType);
            if (d == null) {
                throw new InvalidCastException("This type must add to CSharpCallLua: " + delegateType);
            }
            bridge.AddDelegate(delegateType, d);
            return d;
        }

        // False while C# still holds a delegate made from a Lua function (calling it after Dispose would use a closed state).
        internal bool AllDelegateBridgeReleased() {
            foreach (WeakReference weakRef in delegate_bridges.Values) {
                if (weakRef.IsAlive) {
                    return false;
                }
            }
            return true;
        }

        internal bool HasCustomGet(Type type) {
            return custom_get_funcs.ContainsKey(type);
        }

        // Values from oldTop + 1 to the top as C# objects, popped; null when there are none.
        internal object[] popValues(IntPtr L, int oldTop) {
            int newTop = LuaAPI.lua_gettop(L);
            if (oldTop == newTop) {
                return null;
            }
            List<object> values = new List<object>();
            for (int i = oldTop + 1; i <= newTop; i++) {
                values.Add(GetObject(L, i, typeof(object)));
            }
            LuaAPI.lua_settop(L, oldTop);
            return values.ToArray();
        }
    }
}
