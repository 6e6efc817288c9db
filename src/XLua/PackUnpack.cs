// xLua generated code (PackUnpack part): struct fields copied into and out of struct userdata, and read from Lua tables, for the value types the generated pushers handle.
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public static partial class CopyByValue
    {
        /// <summary>
        /// Writes the three components as consecutive 4-byte ints at offset, offset+4 and offset+8,
        /// so a Vector3 fills 12 bytes of buff. It returns false as soon as one int write fails;
        /// components already handed to the int Pack are not undone.
        /// </summary>
        public static bool Pack(IntPtr buff, int offset, UnityEngine.Vector3 field)
        {
            // SingleToInt32Bits copies the float's exact bit pattern, so -0.0, NaN and infinities
            // travel unchanged instead of being rounded or converted numerically.
            if(!Pack(buff, offset, BitConverter.SingleToInt32Bits(field.x)))
            {
                return false;
            }
            if(!Pack(buff, offset + 4, BitConverter.SingleToInt32Bits(field.y)))
            {
                return false;
            }
            if(!Pack(buff, offset + 8, BitConverter.SingleToInt32Bits(field.z)))
            {
                return false;
            }
            // Reached only when all three int writes reported success.
            return true;
        }
        
        /// <summary>
        /// Mirror of the Vector3 Pack: reads ints from offset, offset+4 and offset+8 and turns each
        /// back into a float bit-for-bit. A value packed and then unpacked at the same offset comes
        /// back identical.
        /// </summary>
        public static bool UnPack(IntPtr buff, int offset, out UnityEngine.Vector3 field)
        {
            // The out parameter must be assigned before any early return, so a failed read yields
            // the components read so far with the rest left at zero. For example, a failure on y
            // leaves x set and y and z at 0.
            field = default(UnityEngine.Vector3);
            int i_x;
            if(!UnPack(buff, offset, out i_x))
            {
                return false;
            }
            // Int32BitsToSingle reinterprets the stored bits rather than converting the number,
            // which keeps the round trip exact.
            field.x = BitConverter.Int32BitsToSingle(i_x);
            int i_y;
            if(!UnPack(buff, offset + 4, out i_y))
            {
                return false;
            }
            field.y = BitConverter.Int32BitsToSingle(i_y);
            int i_z;
            if(!UnPack(buff, offset + 8, out i_z))
            {
                return false;
            }
            field.z = BitConverter.Int32BitsToSingle(i_z);
            return true;
        }
        
        /// <summary>
        /// Same layout as Vector3 with w added at offset+12, so a Vector4 fills 16 bytes and the
        /// order is x, y, z, w.
        /// </summary>
        public static bool Pack(IntPtr buff, int offset, UnityEngine.Vector4 field)
        {
            if(!Pack(buff, offset, BitConverter.SingleToInt32Bits(field.x)))
            {
                return false;
            }
            if(!Pack(buff, offset + 4, BitConverter.SingleToInt32Bits(field.y)))
            {
                return false;
            }
            if(!Pack(buff, offset + 8, BitConverter.SingleToInt32Bits(field.z)))
            {
                return false;
            }
            if(!Pack(buff, offset + 12, BitConverter.SingleToInt32Bits(field.w)))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Reads x, y, z, w from offsets 0, 4, 8 and 12 relative to offset, stopping at the first
        /// failing read with the later components left at zero.
        /// </summary>
        public static bool UnPack(IntPtr buff, int offset, out UnityEngine.Vector4 field)
        {
            field = default(UnityEngine.Vector4);
            int i_x;
            if(!UnPack(buff, offset, out i_x))
            {
                return false;
            }
            field.x = BitConverter.Int32BitsToSingle(i_x);
            int i_y;
            if(!UnPack(buff, offset + 4, out i_y))
            {
                return false;
            }
            field.y = BitConverter.Int32BitsToSingle(i_y);
            int i_z;
            if(!UnPack(buff, offset + 8, out i_z))
            {
                return false;
            }
            field.z = BitConverter.Int32BitsToSingle(i_z);
            int i_w;
            if(!UnPack(buff, offset + 12, out i_w))
            {
                return false;
            }
            field.w = BitConverter.Int32BitsToSingle(i_w);
            return true;
        }
        
        /// <summary>
        /// Colour channels are stored in r, g, b, a order at offsets 0, 4, 8 and 12, taking 16
        /// bytes, with each float written as its raw 32-bit pattern.
        /// </summary>
        public static bool Pack(IntPtr buff, int offset, UnityEngine.Color field)
        {
            if(!Pack(buff, offset, BitConverter.SingleToInt32Bits(field.r)))
            {
                return false;
            }
            if(!Pack(buff, offset + 4, BitConverter.SingleToInt32Bits(field.g)))
            {
                return false;
            }
            if(!Pack(buff, offset + 8, BitConverter.SingleToInt32Bits(field.b)))
            {
                return false;
            }
            if(!Pack(buff, offset + 12, BitConverter.SingleToInt32Bits(field.a)))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Reverses the Color Pack with the same channel order and offsets. A failed read returns
        /// false with the earlier channels set and the rest still zero from default.
        /// </summary>
        public static bool UnPack(IntPtr buff, int offset, out UnityEngine.Color field)
        {
            field = default(UnityEngine.Color);
            int i_r;
            if(!UnPack(buff, offset, out i_r))
            {
                return false;
            }
            field.r = BitConverter.Int32BitsToSingle(i_r);
            int i_g;
            if(!UnPack(buff, offset + 4, out i_g))
            {
                return false;
            }
            field.g = BitConverter.Int32BitsToSingle(i_g);
            int i_b;
            if(!UnPack(buff, offset + 8, out i_b))
            {
                return false;
            }
            field.b = BitConverter.Int32BitsToSingle(i_b);
            int i_a;
            if(!UnPack(buff, offset + 12, out i_a))
            {
                return false;
            }
            field.a = BitConverter.Int32BitsToSingle(i_a);
            return true;
        }
        
        /// <summary>
        /// Quaternion uses the same 16-byte x, y, z, w layout as Vector4, so the two share one
        /// offset scheme but are packed through separate overloads.
        /// </summary>
        public static bool Pack(IntPtr buff, int offset, UnityEngine.Quaternion field)
        {
            if(!Pack(buff, offset, BitConverter.SingleToInt32Bits(field.x)))
            {
                return false;
            }
            if(!Pack(buff, offset + 4, BitConverter.SingleToInt32Bits(field.y)))
            {
                return false;
            }
            if(!Pack(buff, offset + 8, BitConverter.SingleToInt32Bits(field.z)))
            {
                return false;
            }
            if(!Pack(buff, offset + 12, BitConverter.SingleToInt32Bits(field.w)))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Rebuilds the Quaternion component by component in the packed order. Any failed read
        /// returns false with the later components left at zero.
        /// </summary>
        public static bool UnPack(IntPtr buff, int offset, out UnityEngine.Quaternion field)
        {
            field = default(UnityEngine.Quaternion);
            int i_x;
            if(!UnPack(buff, offset, out i_x))
            {
                return false;
            }
            field.x = BitConverter.Int32BitsToSingle(i_x);
            int i_y;
            if(!UnPack(buff, offset + 4, out i_y))
            {
                return false;
            }
            field.y = BitConverter.Int32BitsToSingle(i_y);
            int i_z;
            if(!UnPack(buff, offset + 8, out i_z))
            {
                return false;
            }
            field.z = BitConverter.Int32BitsToSingle(i_z);
            int i_w;
            if(!UnPack(buff, offset + 12, out i_w))
            {
                return false;
            }
            field.w = BitConverter.Int32BitsToSingle(i_w);
            return true;
        }
        
        /// <summary>
        /// Nests two Vector3 packs, origin at offset and direction at offset+12, so a Ray occupies
        /// 24 bytes.
        /// </summary>
        public static bool Pack(IntPtr buff, int offset, UnityEngine.Ray field)
        {
            if(!Pack(buff, offset, field.origin))
            {
                return false;
            }
            // The 12-byte step equals the size one Vector3 Pack writes. If the Vector3 layout
            // changes, this offset must change too.
            if(!Pack(buff, offset + 12, field.direction))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Reads origin from offset and direction from offset+12 via the Vector3 UnPack. Each is
        /// read into a local first and then assigned, because properties cannot be passed as out
        /// arguments.
        /// </summary>
        public static bool UnPack(IntPtr buff, int offset, out UnityEngine.Ray field)
        {
            field = default(UnityEngine.Ray);
            UnityEngine.Vector3 f_origin;
            if(!UnPack(buff, offset, out f_origin))
            {
                return false;
            }
            field.origin = f_origin;
            UnityEngine.Vector3 f_direction;
            if(!UnPack(buff, offset + 12, out f_direction))
            {
                return false;
            }
            field.direction = f_direction;
            return true;
        }
        
        /// <summary>
        /// Packs center then extents as two Vector3 values, center at offset and extents at
        /// offset+12, 24 bytes in total.
        /// </summary>
        public static bool Pack(IntPtr buff, int offset, UnityEngine.Bounds field)
        {
            if(!Pack(buff, offset, field.center))
            {
                return false;
            }
            if(!Pack(buff, offset + 12, field.extents))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Reads center and extents back from the 24-byte layout Pack writes. If the second read
        /// fails, center is already set while extents stays at its default.
        /// </summary>
        public static bool UnPack(IntPtr buff, int offset, out UnityEngine.Bounds field)
        {
            field = default(UnityEngine.Bounds);
            UnityEngine.Vector3 f_center;
            if(!UnPack(buff, offset, out f_center))
            {
                return false;
            }
            field.center = f_center;
            UnityEngine.Vector3 f_extents;
            if(!UnPack(buff, offset + 12, out f_extents))
            {
                return false;
            }
            field.extents = f_extents;
            return true;
        }
        
        /// <summary>
        /// Builds a Vector2 from a Lua table at idx by looking up the keys "x" and "y". A missing
        /// key leaves that component at 0 instead of failing, and the method returns no success
        /// flag.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, IntPtr L, int idx, out UnityEngine.Vector2 val)
        {
            val = new UnityEngine.Vector2();
            // top is the stack height before any lookup. Each loaded field lands at top+1, so that
            // slot is where translator.Get reads.
            int top = LuaAPI.lua_gettop(L);
            
            // Only when LoadField returns true is the value at top+1 converted into the component.
            // Otherwise the component keeps its zero.
            if (Utils.LoadField(L, idx, "x"))
            {
                translator.Get(L, top + 1, out val.x);
            }
            // The pop runs whether or not LoadField succeeded, so each lookup must leave one slot
            // to remove. This brings the stack back to top before the next key is loaded, keeping
            // top+1 valid.
            LuaAPI.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "y"))
            {
                translator.Get(L, top + 1, out val.y);
            }
            LuaAPI.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Same field-by-field scheme as the Vector2 reader with keys "x", "y" and "z", each one
        /// loaded, read at top+1 and popped in turn.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, IntPtr L, int idx, out UnityEngine.Vector3 val)
        {
            val = new UnityEngine.Vector3();
            int top = LuaAPI.lua_gettop(L);
            
            if (Utils.LoadField(L, idx, "x"))
            {
                translator.Get(L, top + 1, out val.x);
            }
            LuaAPI.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "y"))
            {
                translator.Get(L, top + 1, out val.y);
            }
            LuaAPI.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "z"))
            {
                translator.Get(L, top + 1, out val.z);
            }
            LuaAPI.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads keys "x", "y", "z" and "w". For example, the table {x=1, w=2} gives (1, 0, 0, 2),
        /// since absent keys keep the zeros from the constructor.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, IntPtr L, int idx, out UnityEngine.Vector4 val)
        {
            val = new UnityEngine.Vector4();
            int top = LuaAPI.lua_gettop(L);
            
            if (Utils.LoadField(L, idx, "x"))
            {
                translator.Get(L, top + 1, out val.x);
            }
            LuaAPI.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "y"))
            {
                translator.Get(L, top + 1, out val.y);
            }
            LuaAPI.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "z"))
            {
                translator.Get(L, top + 1, out val.z);
            }
            LuaAPI.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "w"))
            {
                translator.Get(L, top + 1, out val.w);
            }
            LuaAPI.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Colour fields are looked up by the keys "r", "g", "b" and "a", not by x/y/z/w. Any
        /// channel missing from the table stays at 0, including alpha.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, IntPtr L, int idx, out UnityEngine.Color val)
        {
            val = new UnityEngine.Color();
            int top = LuaAPI.lua_gettop(L);
            
            if (Utils.LoadField(L, idx, "r"))
            {
                translator.Get(L, top + 1, out val.r);
            }
            LuaAPI.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "g"))
            {
                translator.Get(L, top + 1, out val.g);
            }
            LuaAPI.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "b"))
            {
                translator.Get(L, top + 1, out val.b);
            }
            LuaAPI.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "a"))
            {
                translator.Get(L, top + 1, out val.a);
            }
            LuaAPI.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads "x", "y", "z" and "w" into the Quaternion's fields as stored, with no
        /// normalisation here. A table missing every key yields an all-zero quaternion rather than
        /// the identity.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, IntPtr L, int idx, out UnityEngine.Quaternion val)
        {
            val = new UnityEngine.Quaternion();
            int top = LuaAPI.lua_gettop(L);
            
            if (Utils.LoadField(L, idx, "x"))
            {
                translator.Get(L, top + 1, out val.x);
            }
            LuaAPI.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "y"))
            {
                translator.Get(L, top + 1, out val.y);
            }
            LuaAPI.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "z"))
            {
                translator.Get(L, top + 1, out val.z);
            }
            LuaAPI.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "w"))
            {
                translator.Get(L, top + 1, out val.w);
            }
            LuaAPI.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads "origin" and "direction" from the table. Each nested value is converted by
        /// translator.Get, so it may itself be a table or another form that Get accepts for
        /// Vector3.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, IntPtr L, int idx, out UnityEngine.Ray val)
        {
            val = new UnityEngine.Ray();
            int top = LuaAPI.lua_gettop(L);
            
            if (Utils.LoadField(L, idx, "origin"))
            {
                // Ray exposes origin as a property, which cannot be an out argument, so the value
                // is copied to a local, filled and written back.
                var origin = val.origin;
                translator.Get(L, top + 1, out origin);
                val.origin = origin;
            }
            LuaAPI.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "direction"))
            {
                var direction = val.direction;
                translator.Get(L, top + 1, out direction);
                val.direction = direction;
            }
            LuaAPI.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Builds Bounds from table keys "center" and "extents", each read as a Vector3 through the
        /// same load, read at top+1 and pop cycle.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, IntPtr L, int idx, out UnityEngine.Bounds val)
        {
            val = new UnityEngine.Bounds();
            int top = LuaAPI.lua_gettop(L);
            
            if (Utils.LoadField(L, idx, "center"))
            {
                var center = val.center;
                translator.Get(L, top + 1, out center);
                val.center = center;
            }
            LuaAPI.lua_pop(L, 1);
            
            // The extents property is read into a local, filled by Get and assigned back, the same
            // copy-out pattern as center, since a property cannot be passed by out.
            if (Utils.LoadField(L, idx, "extents"))
            {
                var extents = val.extents;
                translator.Get(L, top + 1, out extents);
                val.extents = extents;
            }
            LuaAPI.lua_pop(L, 1);
        }
    }
}
