// Stand-in for xLua's runtime (XLua.LuaEnv): one Lua 5.4 state with its translator, the lazy `CS` namespace table, the error handler and DoString.
using System;
using System.Collections.Generic;
using System.Text;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua {
    // A script loader for `require`: gets the module name, gives the chunk's bytes (null: not found) and may
    // change filepath to the name the chunk is known by.
    public delegate byte[] CustomLoader(ref string filepath);

    public class LuaEnv : IDisposable {
        internal const string CSHARP_NAMESPACE = "xlua_csharp_namespace";

        internal IntPtr rawL;
        internal ObjectTranslator translator;
        internal int errorFuncRef = -1;
        internal object luaEnvLock = new object();

        static List<Action<LuaEnv, ObjectTranslator>> initers = null;

        internal List<CustomLoader> customLoaders = new List<CustomLoader>();

        public IntPtr L {
            get {
                if (rawL == IntPtr.Zero) {
                    throw new InvalidOperationException("this lua env had disposed!");
                }
                return rawL;
            }
        }

        // Run by the constructor with the four raw C# functions import_type, loadbase, access and the custom
        // loaders' searcher. It makes the trampoline that turns a C# callback's recorded error into a Lua error,
        // the indexer factories used by Utils.EndObjectRegister/EndClassRegister, the `CS` table, `xlua.access`
        // and `xlua.hotfix`, puts the searcher after package.preload's, and returns the error handler.
        const string initChunk = @"
local import_type_raw, loadbase_raw, access_raw, custom_searcher_raw = ...
local rawget, rawset, rawequal, setmetatable, error, tostring = rawget, rawset, rawequal, setmetatable, error, tostring
local traceback = debug.traceback
local reg = debug.getregistry()

local mark = {}
local function check(r, ...)
    if rawequal(r, mark) then error((...), 0) end
    return r, ...
end
local function wrap(f)
    return function(...) return check(f(...)) end
end
reg.xlua_cserror_mark = mark
reg.xlua_csfunction_wrap = wrap

local import_type = wrap(import_type_raw)
local loadbase = wrap(loadbase_raw)

reg.xlua_obj_indexer = function(methods, getters, base)
    local baseindex
    return function(obj, key)
        local v = rawget(methods, key)
        if v ~= nil then return v end
        v = rawget(getters, key)
        if v ~= nil then return v(obj) end
        if base ~= nil then baseindex = loadbase(base, 0); base = nil end
        if baseindex ~= nil then return baseindex(obj, key) end
        return nil
    end
end

reg.xlua_obj_newindexer = function(setters, base)
    local basenewindex
    return function(obj, key, val)
        local s = rawget(setters, key)
        if s ~= nil then return s(obj, val) end
        if base ~= nil then basenewindex = loadbase(base, 1); base = nil end
        if basenewindex ~= nil then return basenewindex(obj, key, val) end
        error('cannot set ' .. tostring(key) .. ', no such field', 2)
    end
end

reg.xlua_cls_indexer = function(fields, getters, base)
    local baseindex
    return function(cls, key)
        local v = rawget(fields, key)
        if v ~= nil then return v end
        v = rawget(getters, key)
        if v ~= nil then return v() end
        if base ~= nil then baseindex = loadbase(base, 2); base = nil end
        if baseindex ~= nil then return baseindex(cls, key) end
        return nil
    end
end

reg.xlua_cls_newindexer = function(setters, base)
    local basenewindex
    return function(cls, key, val)
        local s = rawget(setters, key)
        if s ~= nil then return s(val) end
        if base ~= nil then basenewindex = loadbase(base, 3); base = nil end
        if basenewindex ~= nil then return basenewindex(cls, key, val) end
        error('no static field ' .. tostring(key), 2)
    end
end

reg.xlua_cls_index = {}
reg.xlua_cls_newindex = {}

reg.xlua_pgettable = function(t, k) return t[k] end
reg.xlua_psettable = function(t, k, v) t[k] = v end

local cs_meta = {}
function cs_meta.__index(self, key)
    local fqn = rawget(self, '.fqn')
    fqn = ((fqn and fqn .. '.') or '') .. key
    local obj = import_type(fqn)
    if obj == nil then
        obj = { ['.fqn'] = fqn }
        setmetatable(obj, cs_meta)
    elseif obj == true then
        return rawget(self, key)
    end
    rawset(self, key, obj)
    return obj
end
CS = CS or {}
setmetatable(CS, cs_meta)
reg.xlua_csharp_namespace = CS

-- xlua.access(class, name[, value]) reads or sets a field, private ones included.
-- xlua.hotfix(class, name, func) or xlua.hotfix(class, {name = func, ...}) makes the method call func in
-- place of its C# body by setting the __HotfixN_<name> fields that xLua's hotfix injection added (N counts
-- the overloads; '.ctor' stands for the constructors, fields _c__HotfixN_ctor); func nil removes the patch.
table.insert(package.searchers, 2, wrap(custom_searcher_raw))

xlua = xlua or {}
xlua.access = wrap(access_raw)
local access, pairs, pcall, type = xlua.access, pairs, pcall, type
function xlua.hotfix(cs, field, func)
    local tbl = (type(field) == 'table') and field or { [field] = func or false }
    for name, f in pairs(tbl) do
        local prefix = ''
        if name == '.ctor' then
            prefix, name = '_c', 'ctor'
        end
        if type(f) ~= 'function' then f = nil end
        access(cs, prefix .. '__Hotfix0_' .. name, f)
        for i = 1, 99 do
            if not pcall(access, cs, prefix .. '__Hotfix' .. i .. '_' .. name, f) then break end
        end
    end
end

return function(msg) return traceback(msg, 2) end
";

        /// <summary>
        /// This stub's xlua table holds only access and hotfix, unlike xLua, whose xlua table also
        /// has import_type, cast, private_accessible and more. This class also has no Global, GC or
        /// Tick members, all of which xLua's LuaEnv has.
        /// </summary>
        public LuaEnv() {
            lock (luaEnvLock) {
                rawL = LuaAPI.luaL_newstate();
                LuaAPI.luaL_openlibs(rawL);
                translator = new ObjectTranslator(this, rawL);
                ObjectTranslatorPool.Instance.Add(rawL, translator);

                byte[] init = Encoding.UTF8.GetBytes(initChunk);
                if (LuaAPI.xluaL_loadbuffer(rawL, init, init.Length, "=xlua_init") != 0) {
                    throw new LuaException(LuaAPI.lua_tostring(rawL, -1));
                }
                LuaAPI.lua_pushstdcallcfunction(rawL, StaticLuaCallbacks.ImportType);
                LuaAPI.lua_pushstdcallcfunction(rawL, StaticLuaCallbacks.LoadBase);
                LuaAPI.lua_pushstdcallcfunction(rawL, StaticLuaCallbacks.XLuaAccess);
                LuaAPI.lua_pushstdcallcfunction(rawL, StaticLuaCallbacks.LoadFromCustomLoaders);
                if (LuaAPI.lua_pcall(rawL, 4, 1, 0) != 0) {
                    throw new LuaException(LuaAPI.lua_tostring(rawL, -1));
                }
                errorFuncRef = LuaAPI.luaL_ref(rawL, LuaIndexes.LUA_REGISTRYINDEX);

                if (initers != null) {
                    for (int i = 0; i < initers.Count; i++) {
                        initers[i](this, translator);
                    }
                }
            }
        }

        public static void AddIniter(Action<LuaEnv, ObjectTranslator> initer) {
            if (initers == null) {
                initers = new List<Action<LuaEnv, ObjectTranslator>>();
            }
            initers.Add(initer);
        }

        // Loaders are asked in the order they were added when `require` finds no package.preload entry.
        public void AddLoader(CustomLoader loader) {
            customLoaders.Add(loader);
        }

        // Runs a chunk and gives its results (integers as long, floats as double), or null when it returns nothing.
        public object[] DoString(string chunk, string chunkName = "chunk") {
            byte[] bytes = Encoding.UTF8.GetBytes(chunk);
            lock (luaEnvLock) {
                IntPtr _L = L;
                int oldTop = LuaAPI.lua_gettop(_L);
                int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                if (LuaAPI.xluaL_loadbuffer(_L, bytes, bytes.Length, chunkName) == 0) {
                    if (LuaAPI.lua_pcall(_L, 0, -1, errFunc) == 0) {
                        LuaAPI.lua_remove(_L, errFunc);
                        return translator.popValues(_L, oldTop);
                    }
                }
                ThrowExceptionFromError(oldTop);
                return null;
            }
        }

        public void ThrowExceptionFromError(int oldTop) {
            lock (luaEnvLock) {
                object err = translator.GetObject(L, -1, typeof(object));
                LuaAPI.lua_settop(L, oldTop);
                Exception ex = err as Exception;
                if (ex != null) {
                    throw ex;
                }
                if (err == null) {
                    err = "Unknown Lua Error";
                }
                throw new LuaException(err.ToString());
            }
        }

        public void Dispose() {
            lock (luaEnvLock) {
                if (rawL == IntPtr.Zero) {
                    return;
                }
                if (!translator.AllDelegateBridgeReleased()) {
                    throw new InvalidOperationException("try to dispose a LuaEnv with C# callback!");
                }
                // Closing runs the __gc of every C# object still referenced from Lua, which needs the translator.
                LuaAPI.lua_close(rawL);
                ObjectTranslatorPool.Instance.Remove(rawL);
                rawL = IntPtr.Zero;
            }
        }
    }
}
