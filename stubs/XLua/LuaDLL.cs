// Stand-in for xLua's runtime (XLua.LuaDLL.Lua): P/Invoke over Lua 5.4 (KeraLua's native liblua54) plus xLua's own xlua_* helpers written in C# over the standard C API.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace XLua.LuaDLL {
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int lua_CSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute {
        public MonoPInvokeCallbackAttribute(Type t) {
        }
    }

    public partial class Lua {
        const string LUADLL = "lua54";

        // Registry keys of the helpers the LuaEnv's start-up chunk leaves behind.
        internal const string CSFUNCTION_WRAP = "xlua_csfunction_wrap";
        internal const string CSERROR_MARK = "xlua_cserror_mark";

        // ---- standard Lua 5.4 exports ----

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr luaL_newstate();

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_openlibs(IntPtr L);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_close(IntPtr L);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_gettop(IntPtr L);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_settop(IntPtr L, int newTop);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_checkstack(IntPtr L, int n);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushvalue(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rotate(IntPtr L, int idx, int n);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_type")]
        static extern int lua_type_(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_isinteger")]
        static extern int lua_isinteger_(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_toboolean")]
        static extern int lua_toboolean_(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern double lua_tonumberx(IntPtr L, int idx, IntPtr isnum);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern long lua_tointegerx(IntPtr L, int idx, IntPtr isnum);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_tolstring(IntPtr L, int idx, out UIntPtr len);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_touserdata(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_tothread(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern ulong lua_rawlen(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushnil(IntPtr L);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushnumber(IntPtr L, double number);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushinteger(IntPtr L, long value);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_pushlstring(IntPtr L, byte[] str, UIntPtr len);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushboolean")]
        static extern void lua_pushboolean_(IntPtr L, int value);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushlightuserdata(IntPtr L, IntPtr udata);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushcclosure(IntPtr L, IntPtr fn, int n);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_createtable(IntPtr L, int narr, int nrec);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_newuserdatauv(IntPtr L, UIntPtr size, int nuvalue);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_getmetatable(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_setmetatable(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_rawget(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawset(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_rawgeti(IntPtr L, int idx, long n);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawseti(IntPtr L, int idx, long n);

        // Raw on the registry (which has no metatable); never used on tables that may carry metamethods.
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_getfield(IntPtr L, int idx, string k);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_next(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_pcallk(IntPtr L, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_loadbufferx(IntPtr L, byte[] buff, UIntPtr sz, string name, string mode);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_ref(IntPtr L, int t);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_newmetatable(IntPtr L, string meta);

        // ---- macros of lua.h / lauxlib.h, written over the real exports ----

        public static LuaTypes lua_type(IntPtr L, int idx) {
            return (LuaTypes)lua_type_(L, idx);
        }

        public static bool lua_isinteger(IntPtr L, int idx) {
            return lua_isinteger_(L, idx) != 0;
        }

        public static bool lua_toboolean(IntPtr L, int idx) {
            return lua_toboolean_(L, idx) != 0;
        }

        public static void lua_pushboolean(IntPtr L, bool value) {
            lua_pushboolean_(L, value ? 1 : 0);
        }

        public static double lua_tonumber(IntPtr L, int idx) {
            return lua_tonumberx(L, idx, IntPtr.Zero);
        }

        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc) {
            return lua_pcallk(L, nArgs, nResults, errfunc, IntPtr.Zero, IntPtr.Zero);
        }

        public static void lua_pop(IntPtr L, int amount) {
            lua_settop(L, -amount - 1);
        }

        public static void lua_remove(IntPtr L, int idx) {
            lua_rotate(L, idx, -1);
            lua_pop(L, 1);
        }

        public static bool lua_isnil(IntPtr L, int idx) {
            return lua_type(L, idx) == LuaTypes.LUA_TNIL;
        }

        /// <summary>
        /// In Lua 5.4 the C macro luaL_getmetatable gives the type of the value it pushed, but this
        /// one returns nothing, so a caller has to test the pushed value itself, for example with
        /// lua_isnil.
        /// </summary>
        public static void luaL_getmetatable(IntPtr L, string meta) {
            lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, meta);
        }

        public static int xluaL_loadbuffer(IntPtr L, byte[] buff, int size, string name) {
            return luaL_loadbufferx(L, buff, new UIntPtr((uint)size), name, null);
        }

        // ---- xLua's helpers (C in xLua), written in C# over the standard API ----

        public static void lua_getref(IntPtr L, int reference) {
            lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, reference);
        }

        // Pushes the error handler kept under reference and gives its absolute index.
        public static int load_error_func(IntPtr L, int reference) {
            lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, reference);
            return lua_gettop(L);
        }

        public static int xlua_tointeger(IntPtr L, int idx) {
            return (int)lua_tointegerx(L, idx, IntPtr.Zero);
        }

        public static void xlua_pushinteger(IntPtr L, int value) {
            lua_pushinteger(L, value);
        }

        public static void xlua_rawseti(IntPtr L, int tindex, long n) {
            lua_rawseti(L, tindex, n);
        }

        public static long lua_toint64(IntPtr L, int idx) {
            if (lua_isinteger(L, idx)) {
                return lua_tointegerx(L, idx, IntPtr.Zero);
            }
            return (long)lua_tonumberx(L, idx, IntPtr.Zero);
        }

        public static void lua_pushint64(IntPtr L, long value) {
            lua_pushinteger(L, value);
        }

        public static bool lua_isint64(IntPtr L, int idx) {
            return lua_isinteger(L, idx);
        }

        public static string lua_tostring(IntPtr L, int idx) {
            UIntPtr len;
            IntPtr str = lua_tolstring(L, idx, out len);
            if (str == IntPtr.Zero) {
                return null;
            }
            unsafe {
                return Encoding.UTF8.GetString((byte*)str, (int)len.ToUInt32());
            }
        }

        public static byte[] lua_tobytes(IntPtr L, int idx) {
            if (lua_type(L, idx) != LuaTypes.LUA_TSTRING) {
                return null;
            }
            UIntPtr len;
            IntPtr str = lua_tolstring(L, idx, out len);
            byte[] buffer = new byte[(int)len.ToUInt32()];
            Marshal.Copy(str, buffer, 0, buffer.Length);
            return buffer;
        }

        /// <summary>
        /// Unlike C's lua_pushstring, which stops at the first zero byte, this pushes every UTF-8
        /// byte of str, so embedded '\0' characters reach Lua intact.
        /// </summary>
        public static void lua_pushstring(IntPtr L, string str) {
            if (str == null) {
                lua_pushnil(L);
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            lua_pushlstring(L, bytes, new UIntPtr((uint)bytes.Length));
        }

        public static void lua_pushstring(IntPtr L, byte[] str) {
            if (str == null) {
                lua_pushnil(L);
                return;
            }
            lua_pushlstring(L, str, new UIntPtr((uint)str.Length));
        }

        // True iff the value is a Lua string (not a number) with exactly the UTF-8 bytes of str.
        public static bool xlua_is_eq_str(IntPtr L, int idx, string str) {
            if (lua_type(L, idx) != LuaTypes.LUA_TSTRING) {
                return false;
            }
            UIntPtr len;
            IntPtr p = lua_tolstring(L, idx, out len);
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            if ((int)len.ToUInt32() != bytes.Length) {
                return false;
            }
            unsafe {
                byte* s = (byte*)p;
                for (int i = 0; i < bytes.Length; i++) {
                    if (s[i] != bytes[i]) {
                        return false;
                    }
                }
            }
            return true;
        }

        // A userdata's type id: integer [1] of its metatable, else -1.
        public static int xlua_gettypeid(IntPtr L, int idx) {
            int typeId = -1;
            if (lua_type(L, idx) == LuaTypes.LUA_TUSERDATA && lua_getmetatable(L, idx) != 0) {
                lua_rawgeti(L, -1, 1);
                if (lua_type(L, -1) == LuaTypes.LUA_TNUMBER) {
                    typeId = (int)lua_tointegerx(L, -1, IntPtr.Zero);
                }
                lua_pop(L, 2);
            }
            return typeId;
        }

        // registry[cacheRef][key]: if present it is left on top and 1 returned; else the stack is unchanged and 0 returned.
        public static int xlua_tryget_cachedud(IntPtr L, int key, int cacheRef) {
            lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, cacheRef);
            if (lua_type(L, -1) == LuaTypes.LUA_TTABLE) {
                lua_rawgeti(L, -1, key);
                if (!lua_isnil(L, -1)) {
                    lua_remove(L, -2);
                    return 1;
                }
                lua_pop(L, 1);
            }
            lua_pop(L, 1);
            return 0;
        }

        // Layout of a struct userdata: int fake_id (-1), uint len, then len bytes of data.
        internal const int STRUCT_HEADER = 8;

        public static IntPtr xlua_pushstruct(IntPtr L, uint size, int metaRef) {
            IntPtr p = lua_newuserdatauv(L, new UIntPtr(size + STRUCT_HEADER), 0);
            Marshal.WriteInt32(p, 0, -1);
            Marshal.WriteInt32(p, 4, (int)size);
            lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, metaRef);
            lua_setmetatable(L, -2);
            return p;
        }

        // Marks the metatables of C# objects (key of a field set in every such metatable).
        static readonly IntPtr tag = Marshal.AllocHGlobal(1);

        public static IntPtr xlua_tag() {
            return tag;
        }

        // A C# object userdata holds one int, the object's key in the translator.
        public static void xlua_pushcsobj(IntPtr L, int key, int metaRef, bool needCache, int cacheRef) {
            IntPtr p = lua_newuserdatauv(L, new UIntPtr(4), 0);
            Marshal.WriteInt32(p, key);
            if (needCache) {
                lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, cacheRef);
                lua_pushvalue(L, -2);
                lua_rawseti(L, -2, key);
                lua_pop(L, 1);
            }
            lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, metaRef);
            lua_setmetatable(L, -2);
        }

        // The object key of a userdata whose metatable carries the tag, else -1.
        public static int xlua_tocsobj_safe(IntPtr L, int idx) {
            if (lua_type(L, idx) != LuaTypes.LUA_TUSERDATA) {
                return -1;
            }
            IntPtr p = lua_touserdata(L, idx);
            if (lua_getmetatable(L, idx) == 0) {
                return -1;
            }
            lua_pushlightuserdata(L, tag);
            lua_rawget(L, -2);
            bool tagged = !lua_isnil(L, -1);
            lua_pop(L, 2);
            return tagged ? Marshal.ReadInt32(p) : -1;
        }

        // The object key of any full userdata (a struct userdata reads -1, its fake id).
        public static int xlua_tocsobj_fast(IntPtr L, int idx) {
            if (lua_type(L, idx) != LuaTypes.LUA_TUSERDATA) {
                return -1;
            }
            return Marshal.ReadInt32(lua_touserdata(L, idx));
        }

        // ---- C# functions and errors ----
        // A C# callback must never raise a Lua error itself (.NET cannot unwind through longjmp).
        // luaL_error records the message; the guard around the callback then returns the error mark
        // and the message, and the Lua trampoline made by the LuaEnv's start-up chunk raises it.

        [ThreadStatic]
        static string pendingError;

        /// <summary>
        /// Unlike the C luaL_error, the message is kept exactly as given, with no chunk name or
        /// line of the calling Lua code put in front of it. Each call overwrites the last, so only
        /// the message recorded last before the callback returns is raised.
        /// </summary>
        public static int luaL_error(IntPtr L, string message) {
            pendingError = message ?? "";
            return 0;
        }

        class CSFunctionGuard {
            readonly lua_CSFunction target;
            internal readonly lua_CSFunction callback;
            internal readonly IntPtr pointer;

            internal CSFunctionGuard(lua_CSFunction target) {
                this.target = target;
                callback = Invoke;
                pointer = Marshal.GetFunctionPointerForDelegate(callback);
            }

            int Invoke(IntPtr L) {
                pendingError = null;
                int n;
                try {
                    n = target(L);
                } catch (Exception e) {
                    pendingError = "c# exception:" + e;
                    n = 0;
                }
                string error = pendingError;
                if (error == null) {
                    return n;
                }
                pendingError = null;
                lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, CSERROR_MARK);
                lua_pushstring(L, error);
                return 2;
            }
        }

        // Guards are kept for the life of the process, so their function pointers stay valid.
        static readonly Dictionary<lua_CSFunction, CSFunctionGuard> guards = new Dictionary<lua_CSFunction, CSFunctionGuard>();

        static IntPtr guardPointer(lua_CSFunction function) {
            lock (guards) {
                CSFunctionGuard guard;
                if (!guards.TryGetValue(function, out guard)) {
                    guard = new CSFunctionGuard(function);
                    guards.Add(function, guard);
                }
                return guard.pointer;
            }
        }

        // Pushes a C# function as a Lua function (guarded, and wrapped by the trampoline once the LuaEnv has made it).
        public static void lua_pushstdcallcfunction(IntPtr L, lua_CSFunction function) {
            IntPtr fn = guardPointer(function);
            // Until the LuaEnv has stored the trampoline in the registry, the function is pushed
            // bare. An error from the callback then reaches Lua as two ordinary return values, the
            // mark and the message, rather than being raised as it would be through xLua's own
            // wrapper.
            if (lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, CSFUNCTION_WRAP) != (int)LuaTypes.LUA_TFUNCTION) {
                lua_pop(L, 1);
                lua_pushcclosure(L, fn, 0);
                return;
            }
            lua_pushcclosure(L, fn, 0);
            if (lua_pcall(L, 1, 1, 0) != 0) {
                string msg = lua_tostring(L, -1);
                lua_pop(L, 1);
                throw new Exception("push c# function fail: " + msg);
            }
        }
    }
}
