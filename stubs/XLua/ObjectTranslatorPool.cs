// Stand-in for xLua's runtime (XLua.ObjectTranslatorPool): finds the translator of a Lua state, or of the main state of a coroutine.
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua {
    public class ObjectTranslatorPool {
        static readonly ObjectTranslatorPool instance = new ObjectTranslatorPool();

        public static ObjectTranslatorPool Instance {
            get { return instance; }
        }

        readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();

        public void Add(IntPtr L, ObjectTranslator translator) {
            lock (translators) {
                translators[L] = translator;
            }
        }

        public ObjectTranslator Find(IntPtr L) {
            lock (translators) {
                ObjectTranslator translator;
                if (translators.TryGetValue(L, out translator)) {
                    return translator;
                }
                // A coroutine: its registry's LUA_RIDX_MAINTHREAD (1) is the state the translator was made for.
                LuaAPI.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, 1);
                IntPtr main = LuaAPI.lua_tothread(L, -1);
                LuaAPI.lua_pop(L, 1);
                if (translators.TryGetValue(main, out translator)) {
                    return translator;
                }
                return null;
            }
        }

        public void Remove(IntPtr L) {
            lock (translators) {
                translators.Remove(L);
            }
        }
    }
}
