// xLua generated code (WrapPusher part): per-type push/get/update of the Unity, EasyTouch and NGUI value types that ObjectTranslator.Registration.cs registers, and the hook that adds that initer.
using System;
using XLua.LuaDLL;

namespace XLua
{
    public partial class ObjectTranslator
    {
        // .NET runs the initialisers of static fields of a class without a static constructor only
        // when one of its static fields is first read; with this constructor the dummy objects
        // below are made before the first translator, so their initers are added before the
        // LuaEnv runs them.
        static ObjectTranslator()
        {
        }
        
        private partial class IniterAdderUnityEngineVector2
        {
            /// <summary>
            /// Runs once, on the first use of this nested class, which is the creation of the dummy
            /// instance in the static field below. Because of that, the registration is tied to
            /// ObjectTranslator's own type initialisation instead of to any explicit call.
            /// </summary>
            static IniterAdderUnityEngineVector2()
            {
                // Init is handed to LuaEnv as a delegate. Nothing in this file calls it directly,
                // so LuaEnv decides when it runs.
                LuaEnv.AddIniter(Init);
            }
        }
        
        /// <summary>
        /// The instance is built only for its side effect: constructing it forces the nested
        /// class's static constructor to run, and that constructor makes the AddIniter call. If
        /// this field were removed or made lazy, Init would stay unregistered until something else
        /// first touched the nested class.
        /// </summary>
        static IniterAdderUnityEngineVector2 s_IniterAdderUnityEngineVector2_dumb_obj = new IniterAdderUnityEngineVector2();
        /// <summary>
        /// Returns the same dummy instance. Reading it changes nothing, because the registration
        /// already happened when the static field was initialised.
        /// </summary>
        static IniterAdderUnityEngineVector2 IniterAdderUnityEngineVector2_dumb_obj {get{return s_IniterAdderUnityEngineVector2_dumb_obj;}}
        
        /// <summary>
        /// Per-translator cache of the xLua type id used to tag Vector2 userdata; -1 means it has
        /// not been fetched yet. Only PushUnityEngineVector2 assigns it, so Get and Update compare
        /// userdata tags against whatever Push has stored on this instance. It is an instance
        /// field, so each ObjectTranslator keeps its own value.
        /// </summary>
        int UnityEngineVector2_TypeID = -1;
        
        /// <summary>
        /// Pushes a Vector2 as a by-value userdata rather than as a boxed object reference. Each
        /// call allocates a fresh block, copies the two floats into it and tags the block with the
        /// cached type id, so Get and Update can recognise it later. On normal return the stack has
        /// grown by exactly one value, the new userdata.
        /// </summary>
        public void PushUnityEngineVector2(System.IntPtr L, UnityEngine.Vector2 val)
        {
            // Lazy lookup: only the first push on this translator pays for getTypeId, and later
            // pushes reuse the cached number.
            if (UnityEngineVector2_TypeID == -1)
            {
                bool is_first;
                // getTypeId resolves the id for typeof(UnityEngine.Vector2) on this state. Its out
                // flag has to be received because of the signature, but it is not read afterwards.
                UnityEngineVector2_TypeID = getTypeId(L, typeof(UnityEngine.Vector2), out is_first);
            }
            
            // 8 bytes holds two 4-byte floats, x and y. xlua_pushstruct pushes the userdata and
            // returns the address of its data area, and Pack fills that area from offset 0. This
            // size must match what CopyByValue writes and reads for Vector2, or the copy would run
            // past the block or leave bytes unset.
            IntPtr buff = Lua.xlua_pushstruct(L, 8u, UnityEngineVector2_TypeID);
            // Pack reports failure by returning false, and that becomes an exception here. The
            // userdata has already been pushed at this point, so the stack still holds it when the
            // exception leaves the method.
            if (!CopyByValue.Pack(buff, 0, val))
            {
                throw new Exception("pack fail fail for UnityEngine.Vector2 ,value=" + val);
            }
        }
        
        /// <summary>
        /// Reads a Vector2 from stack slot index in one of three ways, chosen by the Lua type: a
        /// tagged userdata is copied out byte-wise, a table is converted field by field, and
        /// anything else goes to the generic caster for the type.
        /// </summary>
        public void Get(System.IntPtr L, int index, out UnityEngine.Vector2 val)
        {
            // The Lua type is read once and decides the branch. No branch pops or pushes anything,
            // so the stack is left as it was.
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // A userdata with any other tag is rejected before any bytes are read. For
                // example, a pushed Vector3 would otherwise have its first 8 bytes taken as x and
                // y.
                if (Lua.xlua_gettypeid(L, index) != UnityEngineVector2_TypeID)
                {
                    throw new Exception("invalid userdata for UnityEngine.Vector2");
                }
                
                // lua_touserdata yields the same data address that xlua_pushstruct returned when
                // the value was pushed. UnPack reads the two floats from offset 0 into val.
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.UnPack(buff, 0, out val))
                {
                    throw new Exception("unpack fail for UnityEngine.Vector2");
                }
            }
            else if (type == LuaTypes.LUA_TTABLE)
            {
                // A Lua table is converted by the CopyByValue.UnPack overload that takes this
                // translator, the state and the slot, rather than from raw memory. Unlike the
                // userdata branch, this call's result is not tested here.
                CopyByValue.UnPack(this, L, index, out val);
            }
            else
            {
                // Values that are neither userdata nor table, such as nil, numbers or strings, are
                // passed to the caster registered for typeof(UnityEngine.Vector2), with null as
                // its third argument. The caster's object result is then unboxed: a null result
                // throws NullReferenceException, and a boxed value of another type throws
                // InvalidCastException.
                val = (UnityEngine.Vector2)objectCasters.GetCaster(typeof(UnityEngine.Vector2))(L, index, null);
            }
        }
        
        /// <summary>
        /// Overwrites the contents of an existing Vector2 userdata in place, so every Lua reference
        /// to that same userdata sees val afterwards. Nothing is pushed or popped. Only the
        /// userdata branch exists, so a table at index is refused even though Get accepts one.
        /// </summary>
        public void UpdateUnityEngineVector2(System.IntPtr L, int index, UnityEngine.Vector2 val)
        {
            // The slot must hold a full userdata carrying the Vector2 tag. Every other Lua type
            // falls to the final throw.
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != UnityEngineVector2_TypeID)
                {
                    throw new Exception("invalid userdata for UnityEngine.Vector2");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Pack writes the 8 bytes at offset 0 of the block that already exists; no new
                // userdata is allocated.
                if (!CopyByValue.Pack(buff, 0, val))
                {
                    throw new Exception("pack fail for UnityEngine.Vector2 ,value=" + val);
                }
            }
            else
            {
                // The message carries the LuaTypes value actually found, for example LUA_TTABLE
                // when a table was passed.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// A separate id cache for Vector3, filled only by its Push method, so each struct type is
        /// tagged with its own number.
        /// </summary>
        int UnityEngineVector3_TypeID = -1;
        
        /// <summary>
        /// Same push pattern as for Vector2, with a 12-byte block.
        /// </summary>
        public void PushUnityEngineVector3(System.IntPtr L, UnityEngine.Vector3 val)
        {
            if (UnityEngineVector3_TypeID == -1)
            {
                bool is_first;
                UnityEngineVector3_TypeID = getTypeId(L, typeof(UnityEngine.Vector3), out is_first);
            }
            
            // 12 bytes holds three floats. For example, Vector3(1, 2, 3) stores 1 at offset 0, 2
            // at offset 4 and 3 at offset 8.
            IntPtr buff = Lua.xlua_pushstruct(L, 12u, UnityEngineVector3_TypeID);
            if (!CopyByValue.Pack(buff, 0, val))
            {
                throw new Exception("pack fail fail for UnityEngine.Vector3 ,value=" + val);
            }
        }
        
        public void Get(System.IntPtr L, int index, out UnityEngine.Vector3 val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // The tag comparison is what tells a Vector3 block apart from other struct
                // userdata. The raw bytes carry no type information of their own.
                if (Lua.xlua_gettypeid(L, index) != UnityEngineVector3_TypeID)
                {
                    throw new Exception("invalid userdata for UnityEngine.Vector3");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.UnPack(buff, 0, out val))
                {
                    throw new Exception("unpack fail for UnityEngine.Vector3");
                }
            }
            else if (type == LuaTypes.LUA_TTABLE)
            {
                // A table such as one with x, y and z fields is converted through the
                // translator-aware UnPack overload instead of being read from memory.
                CopyByValue.UnPack(this, L, index, out val);
            }
            else
            {
                // Non-userdata, non-table values are handed to the Vector3 caster. Its result is
                // unboxed, so a null result throws.
                val = (UnityEngine.Vector3)objectCasters.GetCaster(typeof(UnityEngine.Vector3))(L, index, null);
            }
        }
        
        /// <summary>
        /// Writes val into an existing Vector3 userdata in place. Any Lua variable holding that
        /// userdata observes the change.
        /// </summary>
        public void UpdateUnityEngineVector3(System.IntPtr L, int index, UnityEngine.Vector3 val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != UnityEngineVector3_TypeID)
                {
                    throw new Exception("invalid userdata for UnityEngine.Vector3");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // All 12 bytes at offset 0 are overwritten.
                if (!CopyByValue.Pack(buff, 0, val))
                {
                    throw new Exception("pack fail for UnityEngine.Vector3 ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Vector4's type id cache follows the same -1-until-pushed rule.
        /// </summary>
        int UnityEngineVector4_TypeID = -1;
        
        public void PushUnityEngineVector4(System.IntPtr L, UnityEngine.Vector4 val)
        {
            if (UnityEngineVector4_TypeID == -1)
            {
                bool is_first;
                UnityEngineVector4_TypeID = getTypeId(L, typeof(UnityEngine.Vector4), out is_first);
            }
            
            // 16 bytes holds four floats: x, y, z and w.
            IntPtr buff = Lua.xlua_pushstruct(L, 16u, UnityEngineVector4_TypeID);
            if (!CopyByValue.Pack(buff, 0, val))
            {
                throw new Exception("pack fail fail for UnityEngine.Vector4 ,value=" + val);
            }
        }
        
        public void Get(System.IntPtr L, int index, out UnityEngine.Vector4 val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // A Color or Quaternion userdata is also 16 bytes, but carries a different tag and
                // is rejected here.
                if (Lua.xlua_gettypeid(L, index) != UnityEngineVector4_TypeID)
                {
                    throw new Exception("invalid userdata for UnityEngine.Vector4");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.UnPack(buff, 0, out val))
                {
                    throw new Exception("unpack fail for UnityEngine.Vector4");
                }
            }
            else if (type == LuaTypes.LUA_TTABLE)
            {
                CopyByValue.UnPack(this, L, index, out val);
            }
            else
            {
                // Same caster fallback as the other structs, unboxed to Vector4.
                val = (UnityEngine.Vector4)objectCasters.GetCaster(typeof(UnityEngine.Vector4))(L, index, null);
            }
        }
        
        public void UpdateUnityEngineVector4(System.IntPtr L, int index, UnityEngine.Vector4 val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != UnityEngineVector4_TypeID)
                {
                    throw new Exception("invalid userdata for UnityEngine.Vector4");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Overwrites all four floats of the existing block.
                if (!CopyByValue.Pack(buff, 0, val))
                {
                    throw new Exception("pack fail for UnityEngine.Vector4 ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Color's own id cache, assigned only on the first PushUnityEngineColor call for this
        /// translator.
        /// </summary>
        int UnityEngineColor_TypeID = -1;
        
        public void PushUnityEngineColor(System.IntPtr L, UnityEngine.Color val)
        {
            if (UnityEngineColor_TypeID == -1)
            {
                bool is_first;
                UnityEngineColor_TypeID = getTypeId(L, typeof(UnityEngine.Color), out is_first);
            }
            
            // 16 bytes holds the r, g, b and a floats. This is the same size as Vector4 and
            // Quaternion, so only the type-id tag lets Get tell these three apart.
            IntPtr buff = Lua.xlua_pushstruct(L, 16u, UnityEngineColor_TypeID);
            if (!CopyByValue.Pack(buff, 0, val))
            {
                throw new Exception("pack fail fail for UnityEngine.Color ,value=" + val);
            }
        }
        
        public void Get(System.IntPtr L, int index, out UnityEngine.Color val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // Without this tag check, a Vector4 userdata would be silently read as a Color,
                // because both layouts are four floats at offsets 0, 4, 8 and 12.
                if (Lua.xlua_gettypeid(L, index) != UnityEngineColor_TypeID)
                {
                    throw new Exception("invalid userdata for UnityEngine.Color");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.UnPack(buff, 0, out val))
                {
                    throw new Exception("unpack fail for UnityEngine.Color");
                }
            }
            else if (type == LuaTypes.LUA_TTABLE)
            {
                // Tables are converted through the translator overload, as for the vector types.
                CopyByValue.UnPack(this, L, index, out val);
            }
            else
            {
                val = (UnityEngine.Color)objectCasters.GetCaster(typeof(UnityEngine.Color))(L, index, null);
            }
        }
        
        public void UpdateUnityEngineColor(System.IntPtr L, int index, UnityEngine.Color val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != UnityEngineColor_TypeID)
                {
                    throw new Exception("invalid userdata for UnityEngine.Color");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Updating in place rewrites all four channels at once; there is no way here to
                // write a single channel.
                if (!CopyByValue.Pack(buff, 0, val))
                {
                    throw new Exception("pack fail for UnityEngine.Color ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Quaternion's id cache, filled lazily by its Push method.
        /// </summary>
        int UnityEngineQuaternion_TypeID = -1;
        
        public void PushUnityEngineQuaternion(System.IntPtr L, UnityEngine.Quaternion val)
        {
            if (UnityEngineQuaternion_TypeID == -1)
            {
                bool is_first;
                UnityEngineQuaternion_TypeID = getTypeId(L, typeof(UnityEngine.Quaternion), out is_first);
            }
            
            // 16 bytes holds x, y, z and w as four floats.
            IntPtr buff = Lua.xlua_pushstruct(L, 16u, UnityEngineQuaternion_TypeID);
            if (!CopyByValue.Pack(buff, 0, val))
            {
                throw new Exception("pack fail fail for UnityEngine.Quaternion ,value=" + val);
            }
        }
        
        public void Get(System.IntPtr L, int index, out UnityEngine.Quaternion val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != UnityEngineQuaternion_TypeID)
                {
                    throw new Exception("invalid userdata for UnityEngine.Quaternion");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // A false result from UnPack becomes an exception. When it succeeds, val holds the
                // four components exactly as stored, with no normalisation in this method.
                if (!CopyByValue.UnPack(buff, 0, out val))
                {
                    throw new Exception("unpack fail for UnityEngine.Quaternion");
                }
            }
            else if (type == LuaTypes.LUA_TTABLE)
            {
                CopyByValue.UnPack(this, L, index, out val);
            }
            else
            {
                // The fallback caster's object result is unboxed to Quaternion. A null or a
                // differently typed boxed value throws at the cast.
                val = (UnityEngine.Quaternion)objectCasters.GetCaster(typeof(UnityEngine.Quaternion))(L, index, null);
            }
        }
        
        public void UpdateUnityEngineQuaternion(System.IntPtr L, int index, UnityEngine.Quaternion val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != UnityEngineQuaternion_TypeID)
                {
                    throw new Exception("invalid userdata for UnityEngine.Quaternion");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.Pack(buff, 0, val))
                {
                    throw new Exception("pack fail for UnityEngine.Quaternion ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Ray's id cache, used by the three Ray methods below.
        /// </summary>
        int UnityEngineRay_TypeID = -1;
        
        public void PushUnityEngineRay(System.IntPtr L, UnityEngine.Ray val)
        {
            if (UnityEngineRay_TypeID == -1)
            {
                bool is_first;
                UnityEngineRay_TypeID = getTypeId(L, typeof(UnityEngine.Ray), out is_first);
            }
            
            // 24 bytes holds two Vector3 values of 12 bytes each, the origin and then the
            // direction, as six floats.
            IntPtr buff = Lua.xlua_pushstruct(L, 24u, UnityEngineRay_TypeID);
            if (!CopyByValue.Pack(buff, 0, val))
            {
                throw new Exception("pack fail fail for UnityEngine.Ray ,value=" + val);
            }
        }
        
        public void Get(System.IntPtr L, int index, out UnityEngine.Ray val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != UnityEngineRay_TypeID)
                {
                    throw new Exception("invalid userdata for UnityEngine.Ray");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Both vectors are read from the same block starting at offset 0, so the size
                // fixed at push time must match what UnPack reads for Ray.
                if (!CopyByValue.UnPack(buff, 0, out val))
                {
                    throw new Exception("unpack fail for UnityEngine.Ray");
                }
            }
            else if (type == LuaTypes.LUA_TTABLE)
            {
                CopyByValue.UnPack(this, L, index, out val);
            }
            else
            {
                val = (UnityEngine.Ray)objectCasters.GetCaster(typeof(UnityEngine.Ray))(L, index, null);
            }
        }
        
        public void UpdateUnityEngineRay(System.IntPtr L, int index, UnityEngine.Ray val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != UnityEngineRay_TypeID)
                {
                    throw new Exception("invalid userdata for UnityEngine.Ray");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // The whole 24-byte block is rewritten, origin and direction together.
                if (!CopyByValue.Pack(buff, 0, val))
                {
                    throw new Exception("pack fail for UnityEngine.Ray ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Bounds' id cache, filled only by PushUnityEngineBounds.
        /// </summary>
        int UnityEngineBounds_TypeID = -1;
        
        public void PushUnityEngineBounds(System.IntPtr L, UnityEngine.Bounds val)
        {
            if (UnityEngineBounds_TypeID == -1)
            {
                bool is_first;
                UnityEngineBounds_TypeID = getTypeId(L, typeof(UnityEngine.Bounds), out is_first);
            }
            
            // 24 bytes holds two Vector3 fields of 12 bytes each. This is the same size as Ray, so
            // the tag check in Get is the only thing that separates a Ray userdata from a Bounds
            // one.
            IntPtr buff = Lua.xlua_pushstruct(L, 24u, UnityEngineBounds_TypeID);
            if (!CopyByValue.Pack(buff, 0, val))
            {
                throw new Exception("pack fail fail for UnityEngine.Bounds ,value=" + val);
            }
        }
        
        public void Get(System.IntPtr L, int index, out UnityEngine.Bounds val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != UnityEngineBounds_TypeID)
                {
                    throw new Exception("invalid userdata for UnityEngine.Bounds");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.UnPack(buff, 0, out val))
                {
                    throw new Exception("unpack fail for UnityEngine.Bounds");
                }
            }
            else if (type == LuaTypes.LUA_TTABLE)
            {
                // A Lua table given where Bounds is expected is converted by the translator
                // overload, like the other structs.
                CopyByValue.UnPack(this, L, index, out val);
            }
            else
            {
                val = (UnityEngine.Bounds)objectCasters.GetCaster(typeof(UnityEngine.Bounds))(L, index, null);
            }
        }
        
        public void UpdateUnityEngineBounds(System.IntPtr L, int index, UnityEngine.Bounds val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != UnityEngineBounds_TypeID)
                {
                    throw new Exception("invalid userdata for UnityEngine.Bounds");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Overwrites both Vector3 fields of the existing block in place.
                if (!CopyByValue.Pack(buff, 0, val))
                {
                    throw new Exception("pack fail for UnityEngine.Bounds ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Ray2D's id cache, filled on its first push.
        /// </summary>
        int UnityEngineRay2D_TypeID = -1;
        
        public void PushUnityEngineRay2D(System.IntPtr L, UnityEngine.Ray2D val)
        {
            if (UnityEngineRay2D_TypeID == -1)
            {
                bool is_first;
                UnityEngineRay2D_TypeID = getTypeId(L, typeof(UnityEngine.Ray2D), out is_first);
            }
            
            // 16 bytes holds two Vector2 values of 8 bytes each, origin then direction. That is
            // four floats, the same size as Color or Quaternion.
            IntPtr buff = Lua.xlua_pushstruct(L, 16u, UnityEngineRay2D_TypeID);
            if (!CopyByValue.Pack(buff, 0, val))
            {
                throw new Exception("pack fail fail for UnityEngine.Ray2D ,value=" + val);
            }
        }
        
        /// <summary>
        /// Each enum type gets a pair of lazily filled ints, both starting at -1. TypeID tags the
        /// 4-byte userdata, as for the structs. EnumRef is a Lua registry reference to a table that
        /// caches one userdata per enum number, so repeated pushes of the same value can reuse it.
        /// </summary>
        int HedgehogTeamEasyTouchEasyTouchTriggerETTParameter_TypeID = -1;
        int HedgehogTeamEasyTouchEasyTouchTriggerETTParameter_EnumRef = -1;
        
        int HedgehogTeamEasyTouchEasyTouchTriggerETTType_TypeID = -1;
        int HedgehogTeamEasyTouchEasyTouchTriggerETTType_EnumRef = -1;
        
        int HedgehogTeamEasyTouchQuickBaseGameObjectType_TypeID = -1;
        int HedgehogTeamEasyTouchQuickBaseGameObjectType_EnumRef = -1;
        
        int HedgehogTeamEasyTouchQuickBaseDirectAction_TypeID = -1;
        int HedgehogTeamEasyTouchQuickBaseDirectAction_EnumRef = -1;
        
        int HedgehogTeamEasyTouchQuickBaseAffectedAxesAction_TypeID = -1;
        int HedgehogTeamEasyTouchQuickBaseAffectedAxesAction_EnumRef = -1;
        
        int HedgehogTeamEasyTouchQuickLongTapActionTriggering_TypeID = -1;
        int HedgehogTeamEasyTouchQuickLongTapActionTriggering_EnumRef = -1;
        
        int HedgehogTeamEasyTouchQuickPinchActionTiggering_TypeID = -1;
        int HedgehogTeamEasyTouchQuickPinchActionTiggering_EnumRef = -1;
        
        int HedgehogTeamEasyTouchQuickPinchActionPinchDirection_TypeID = -1;
        int HedgehogTeamEasyTouchQuickPinchActionPinchDirection_EnumRef = -1;
        
        /// <summary>
        /// Pushes an enum value as a 4-byte userdata, but at most once per distinct number: the
        /// first push of a number stores its userdata in the cached table, and later pushes of that
        /// number return the stored one. On every path the net stack change is one pushed value.
        /// </summary>
        public void PushHedgehogTeamEasyTouchQuickPinchActionPinchDirection(System.IntPtr L, HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection val)
        {
            // Because the EnumRef check sits inside this block, the cache table reference is set
            // up in the same call that first fetches the type id.
            if (HedgehogTeamEasyTouchQuickPinchActionPinchDirection_TypeID == -1)
            {
                bool is_first;
                HedgehogTeamEasyTouchQuickPinchActionPinchDirection_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection), out is_first);
                
                if (HedgehogTeamEasyTouchQuickPinchActionPinchDirection_EnumRef == -1)
                {
                    // LoadCSTable leaves the Lua-side table for this enum type on top of the
                    // stack, where luaL_ref picks it up.
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection));
                    // luaL_ref pops the table and stores it in the registry under a new integer
                    // key. That key is kept in EnumRef, and the registry keeps the table reachable
                    // for later lookups.
                    HedgehogTeamEasyTouchQuickPinchActionPinchDirection_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // A result of 1 means a userdata for (int)val is already cached in the table, and the
            // method returns with that userdata as its pushed value. As a result, pushing the same
            // enum value twice gives the very same userdata object, which Lua's raw equality on
            // userdata compares by identity.
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchQuickPinchActionPinchDirection_EnumRef) == 1)
            {
                return;
            }
            
            // 4 bytes holds the enum's underlying value as an int. For example, a member whose
            // value is 2 is stored as the int 2 at offset 0.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchQuickPinchActionPinchDirection_TypeID);
            // The enum is cast to int before packing, so this block stores the number, not the
            // member name.
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection ,value=" + val);
            }
            
            // The stack starts as [.., ud]. lua_getref makes it [.., ud, tbl], and
            // lua_pushvalue(-2) makes it [.., ud, tbl, ud]. rawseti then sets tbl[val] = ud and
            // pops the copy, leaving [.., ud, tbl], and the final pop leaves [.., ud].
            Lua.lua_getref(L, HedgehogTeamEasyTouchQuickPinchActionPinchDirection_EnumRef);
            Lua.lua_pushvalue(L, -2);
            // A raw set writes the table entry directly without any __newindex metamethod. The key
            // is the int value, so negative or zero enum values are stored as ordinary integer
            // keys.
            Lua.xlua_rawseti(L, -2, (int)val);
            // Popping the table leaves the new userdata as the top value, which is what callers
            // read. Without this pop, the cache table would sit where the result is expected.
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Unlike the struct readers, this Get has no table branch. Only a tagged userdata is read
        /// directly, and every other Lua value is handed to the caster.
        /// </summary>
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // The userdata must carry this enum's own tag. An EasyTouch enum from another
                // nested type with the same number is still rejected.
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickPinchActionPinchDirection_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // The block holds a plain int, so it is unpacked into e and only then converted to
                // the enum type.
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection");
                }
                // C# enum casts do not check membership. An int of 99 that matches no member still
                // produces an ActionPinchDirection whose underlying value is 99.
                val = (HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection)e;
            }
            else
            {
                // Any non-userdata value, a Lua number included, is resolved by the caster
                // registered for this enum type. Its object result is then unboxed, and a null
                // result throws.
                val = (HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection))(L, index, null);
            }
        }
        
        /// <summary>
        /// Writes (int)val over the 4 bytes of an existing userdata of this enum type. The cache
        /// table is neither read nor written here, and nothing is pushed.
        /// </summary>
        public void UpdateHedgehogTeamEasyTouchQuickPinchActionPinchDirection(System.IntPtr L, int index, HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickPinchActionPinchDirection_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // The new value is packed at offset 0 as an int, as in Push.
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// QuickSwipe has its own nested ActionTriggering type with its own pair of fields. Its
        /// userdata therefore carries a different tag from the QuickTap or QuickTouch ones, even
        /// when the numbers are equal.
        /// </summary>
        int HedgehogTeamEasyTouchQuickSwipeActionTriggering_TypeID = -1;
        int HedgehogTeamEasyTouchQuickSwipeActionTriggering_EnumRef = -1;
        
        public void PushHedgehogTeamEasyTouchQuickSwipeActionTriggering(System.IntPtr L, HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering val)
        {
            if (HedgehogTeamEasyTouchQuickSwipeActionTriggering_TypeID == -1)
            {
                bool is_first;
                HedgehogTeamEasyTouchQuickSwipeActionTriggering_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering), out is_first);
                
                if (HedgehogTeamEasyTouchQuickSwipeActionTriggering_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering));
                    HedgehogTeamEasyTouchQuickSwipeActionTriggering_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // The cache is keyed by the int value, so each distinct ActionTriggering value gets at
            // most one userdata per state.
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchQuickSwipeActionTriggering_EnumRef) == 1)
            {
                return;
            }
            
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchQuickSwipeActionTriggering_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering ,value=" + val);
            }
            
            // Same stack sequence as for the other enums: the new userdata is stored as
            // tbl[(int)val], then the table is popped so that the userdata stays on top.
            Lua.lua_getref(L, HedgehogTeamEasyTouchQuickSwipeActionTriggering_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickSwipeActionTriggering_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                // UnPack reads the int at offset 0. A false result means the block could not be
                // read and is reported as an exception.
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering");
                }
                val = (HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering)e;
            }
            else
            {
                val = (HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering))(L, index, null);
            }
        }
        
        public void UpdateHedgehogTeamEasyTouchQuickSwipeActionTriggering(System.IntPtr L, int index, HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickSwipeActionTriggering_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// The pair for QuickSwipe.SwipeDirection, separate from the EasyTouch.SwipeDirection pair
        /// further down, because the two are distinct C# types with distinct ids.
        /// </summary>
        int HedgehogTeamEasyTouchQuickSwipeSwipeDirection_TypeID = -1;
        int HedgehogTeamEasyTouchQuickSwipeSwipeDirection_EnumRef = -1;
        
        public void PushHedgehogTeamEasyTouchQuickSwipeSwipeDirection(System.IntPtr L, HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection val)
        {
            if (HedgehogTeamEasyTouchQuickSwipeSwipeDirection_TypeID == -1)
            {
                bool is_first;
                HedgehogTeamEasyTouchQuickSwipeSwipeDirection_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection), out is_first);
                
                if (HedgehogTeamEasyTouchQuickSwipeSwipeDirection_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection));
                    HedgehogTeamEasyTouchQuickSwipeSwipeDirection_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // On a cache hit nothing new is allocated. For example, pushing the same direction
            // every frame reuses one userdata.
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchQuickSwipeSwipeDirection_EnumRef) == 1)
            {
                return;
            }
            
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchQuickSwipeSwipeDirection_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection ,value=" + val);
            }
            
            // On a cache miss, the fresh userdata is recorded under its number so that the next
            // push of that number takes the early return.
            Lua.lua_getref(L, HedgehogTeamEasyTouchQuickSwipeSwipeDirection_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickSwipeSwipeDirection_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection");
                }
                // The int read from the block is cast without a range check, so whatever number
                // the block holds becomes the result.
                val = (HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection)e;
            }
            else
            {
                val = (HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection))(L, index, null);
            }
        }
        
        public void UpdateHedgehogTeamEasyTouchQuickSwipeSwipeDirection(System.IntPtr L, int index, HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickSwipeSwipeDirection_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// QuickTap.ActionTriggering gets its own lazily filled tag and cache reference, both -1
        /// until its first push.
        /// </summary>
        int HedgehogTeamEasyTouchQuickTapActionTriggering_TypeID = -1;
        int HedgehogTeamEasyTouchQuickTapActionTriggering_EnumRef = -1;
        
        public void PushHedgehogTeamEasyTouchQuickTapActionTriggering(System.IntPtr L, HedgehogTeam.EasyTouch.QuickTap.ActionTriggering val)
        {
            if (HedgehogTeamEasyTouchQuickTapActionTriggering_TypeID == -1)
            {
                bool is_first;
                HedgehogTeamEasyTouchQuickTapActionTriggering_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.QuickTap.ActionTriggering), out is_first);
                
                if (HedgehogTeamEasyTouchQuickTapActionTriggering_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.QuickTap.ActionTriggering));
                    HedgehogTeamEasyTouchQuickTapActionTriggering_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchQuickTapActionTriggering_EnumRef) == 1)
            {
                return;
            }
            
            // A one-int block, tagged with the QuickTap id rather than the QuickSwipe or
            // QuickTouch one.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchQuickTapActionTriggering_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.QuickTap.ActionTriggering ,value=" + val);
            }
            
            Lua.lua_getref(L, HedgehogTeamEasyTouchQuickTapActionTriggering_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.QuickTap.ActionTriggering val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickTapActionTriggering_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickTap.ActionTriggering");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.QuickTap.ActionTriggering");
                }
                val = (HedgehogTeam.EasyTouch.QuickTap.ActionTriggering)e;
            }
            else
            {
                // Values that are not userdata go to the caster for QuickTap.ActionTriggering,
                // since this Get has no table branch.
                val = (HedgehogTeam.EasyTouch.QuickTap.ActionTriggering)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.QuickTap.ActionTriggering))(L, index, null);
            }
        }
        
        public void UpdateHedgehogTeamEasyTouchQuickTapActionTriggering(System.IntPtr L, int index, HedgehogTeam.EasyTouch.QuickTap.ActionTriggering val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickTapActionTriggering_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickTap.ActionTriggering");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for HedgehogTeam.EasyTouch.QuickTap.ActionTriggering ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Pair for QuickTouch.ActionTriggering, filled on its first push.
        /// </summary>
        int HedgehogTeamEasyTouchQuickTouchActionTriggering_TypeID = -1;
        int HedgehogTeamEasyTouchQuickTouchActionTriggering_EnumRef = -1;
        
        public void PushHedgehogTeamEasyTouchQuickTouchActionTriggering(System.IntPtr L, HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering val)
        {
            if (HedgehogTeamEasyTouchQuickTouchActionTriggering_TypeID == -1)
            {
                bool is_first;
                HedgehogTeamEasyTouchQuickTouchActionTriggering_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering), out is_first);
                
                if (HedgehogTeamEasyTouchQuickTouchActionTriggering_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering));
                    HedgehogTeamEasyTouchQuickTouchActionTriggering_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // Cached lookup by number: a hit returns the existing userdata and skips allocation
            // and packing.
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchQuickTouchActionTriggering_EnumRef) == 1)
            {
                return;
            }
            
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchQuickTouchActionTriggering_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering ,value=" + val);
            }
            
            Lua.lua_getref(L, HedgehogTeamEasyTouchQuickTouchActionTriggering_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickTouchActionTriggering_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering");
                }
                val = (HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering)e;
            }
            else
            {
                // A plain Lua number is not read here directly; it reaches the caster like any
                // other non-userdata value.
                val = (HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering))(L, index, null);
            }
        }
        
        public void UpdateHedgehogTeamEasyTouchQuickTouchActionTriggering(System.IntPtr L, int index, HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickTouchActionTriggering_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Pair for QuickTwist.ActionTiggering, kept with the type's own spelling.
        /// </summary>
        int HedgehogTeamEasyTouchQuickTwistActionTiggering_TypeID = -1;
        int HedgehogTeamEasyTouchQuickTwistActionTiggering_EnumRef = -1;
        
        public void PushHedgehogTeamEasyTouchQuickTwistActionTiggering(System.IntPtr L, HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering val)
        {
            if (HedgehogTeamEasyTouchQuickTwistActionTiggering_TypeID == -1)
            {
                bool is_first;
                HedgehogTeamEasyTouchQuickTwistActionTiggering_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering), out is_first);
                
                if (HedgehogTeamEasyTouchQuickTwistActionTiggering_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering));
                    HedgehogTeamEasyTouchQuickTwistActionTiggering_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchQuickTwistActionTiggering_EnumRef) == 1)
            {
                return;
            }
            
            // One int per userdata, tagged with this enum's id.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchQuickTwistActionTiggering_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering ,value=" + val);
            }
            
            // The userdata is copied, stored in the cache table under its number, and the table is
            // popped, so the net stack change is one pushed value.
            Lua.lua_getref(L, HedgehogTeamEasyTouchQuickTwistActionTiggering_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickTwistActionTiggering_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering");
                }
                val = (HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering)e;
            }
            else
            {
                val = (HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering))(L, index, null);
            }
        }
        
        public void UpdateHedgehogTeamEasyTouchQuickTwistActionTiggering(System.IntPtr L, int index, HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickTwistActionTiggering_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Pair for QuickTwist.ActionRotationDirection, -1 until its first push.
        /// </summary>
        int HedgehogTeamEasyTouchQuickTwistActionRotationDirection_TypeID = -1;
        int HedgehogTeamEasyTouchQuickTwistActionRotationDirection_EnumRef = -1;
        
        public void PushHedgehogTeamEasyTouchQuickTwistActionRotationDirection(System.IntPtr L, HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection val)
        {
            if (HedgehogTeamEasyTouchQuickTwistActionRotationDirection_TypeID == -1)
            {
                bool is_first;
                HedgehogTeamEasyTouchQuickTwistActionRotationDirection_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection), out is_first);
                
                if (HedgehogTeamEasyTouchQuickTwistActionRotationDirection_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection));
                    HedgehogTeamEasyTouchQuickTwistActionRotationDirection_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // If the same direction value was pushed before on this state, the stored userdata is
            // returned as the result.
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchQuickTwistActionRotationDirection_EnumRef) == 1)
            {
                return;
            }
            
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchQuickTwistActionRotationDirection_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection ,value=" + val);
            }
            
            Lua.lua_getref(L, HedgehogTeamEasyTouchQuickTwistActionRotationDirection_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickTwistActionRotationDirection_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection");
                }
                // Cast from the unpacked int; undefined numbers pass through unchanged.
                val = (HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection)e;
            }
            else
            {
                val = (HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection))(L, index, null);
            }
        }
        
        public void UpdateHedgehogTeamEasyTouchQuickTwistActionRotationDirection(System.IntPtr L, int index, HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickTwistActionRotationDirection_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Pair for EasyTouch.GesturePriority, filled lazily on the first push.
        /// </summary>
        int HedgehogTeamEasyTouchEasyTouchGesturePriority_TypeID = -1;
        int HedgehogTeamEasyTouchEasyTouchGesturePriority_EnumRef = -1;
        
        public void PushHedgehogTeamEasyTouchEasyTouchGesturePriority(System.IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.GesturePriority val)
        {
            if (HedgehogTeamEasyTouchEasyTouchGesturePriority_TypeID == -1)
            {
                bool is_first;
                HedgehogTeamEasyTouchEasyTouchGesturePriority_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.EasyTouch.GesturePriority), out is_first);
                
                if (HedgehogTeamEasyTouchEasyTouchGesturePriority_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.EasyTouch.GesturePriority));
                    HedgehogTeamEasyTouchEasyTouchGesturePriority_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchEasyTouchGesturePriority_EnumRef) == 1)
            {
                return;
            }
            
            // The priority's int value becomes the only 4 bytes of the block.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchEasyTouchGesturePriority_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.EasyTouch.GesturePriority ,value=" + val);
            }
            
            Lua.lua_getref(L, HedgehogTeamEasyTouchEasyTouchGesturePriority_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.EasyTouch.GesturePriority val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchEasyTouchGesturePriority_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.EasyTouch.GesturePriority");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.EasyTouch.GesturePriority");
                }
                val = (HedgehogTeam.EasyTouch.EasyTouch.GesturePriority)e;
            }
            else
            {
                // Non-userdata values are converted by the registered caster and unboxed. A null
                // result throws NullReferenceException.
                val = (HedgehogTeam.EasyTouch.EasyTouch.GesturePriority)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.EasyTouch.GesturePriority))(L, index, null);
            }
        }
        
        public void UpdateHedgehogTeamEasyTouchEasyTouchGesturePriority(System.IntPtr L, int index, HedgehogTeam.EasyTouch.EasyTouch.GesturePriority val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchEasyTouchGesturePriority_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.EasyTouch.GesturePriority");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for HedgehogTeam.EasyTouch.EasyTouch.GesturePriority ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Pair for EasyTouch.DoubleTapDetection.
        /// </summary>
        int HedgehogTeamEasyTouchEasyTouchDoubleTapDetection_TypeID = -1;
        int HedgehogTeamEasyTouchEasyTouchDoubleTapDetection_EnumRef = -1;
        
        public void PushHedgehogTeamEasyTouchEasyTouchDoubleTapDetection(System.IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection val)
        {
            if (HedgehogTeamEasyTouchEasyTouchDoubleTapDetection_TypeID == -1)
            {
                bool is_first;
                HedgehogTeamEasyTouchEasyTouchDoubleTapDetection_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection), out is_first);
                
                if (HedgehogTeamEasyTouchEasyTouchDoubleTapDetection_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection));
                    HedgehogTeamEasyTouchEasyTouchDoubleTapDetection_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // Looks up the cached userdata for this int before allocating, so equal values share
            // one object.
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchEasyTouchDoubleTapDetection_EnumRef) == 1)
            {
                return;
            }
            
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchEasyTouchDoubleTapDetection_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection ,value=" + val);
            }
            
            Lua.lua_getref(L, HedgehogTeamEasyTouchEasyTouchDoubleTapDetection_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchEasyTouchDoubleTapDetection_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection");
                }
                // Same int-then-cast path as the other enum readers.
                val = (HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection)e;
            }
            else
            {
                val = (HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection))(L, index, null);
            }
        }
        
        public void UpdateHedgehogTeamEasyTouchEasyTouchDoubleTapDetection(System.IntPtr L, int index, HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchEasyTouchDoubleTapDetection_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Pair for EasyTouch.GestureType.
        /// </summary>
        int HedgehogTeamEasyTouchEasyTouchGestureType_TypeID = -1;
        int HedgehogTeamEasyTouchEasyTouchGestureType_EnumRef = -1;
        
        public void PushHedgehogTeamEasyTouchEasyTouchGestureType(System.IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.GestureType val)
        {
            if (HedgehogTeamEasyTouchEasyTouchGestureType_TypeID == -1)
            {
                bool is_first;
                HedgehogTeamEasyTouchEasyTouchGestureType_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.EasyTouch.GestureType), out is_first);
                
                if (HedgehogTeamEasyTouchEasyTouchGestureType_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.EasyTouch.GestureType));
                    HedgehogTeamEasyTouchEasyTouchGestureType_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // A hit returns the cached userdata. On a miss the code below creates it and records
            // it in the table.
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchEasyTouchGestureType_EnumRef) == 1)
            {
                return;
            }
            
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchEasyTouchGestureType_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.EasyTouch.GestureType ,value=" + val);
            }
            
            // After this sequence, tbl[(int)val] holds the userdata and only the userdata remains
            // above the caller's values.
            Lua.lua_getref(L, HedgehogTeamEasyTouchEasyTouchGestureType_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.EasyTouch.GestureType val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchEasyTouchGestureType_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.EasyTouch.GestureType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.EasyTouch.GestureType");
                }
                val = (HedgehogTeam.EasyTouch.EasyTouch.GestureType)e;
            }
            else
            {
                val = (HedgehogTeam.EasyTouch.EasyTouch.GestureType)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.EasyTouch.GestureType))(L, index, null);
            }
        }
        
        public void UpdateHedgehogTeamEasyTouchEasyTouchGestureType(System.IntPtr L, int index, HedgehogTeam.EasyTouch.EasyTouch.GestureType val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchEasyTouchGestureType_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.EasyTouch.GestureType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for HedgehogTeam.EasyTouch.EasyTouch.GestureType ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Pair for EasyTouch.SwipeDirection, distinct from the QuickSwipe.SwipeDirection pair
        /// above because the two C# types differ.
        /// </summary>
        int HedgehogTeamEasyTouchEasyTouchSwipeDirection_TypeID = -1;
        int HedgehogTeamEasyTouchEasyTouchSwipeDirection_EnumRef = -1;
        
        public void PushHedgehogTeamEasyTouchEasyTouchSwipeDirection(System.IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection val)
        {
            if (HedgehogTeamEasyTouchEasyTouchSwipeDirection_TypeID == -1)
            {
                bool is_first;
                HedgehogTeamEasyTouchEasyTouchSwipeDirection_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection), out is_first);
                
                if (HedgehogTeamEasyTouchEasyTouchSwipeDirection_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection));
                    HedgehogTeamEasyTouchEasyTouchSwipeDirection_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchEasyTouchSwipeDirection_EnumRef) == 1)
            {
                return;
            }
            
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchEasyTouchSwipeDirection_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection ,value=" + val);
            }
            
            Lua.lua_getref(L, HedgehogTeamEasyTouchEasyTouchSwipeDirection_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // A QuickSwipe.SwipeDirection userdata carries another tag and is rejected here,
                // even when its stored int matches.
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchEasyTouchSwipeDirection_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection");
                }
                val = (HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection)e;
            }
            else
            {
                val = (HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection))(L, index, null);
            }
        }
        
        public void UpdateHedgehogTeamEasyTouchEasyTouchSwipeDirection(System.IntPtr L, int index, HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchEasyTouchSwipeDirection_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Pair for EasyTouch.TwoFingerPickMethod.
        /// </summary>
        int HedgehogTeamEasyTouchEasyTouchTwoFingerPickMethod_TypeID = -1;
        int HedgehogTeamEasyTouchEasyTouchTwoFingerPickMethod_EnumRef = -1;
        
        public void PushHedgehogTeamEasyTouchEasyTouchTwoFingerPickMethod(System.IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod val)
        {
            if (HedgehogTeamEasyTouchEasyTouchTwoFingerPickMethod_TypeID == -1)
            {
                bool is_first;
                HedgehogTeamEasyTouchEasyTouchTwoFingerPickMethod_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod), out is_first);
                
                if (HedgehogTeamEasyTouchEasyTouchTwoFingerPickMethod_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod));
                    HedgehogTeamEasyTouchEasyTouchTwoFingerPickMethod_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchEasyTouchTwoFingerPickMethod_EnumRef) == 1)
            {
                return;
            }
            
            // The pick method is stored as its int value at offset 0 of a 4-byte block.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchEasyTouchTwoFingerPickMethod_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod ,value=" + val);
            }
            
            Lua.lua_getref(L, HedgehogTeamEasyTouchEasyTouchTwoFingerPickMethod_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchEasyTouchTwoFingerPickMethod_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod");
                }
                val = (HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod)e;
            }
            else
            {
                val = (HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod))(L, index, null);
            }
        }
        
        public void UpdateHedgehogTeamEasyTouchEasyTouchTwoFingerPickMethod(System.IntPtr L, int index, HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchEasyTouchTwoFingerPickMethod_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Pair for EasyTouch.EvtType.
        /// </summary>
        int HedgehogTeamEasyTouchEasyTouchEvtType_TypeID = -1;
        int HedgehogTeamEasyTouchEasyTouchEvtType_EnumRef = -1;
        
        public void PushHedgehogTeamEasyTouchEasyTouchEvtType(System.IntPtr L, HedgehogTeam.EasyTouch.EasyTouch.EvtType val)
        {
            if (HedgehogTeamEasyTouchEasyTouchEvtType_TypeID == -1)
            {
                bool is_first;
                HedgehogTeamEasyTouchEasyTouchEvtType_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.EasyTouch.EvtType), out is_first);
                
                if (HedgehogTeamEasyTouchEasyTouchEvtType_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.EasyTouch.EvtType));
                    HedgehogTeamEasyTouchEasyTouchEvtType_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // Repeated pushes of the same event type reuse a single cached userdata.
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchEasyTouchEvtType_EnumRef) == 1)
            {
                return;
            }
            
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchEasyTouchEvtType_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.EasyTouch.EvtType ,value=" + val);
            }
            
            Lua.lua_getref(L, HedgehogTeamEasyTouchEasyTouchEvtType_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.EasyTouch.EvtType val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchEasyTouchEvtType_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.EasyTouch.EvtType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.EasyTouch.EvtType");
                }
                // The unpacked int is cast to EvtType without checking that a member with that
                // value exists.
                val = (HedgehogTeam.EasyTouch.EasyTouch.EvtType)e;
            }
            else
            {
                val = (HedgehogTeam.EasyTouch.EasyTouch.EvtType)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.EasyTouch.EvtType))(L, index, null);
            }
        }
        
        public void UpdateHedgehogTeamEasyTouchEasyTouchEvtType(System.IntPtr L, int index, HedgehogTeam.EasyTouch.EasyTouch.EvtType val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchEasyTouchEvtType_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.EasyTouch.EvtType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for HedgehogTeam.EasyTouch.EasyTouch.EvtType ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Pair for AnimationOrTween.Trigger, kept apart from the EasyTouch enums.
        /// </summary>
        int AnimationOrTweenTrigger_TypeID = -1;
        int AnimationOrTweenTrigger_EnumRef = -1;
        
        public void PushAnimationOrTweenTrigger(System.IntPtr L, AnimationOrTween.Trigger val)
        {
            if (AnimationOrTweenTrigger_TypeID == -1)
            {
                bool is_first;
                AnimationOrTweenTrigger_TypeID = getTypeId(L, typeof(AnimationOrTween.Trigger), out is_first);
                
                if (AnimationOrTweenTrigger_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(AnimationOrTween.Trigger));
                    AnimationOrTweenTrigger_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // The cache lookup is keyed by (int)val in this enum's own table, so equal numbers
            // from different enum types never share a userdata.
            if (Lua.xlua_tryget_cachedud(L, (int)val, AnimationOrTweenTrigger_EnumRef) == 1)
            {
                return;
            }
            
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, AnimationOrTweenTrigger_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for AnimationOrTween.Trigger ,value=" + val);
            }
            
            // The stack goes [.., ud] to [.., ud, tbl] to [.., ud, tbl, ud]; rawseti stores
            // tbl[val] and pops the copy, and the final pop leaves [.., ud].
            Lua.lua_getref(L, AnimationOrTweenTrigger_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        public void Get(System.IntPtr L, int index, out AnimationOrTween.Trigger val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != AnimationOrTweenTrigger_TypeID)
                {
                    throw new Exception("invalid userdata for AnimationOrTween.Trigger");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for AnimationOrTween.Trigger");
                }
                val = (AnimationOrTween.Trigger)e;
            }
            else
            {
                val = (AnimationOrTween.Trigger)objectCasters.GetCaster(typeof(AnimationOrTween.Trigger))(L, index, null);
            }
        }
        
        public void UpdateAnimationOrTweenTrigger(System.IntPtr L, int index, AnimationOrTween.Trigger val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != AnimationOrTweenTrigger_TypeID)
                {
                    throw new Exception("invalid userdata for AnimationOrTween.Trigger");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for AnimationOrTween.Trigger ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Pair for AnimationOrTween.Direction, filled only by its Push method.
        /// </summary>
        int AnimationOrTweenDirection_TypeID = -1;
        int AnimationOrTweenDirection_EnumRef = -1;
        
        public void PushAnimationOrTweenDirection(System.IntPtr L, AnimationOrTween.Direction val)
        {
            if (AnimationOrTweenDirection_TypeID == -1)
            {
                bool is_first;
                AnimationOrTweenDirection_TypeID = getTypeId(L, typeof(AnimationOrTween.Direction), out is_first);
                
                if (AnimationOrTweenDirection_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(AnimationOrTween.Direction));
                    AnimationOrTweenDirection_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            if (Lua.xlua_tryget_cachedud(L, (int)val, AnimationOrTweenDirection_EnumRef) == 1)
            {
                return;
            }
            
            // 4 bytes for the direction's int value, tagged with this type's id.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, AnimationOrTweenDirection_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for AnimationOrTween.Direction ,value=" + val);
            }
            
            Lua.lua_getref(L, AnimationOrTweenDirection_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        public void Get(System.IntPtr L, int index, out AnimationOrTween.Direction val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != AnimationOrTweenDirection_TypeID)
                {
                    throw new Exception("invalid userdata for AnimationOrTween.Direction");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for AnimationOrTween.Direction");
                }
                val = (AnimationOrTween.Direction)e;
            }
            else
            {
                // Non-userdata values are converted by the Direction caster, and the result is
                // unboxed.
                val = (AnimationOrTween.Direction)objectCasters.GetCaster(typeof(AnimationOrTween.Direction))(L, index, null);
            }
        }
        
        public void UpdateAnimationOrTweenDirection(System.IntPtr L, int index, AnimationOrTween.Direction val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != AnimationOrTweenDirection_TypeID)
                {
                    throw new Exception("invalid userdata for AnimationOrTween.Direction");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for AnimationOrTween.Direction ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Pair for AnimationOrTween.EnableCondition.
        /// </summary>
        int AnimationOrTweenEnableCondition_TypeID = -1;
        int AnimationOrTweenEnableCondition_EnumRef = -1;
        
        public void PushAnimationOrTweenEnableCondition(System.IntPtr L, AnimationOrTween.EnableCondition val)
        {
            if (AnimationOrTweenEnableCondition_TypeID == -1)
            {
                bool is_first;
                AnimationOrTweenEnableCondition_TypeID = getTypeId(L, typeof(AnimationOrTween.EnableCondition), out is_first);
                
                if (AnimationOrTweenEnableCondition_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(AnimationOrTween.EnableCondition));
                    AnimationOrTweenEnableCondition_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // Returns the cached userdata for this number when one exists, so nothing new is
            // allocated.
            if (Lua.xlua_tryget_cachedud(L, (int)val, AnimationOrTweenEnableCondition_EnumRef) == 1)
            {
                return;
            }
            
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, AnimationOrTweenEnableCondition_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for AnimationOrTween.EnableCondition ,value=" + val);
            }
            
            Lua.lua_getref(L, AnimationOrTweenEnableCondition_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        public void Get(System.IntPtr L, int index, out AnimationOrTween.EnableCondition val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != AnimationOrTweenEnableCondition_TypeID)
                {
                    throw new Exception("invalid userdata for AnimationOrTween.EnableCondition");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for AnimationOrTween.EnableCondition");
                }
                // The cast accepts any int stored in the block.
                val = (AnimationOrTween.EnableCondition)e;
            }
            else
            {
                val = (AnimationOrTween.EnableCondition)objectCasters.GetCaster(typeof(AnimationOrTween.EnableCondition))(L, index, null);
            }
        }
        
        public void UpdateAnimationOrTweenEnableCondition(System.IntPtr L, int index, AnimationOrTween.EnableCondition val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != AnimationOrTweenEnableCondition_TypeID)
                {
                    throw new Exception("invalid userdata for AnimationOrTween.EnableCondition");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for AnimationOrTween.EnableCondition ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Pair for AnimationOrTween.DisableCondition, both -1 until its first push.
        /// </summary>
        int AnimationOrTweenDisableCondition_TypeID = -1;
        int AnimationOrTweenDisableCondition_EnumRef = -1;
        
        public void PushAnimationOrTweenDisableCondition(System.IntPtr L, AnimationOrTween.DisableCondition val)
        {
            if (AnimationOrTweenDisableCondition_TypeID == -1)
            {
                bool is_first;
                AnimationOrTweenDisableCondition_TypeID = getTypeId(L, typeof(AnimationOrTween.DisableCondition), out is_first);
                
                if (AnimationOrTweenDisableCondition_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(AnimationOrTween.DisableCondition));
                    AnimationOrTweenDisableCondition_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // Same per-number cache lookup as for every enum above, in this type's own table.
            if (Lua.xlua_tryget_cachedud(L, (int)val, AnimationOrTweenDisableCondition_EnumRef) == 1)
            {
                return;
            }
            
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, AnimationOrTweenDisableCondition_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for AnimationOrTween.DisableCondition ,value=" + val);
            }
            
            Lua.lua_getref(L, AnimationOrTweenDisableCondition_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            // Popping the cache table restores the stack to just the new userdata on top.
            Lua.lua_pop(L, 1);
        }
        
        public void Get(System.IntPtr L, int index, out AnimationOrTween.DisableCondition val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != AnimationOrTweenDisableCondition_TypeID)
                {
                    throw new Exception("invalid userdata for AnimationOrTween.DisableCondition");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for AnimationOrTween.DisableCondition");
                }
                val = (AnimationOrTween.DisableCondition)e;
            }
            else
            {
                val = (AnimationOrTween.DisableCondition)objectCasters.GetCaster(typeof(AnimationOrTween.DisableCondition))(L, index, null);
            }
        }
        
        /// <summary>
        /// Overwrites the int inside an existing DisableCondition userdata. A non-userdata argument
        /// is refused with the Lua type in the message.
        /// </summary>
        public void UpdateAnimationOrTweenDisableCondition(System.IntPtr L, int index, AnimationOrTween.DisableCondition val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != AnimationOrTweenDisableCondition_TypeID)
                {
                    throw new Exception("invalid userdata for AnimationOrTween.DisableCondition");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for AnimationOrTween.DisableCondition ,value=" + val);
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
    }
}
