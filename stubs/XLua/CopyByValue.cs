// Stand-in for xLua's runtime (XLua.CopyByValue): value types copied into and out of struct userdata (header: int -1, uint length; then the data) and read from Lua tables.
using System;
using System.Runtime.InteropServices;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua {
    public static partial class CopyByValue {
        // False unless p is a struct userdata with room for size bytes at offset.
        static bool fits(IntPtr p, int offset, int size) {
            return Marshal.ReadInt32(p, 0) == -1 && offset >= 0 && (long)(uint)Marshal.ReadInt32(p, 4) >= offset + size;
        }

        public static bool Pack(IntPtr buff, int offset, int field) {
            if (!fits(buff, offset, 4)) {
                return false;
            }
            Marshal.WriteInt32(buff, LuaAPI.STRUCT_HEADER + offset, field);
            return true;
        }

        public static bool UnPack(IntPtr buff, int offset, out int field) {
            field = 0;
            if (!fits(buff, offset, 4)) {
                return false;
            }
            field = Marshal.ReadInt32(buff, LuaAPI.STRUCT_HEADER + offset);
            return true;
        }

        static bool packFloat(IntPtr buff, int offset, float field) {
            return Pack(buff, offset, BitConverter.SingleToInt32Bits(field));
        }

        static bool unPackFloat(IntPtr buff, int offset, out float field) {
            int bits;
            bool ok = UnPack(buff, offset, out bits);
            field = BitConverter.Int32BitsToSingle(bits);
            return ok;
        }

        public static bool Pack(IntPtr buff, int offset, UnityEngine.Vector2 field) {
            return packFloat(buff, offset, field.x) && packFloat(buff, offset + 4, field.y);
        }

        public static bool UnPack(IntPtr buff, int offset, out UnityEngine.Vector2 field) {
            field = default(UnityEngine.Vector2);
            return unPackFloat(buff, offset, out field.x) && unPackFloat(buff, offset + 4, out field.y);
        }

        public static bool Pack(IntPtr buff, int offset, UnityEngine.Ray2D field) {
            return Pack(buff, offset, field.origin) && Pack(buff, offset + 8, field.direction);
        }

        public static bool UnPack(IntPtr buff, int offset, out UnityEngine.Ray2D field) {
            field = default(UnityEngine.Ray2D);
            UnityEngine.Vector2 origin;
            UnityEngine.Vector2 direction;
            if (!UnPack(buff, offset, out origin) || !UnPack(buff, offset + 8, out direction)) {
                return false;
            }
            field.origin = origin;
            field.direction = direction;
            return true;
        }

        public static void UnPack(ObjectTranslator translator, IntPtr L, int idx, out UnityEngine.Ray2D val) {
            val = new UnityEngine.Ray2D();
            int top = LuaAPI.lua_gettop(L);
            if (Utils.LoadField(L, idx, "origin")) {
                UnityEngine.Vector2 origin = val.origin;
                translator.Get(L, top + 1, out origin);
                val.origin = origin;
            }
            LuaAPI.lua_pop(L, 1);
            if (Utils.LoadField(L, idx, "direction")) {
                UnityEngine.Vector2 direction = val.direction;
                translator.Get(L, top + 1, out direction);
                val.direction = direction;
            }
            LuaAPI.lua_pop(L, 1);
        }
    }
}
