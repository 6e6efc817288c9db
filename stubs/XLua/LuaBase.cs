// Stand-in for xLua's runtime (XLua.LuaBase, XLua.DelegateBridgeBase): a registry reference to a Lua value held by C#, and the base of the generated DelegateBridge.
using System;
using System.Collections.Generic;

namespace XLua {
    public abstract class LuaBase {
        protected readonly int luaReference;
        protected readonly LuaEnv luaEnv;

        public LuaBase(int reference, LuaEnv luaenv) {
            luaReference = reference;
            luaEnv = luaenv;
        }
    }

    public abstract class DelegateBridgeBase : LuaBase {
        protected int errorFuncRef;
        Dictionary<Type, Delegate> delegates;

        public DelegateBridgeBase(int reference, LuaEnv luaenv) : base(reference, luaenv) {
            errorFuncRef = luaenv.errorFuncRef;
        }

        // The generated DelegateBridge maps each delegate type it was generated for to one of its methods.
        public virtual Delegate GetDelegateByType(Type type) {
            return null;
        }

        internal bool TryGetDelegate(Type type, out Delegate value) {
            value = null;
            return delegates != null && delegates.TryGetValue(type, out value);
        }

        internal void AddDelegate(Type type, Delegate value) {
            if (delegates == null) {
                delegates = new Dictionary<Type, Delegate>();
            }
            delegates[type] = value;
        }
    }
}
