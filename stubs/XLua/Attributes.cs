// Stand-in for xLua's runtime (XLua.HotfixAttribute, XLua.LuaCallCSharpAttribute, MonoPInvokeCallbackAttribute): markers read only by xLua's code generator.
using System;

namespace XLua {
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
    public class HotfixAttribute : Attribute {
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Delegate)]
    public class LuaCallCSharpAttribute : Attribute {
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute {
        public MonoPInvokeCallbackAttribute(Type t) {
        }
    }
}

namespace AOT {
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute {
        public MonoPInvokeCallbackAttribute(Type t) {
        }
    }
}
