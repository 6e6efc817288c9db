// Stand-in for xLua's runtime (XLua.LuaException): the exception a Lua error becomes on the C# side.
using System;

namespace XLua {
    public class LuaException : Exception {
        public LuaException(string message) : base(message) {
        }
    }
}
