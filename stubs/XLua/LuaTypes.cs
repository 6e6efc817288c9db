// Stand-in for xLua's runtime (XLua.LuaTypes, XLua.LuaIndexes): Lua's value types and the registry pseudo-index of stock Lua 5.4.
namespace XLua {
    public enum LuaTypes {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8
    }

    public class LuaIndexes {
        // -LUAI_MAXSTACK - 1000 with the stock LUAI_MAXSTACK of 1000000.
        public const int LUA_REGISTRYINDEX = -1001000;
    }
}
