// xLua generated code (WrapPusher part): per-type push/get/update of the game's enums that ObjectTranslator.Registration.cs registers.
using System;
using XLua.LuaDLL;

namespace XLua
{
    public partial class ObjectTranslator
    {
        /// <summary>
        /// Holds the xLua type id for AttackType userdata, starting at -1 to mean not yet fetched;
        /// the Push method fills it, and Get and Update compare a userdata's id against it.
        /// </summary>
        int MerCommonAttackType_TypeID = -1;
        /// <summary>
        /// Registry reference to the table that caches one userdata per AttackType value; it stays
        /// -1 until the first push loads the table, and every later push from this translator
        /// reuses it.
        /// </summary>
        int MerCommonAttackType_EnumRef = -1;
        
        /// <summary>
        /// Pushes an AttackType onto the Lua stack as a 4-byte userdata, leaving exactly one new
        /// value on top whether that value came from the cache or was just built.
        /// </summary>
        public void PushMerCommonAttackType(System.IntPtr L, Ixvera.Common.AttackType val)
        {
            // Lazy setup runs on the first push only; once the type id holds something other than
            // -1, the whole block, table load included, is skipped.
            if (MerCommonAttackType_TypeID == -1)
            {
                bool is_first;
                // getTypeId looks up or registers the type in this Lua state; the id it returns is
                // what xlua_pushstruct uses to tag new userdata below.
                MerCommonAttackType_TypeID = getTypeId(L, typeof(Ixvera.Common.AttackType), out is_first);
                
                if (MerCommonAttackType_EnumRef == -1)
                {
                    // LoadCSTable leaves the enum's Lua-side table on the stack, and luaL_ref on
                    // the next line pops it and keeps it in the registry, so the stack ends this
                    // block at the height it started.
                    Utils.LoadCSTable(L, typeof(Ixvera.Common.AttackType));
                    MerCommonAttackType_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // Cache lookup keyed by the integer value: on a hit the cached userdata is already on
            // the stack and the method is done. For example, pushing value 2 a second time returns
            // the very object made the first time, so Lua sees one identity per value.
            if (Lua.xlua_tryget_cachedud(L, (int)val, MerCommonAttackType_EnumRef) == 1)
            {
                return;
            }
            
            // Cache miss: allocate a userdata with a 4-byte payload tagged with the type id; this
            // userdata stays on the stack as the result.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, MerCommonAttackType_TypeID);
            // Writes the value, as an int, at offset 0 of the new payload, the same spot Get reads
            // and Update overwrites.
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for Ixvera.Common.AttackType ,value=" + val);
            }
            
            // Stores the new userdata in the cache so the next push of this value hits. Stack
            // trace for value 2: [ud] then getref gives [ud, T], pushvalue(-2) gives [ud, T, ud],
            // rawseti(-2, 2) sets T[2]=ud and pops the copy to leave [ud, T], and pop(1) leaves
            // [ud]. The copy must come after the table so that index -2 names the table.
            Lua.lua_getref(L, MerCommonAttackType_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads the value at a stack index into an AttackType; accepts either a userdata of
        /// exactly this type or anything the type's registered caster can convert.
        /// </summary>
        public void Get(System.IntPtr L, int index, out Ixvera.Common.AttackType val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // A userdata of any other type is rejected rather than reinterpreted, since its
                // payload need not be a 4-byte int.
                if (Lua.xlua_gettypeid(L, index) != MerCommonAttackType_TypeID)
                {
                    throw new Exception("invalid userdata for Ixvera.Common.AttackType");
                }
                
                // Takes the raw payload pointer and reads the int back from offset 0.
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for Ixvera.Common.AttackType");
                }
                // Plain enum cast; a stored integer with no named member still converts, because
                // C# enum casts do not check the range.
                val = (Ixvera.Common.AttackType)e;
            }
            else
            {
                // Numbers, strings and other non-userdata values go through the generic caster
                // registered for the type; its object result is unboxed by this cast, and unboxing
                // a null result throws NullReferenceException.
                val = (Ixvera.Common.AttackType)objectCasters.GetCaster(typeof(Ixvera.Common.AttackType))(L, index, null);
            }
        }
        
        /// <summary>
        /// Overwrites, in place, the payload of an AttackType userdata already at the given index,
        /// so every Lua reference to that object sees the new value; the stack itself is not
        /// changed.
        /// </summary>
        public void UpdateMerCommonAttackType(System.IntPtr L, int index, Ixvera.Common.AttackType val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                // Same identity check as in Get, so the write never lands in the payload of a
                // different type.
                if (Lua.xlua_gettypeid(L, index) != MerCommonAttackType_TypeID)
                {
                    throw new Exception("invalid userdata for Ixvera.Common.AttackType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Writes the new int over offset 0 of the existing payload; a false result from
                // Pack becomes an exception naming the value.
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for Ixvera.Common.AttackType ,value=" + val);
                }
            }
            else
            {
                // Only a userdata has a payload to write into; a Lua number or any other kind of
                // value cannot be changed in place, so it is reported here with its Lua type.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Type id for PropertyType userdata, -1 until the first PushMerCommonPropertyType call
        /// fetches it.
        /// </summary>
        int MerCommonPropertyType_TypeID = -1;
        /// <summary>
        /// Registry reference to the PropertyType cache table, taken only while the type id is
        /// still -1.
        /// </summary>
        int MerCommonPropertyType_EnumRef = -1;
        
        /// <summary>
        /// Pushes a PropertyType the same way as AttackType: the cached userdata for that value if
        /// one exists, otherwise a new 4-byte userdata that is also added to the cache.
        /// </summary>
        public void PushMerCommonPropertyType(System.IntPtr L, Ixvera.Common.PropertyType val)
        {
            // The id and the table are set up together, so neither the table load nor the registry
            // reference is repeated on later pushes.
            if (MerCommonPropertyType_TypeID == -1)
            {
                bool is_first;
                MerCommonPropertyType_TypeID = getTypeId(L, typeof(Ixvera.Common.PropertyType), out is_first);
                
                if (MerCommonPropertyType_EnumRef == -1)
                {
                    // The table pushed here becomes the cache; luaL_ref pops it, so the caller's
                    // stack is untouched by setup.
                    Utils.LoadCSTable(L, typeof(Ixvera.Common.PropertyType));
                    MerCommonPropertyType_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // Integer keys in the cache table hold the userdata already made; value 0 or a
            // negative value is simply another integer key.
            if (Lua.xlua_tryget_cachedud(L, (int)val, MerCommonPropertyType_EnumRef) == 1)
            {
                return;
            }
            
            // Only reached on a miss; the 4u size matches the single int that Pack writes below.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, MerCommonPropertyType_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for Ixvera.Common.PropertyType ,value=" + val);
            }
            
            // Records the new object under its value; after the final pop only the new userdata
            // remains above the caller's stack.
            Lua.lua_getref(L, MerCommonPropertyType_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Converts the value at the index to a PropertyType, using the payload for matching
        /// userdata and the registered caster for everything else.
        /// </summary>
        public void Get(System.IntPtr L, int index, out Ixvera.Common.PropertyType val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // The comparison uses the id stored by the Push method, so the userdata must carry
                // exactly the PropertyType tag.
                if (Lua.xlua_gettypeid(L, index) != MerCommonPropertyType_TypeID)
                {
                    throw new Exception("invalid userdata for Ixvera.Common.PropertyType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                // UnPack reads the int at offset 0; a false result means the payload could not be
                // read and ends in an exception.
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for Ixvera.Common.PropertyType");
                }
                val = (Ixvera.Common.PropertyType)e;
            }
            else
            {
                // Non-userdata input, such as a Lua number, is handed to the caster with a null
                // target and the returned object is cast to the enum.
                val = (Ixvera.Common.PropertyType)objectCasters.GetCaster(typeof(Ixvera.Common.PropertyType))(L, index, null);
            }
        }
        
        /// <summary>
        /// Rewrites the payload of a PropertyType userdata at the index; since Push hands out one
        /// cached object per value, code holding that object sees the change.
        /// </summary>
        public void UpdateMerCommonPropertyType(System.IntPtr L, int index, Ixvera.Common.PropertyType val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                // Rejects userdata of another type before any write.
                if (Lua.xlua_gettypeid(L, index) != MerCommonPropertyType_TypeID)
                {
                    throw new Exception("invalid userdata for Ixvera.Common.PropertyType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for Ixvera.Common.PropertyType ,value=" + val);
                }
            }
            else
            {
                // Anything other than a userdata at the index cannot be updated and ends here.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Type id for HintLevel userdata; -1 marks that no push has fetched it yet.
        /// </summary>
        int MerCommonHintLevel_TypeID = -1;
        /// <summary>
        /// Registry handle for the HintLevel cache table; it keeps the table reachable from the
        /// registry between pushes.
        /// </summary>
        int MerCommonHintLevel_EnumRef = -1;
        
        /// <summary>
        /// Pushes a HintLevel; the net stack effect is always one value, either the cached userdata
        /// or a freshly packed one.
        /// </summary>
        public void PushMerCommonHintLevel(System.IntPtr L, Ixvera.Common.HintLevel val)
        {
            // First-push setup, keyed on the type id still being -1.
            if (MerCommonHintLevel_TypeID == -1)
            {
                bool is_first;
                MerCommonHintLevel_TypeID = getTypeId(L, typeof(Ixvera.Common.HintLevel), out is_first);
                
                if (MerCommonHintLevel_EnumRef == -1)
                {
                    // Loads the enum's table onto the stack so luaL_ref can capture it as the
                    // cache.
                    Utils.LoadCSTable(L, typeof(Ixvera.Common.HintLevel));
                    MerCommonHintLevel_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // For value 1, a hit pushes the userdata stored under key 1 and returns at once; a
            // miss falls through to build it.
            if (Lua.xlua_tryget_cachedud(L, (int)val, MerCommonHintLevel_EnumRef) == 1)
            {
                return;
            }
            
            // The new userdata is tagged with the HintLevel id, which is what later lets Get and
            // Update recognise it.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, MerCommonHintLevel_TypeID);
            // Writes the int form at offset 0; if Pack fails the exception carries the value being
            // pushed.
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for Ixvera.Common.HintLevel ,value=" + val);
            }
            
            // Table fetch, copy of the userdata, raw set under the integer key, then one pop to
            // drop the table and keep the userdata.
            Lua.lua_getref(L, MerCommonHintLevel_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads a HintLevel from the stack, taking the payload of a matching userdata or falling
        /// back to the type's caster.
        /// </summary>
        public void Get(System.IntPtr L, int index, out Ixvera.Common.HintLevel val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // A userdata tagged with another type id throws instead of being read as a
                // HintLevel.
                if (Lua.xlua_gettypeid(L, index) != MerCommonHintLevel_TypeID)
                {
                    throw new Exception("invalid userdata for Ixvera.Common.HintLevel");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for Ixvera.Common.HintLevel");
                }
                // The unpacked int is cast straight to HintLevel, with no check that a member of
                // that value exists.
                val = (Ixvera.Common.HintLevel)e;
            }
            else
            {
                // Other Lua values are converted by the caster registered for HintLevel.
                val = (Ixvera.Common.HintLevel)objectCasters.GetCaster(typeof(Ixvera.Common.HintLevel))(L, index, null);
            }
        }
        
        /// <summary>
        /// Writes a new HintLevel into an existing HintLevel userdata without pushing anything.
        /// </summary>
        public void UpdateMerCommonHintLevel(System.IntPtr L, int index, Ixvera.Common.HintLevel val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != MerCommonHintLevel_TypeID)
                {
                    throw new Exception("invalid userdata for Ixvera.Common.HintLevel");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Pack writes at offset 0 of the existing buffer, matching the layout that Push
                // created.
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for Ixvera.Common.HintLevel ,value=" + val);
                }
            }
            else
            {
                // A non-userdata value at the index has no buffer, so the update is refused with
                // its Lua type in the message.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Type id for AroundDir userdata, fetched lazily on the first push.
        /// </summary>
        int MerCommonAroundDir_TypeID = -1;
        /// <summary>
        /// Cache table reference for AroundDir, created alongside the type id.
        /// </summary>
        int MerCommonAroundDir_EnumRef = -1;
        
        /// <summary>
        /// Pushes an AroundDir, reusing one userdata per distinct value, so pushing value 4 many
        /// times creates only one object.
        /// </summary>
        public void PushMerCommonAroundDir(System.IntPtr L, Ixvera.Common.AroundDir val)
        {
            // Setup happens once per translator; every later call goes straight to the cache
            // lookup.
            if (MerCommonAroundDir_TypeID == -1)
            {
                bool is_first;
                MerCommonAroundDir_TypeID = getTypeId(L, typeof(Ixvera.Common.AroundDir), out is_first);
                
                if (MerCommonAroundDir_EnumRef == -1)
                {
                    // The table left on the stack by LoadCSTable is consumed at once by luaL_ref.
                    Utils.LoadCSTable(L, typeof(Ixvera.Common.AroundDir));
                    MerCommonAroundDir_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // Looks up the integer form of the value in the cache table and, on a hit, pushes the
            // cached userdata.
            if (Lua.xlua_tryget_cachedud(L, (int)val, MerCommonAroundDir_EnumRef) == 1)
            {
                return;
            }
            
            // Cache miss: a 4-byte userdata tagged with the AroundDir id is created and left on
            // the stack.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, MerCommonAroundDir_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for Ixvera.Common.AroundDir ,value=" + val);
            }
            
            // With the userdata at -1, getref puts the table on top; the pushed copy makes rawseti
            // store the userdata under key (int)val, and the pop drops the table.
            Lua.lua_getref(L, MerCommonAroundDir_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Fills val from the stack slot, accepting an AroundDir userdata or any value the
        /// registered caster can turn into AroundDir.
        /// </summary>
        public void Get(System.IntPtr L, int index, out Ixvera.Common.AroundDir val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // The type id check keeps a userdata of some other struct or enum from being
                // unpacked as AroundDir.
                if (Lua.xlua_gettypeid(L, index) != MerCommonAroundDir_TypeID)
                {
                    throw new Exception("invalid userdata for Ixvera.Common.AroundDir");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for Ixvera.Common.AroundDir");
                }
                // The unpacked integer is cast to AroundDir as is.
                val = (Ixvera.Common.AroundDir)e;
            }
            else
            {
                // Non-userdata input goes to the generic caster; its result is unboxed by the
                // cast.
                val = (Ixvera.Common.AroundDir)objectCasters.GetCaster(typeof(Ixvera.Common.AroundDir))(L, index, null);
            }
        }
        
        /// <summary>
        /// Replaces the stored value inside an AroundDir userdata at the index.
        /// </summary>
        public void UpdateMerCommonAroundDir(System.IntPtr L, int index, Ixvera.Common.AroundDir val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != MerCommonAroundDir_TypeID)
                {
                    throw new Exception("invalid userdata for Ixvera.Common.AroundDir");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Writes the new int over offset 0; a false result from Pack throws.
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for Ixvera.Common.AroundDir ,value=" + val);
                }
            }
            else
            {
                // Refuses every value that is not a userdata.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Type id for TColliderTriggerType userdata, -1 until first use.
        /// </summary>
        int MerCommonTColliderTriggerType_TypeID = -1;
        /// <summary>
        /// Registry reference for the TColliderTriggerType cache table, also -1 until first use.
        /// </summary>
        int MerCommonTColliderTriggerType_EnumRef = -1;
        
        /// <summary>
        /// Pushes a TColliderTriggerType, checking the value cache before allocating any new
        /// userdata.
        /// </summary>
        public void PushMerCommonTColliderTriggerType(System.IntPtr L, Ixvera.Common.TColliderTriggerType val)
        {
            // Entering this block means neither the id nor the cache table exists yet for this
            // translator.
            if (MerCommonTColliderTriggerType_TypeID == -1)
            {
                bool is_first;
                MerCommonTColliderTriggerType_TypeID = getTypeId(L, typeof(Ixvera.Common.TColliderTriggerType), out is_first);
                
                if (MerCommonTColliderTriggerType_EnumRef == -1)
                {
                    // The loaded table is referenced from the registry so it stays reachable while
                    // this translator keeps using it as the cache.
                    Utils.LoadCSTable(L, typeof(Ixvera.Common.TColliderTriggerType));
                    MerCommonTColliderTriggerType_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // A hit returns after pushing the existing object; a miss leaves the stack as it was
            // and continues.
            if (Lua.xlua_tryget_cachedud(L, (int)val, MerCommonTColliderTriggerType_EnumRef) == 1)
            {
                return;
            }
            
            // Allocates the 4-byte userdata for this value and keeps it on the stack.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, MerCommonTColliderTriggerType_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for Ixvera.Common.TColliderTriggerType ,value=" + val);
            }
            
            // After these four calls the cache maps (int)val to the new userdata and only that
            // userdata remains above the caller's stack.
            Lua.lua_getref(L, MerCommonTColliderTriggerType_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads a TColliderTriggerType from the stack by payload or by caster, depending on the
        /// Lua type.
        /// </summary>
        public void Get(System.IntPtr L, int index, out Ixvera.Common.TColliderTriggerType val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // Mismatched userdata throws, naming the expected enum.
                if (Lua.xlua_gettypeid(L, index) != MerCommonTColliderTriggerType_TypeID)
                {
                    throw new Exception("invalid userdata for Ixvera.Common.TColliderTriggerType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                // UnPack failure throws; on success e holds the int that Push or Update wrote.
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for Ixvera.Common.TColliderTriggerType");
                }
                val = (Ixvera.Common.TColliderTriggerType)e;
            }
            else
            {
                // The caster handles every non-userdata value for this enum.
                val = (Ixvera.Common.TColliderTriggerType)objectCasters.GetCaster(typeof(Ixvera.Common.TColliderTriggerType))(L, index, null);
            }
        }
        
        /// <summary>
        /// Updates a TColliderTriggerType userdata in place; the stack layout is unchanged.
        /// </summary>
        public void UpdateMerCommonTColliderTriggerType(System.IntPtr L, int index, Ixvera.Common.TColliderTriggerType val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != MerCommonTColliderTriggerType_TypeID)
                {
                    throw new Exception("invalid userdata for Ixvera.Common.TColliderTriggerType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Pack overwrites offset 0 of the userdata found at the index.
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for Ixvera.Common.TColliderTriggerType ,value=" + val);
                }
            }
            else
            {
                // A number or other non-userdata value at the index cannot be updated.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Type id for SoundType userdata; Push sets it, Get and Update only read it.
        /// </summary>
        int MileTroSoundType_TypeID = -1;
        /// <summary>
        /// Cache table reference for SoundType values.
        /// </summary>
        int MileTroSoundType_EnumRef = -1;
        
        /// <summary>
        /// Pushes a SoundType: a cached userdata when one exists for the value, otherwise a new one
        /// that is also cached.
        /// </summary>
        public void PushMileTroSoundType(System.IntPtr L, MileTro.SoundType val)
        {
            // Skipped on every push after the first, because the type id is then no longer -1.
            if (MileTroSoundType_TypeID == -1)
            {
                bool is_first;
                MileTroSoundType_TypeID = getTypeId(L, typeof(MileTro.SoundType), out is_first);
                
                if (MileTroSoundType_EnumRef == -1)
                {
                    // Puts the SoundType table on the stack; the following luaL_ref pops it into
                    // the registry.
                    Utils.LoadCSTable(L, typeof(MileTro.SoundType));
                    MileTroSoundType_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // E.g. value 7 already pushed once: the cached userdata under key 7 is pushed again
            // and the method returns.
            if (Lua.xlua_tryget_cachedud(L, (int)val, MileTroSoundType_EnumRef) == 1)
            {
                return;
            }
            
            // New userdata with a 4-byte payload, typed by the SoundType id.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, MileTroSoundType_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for MileTro.SoundType ,value=" + val);
            }
            
            // Inserts the new userdata into the cache under its integer value and then pops the
            // table, leaving the userdata as the result.
            Lua.lua_getref(L, MileTroSoundType_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads a SoundType from the given index.
        /// </summary>
        public void Get(System.IntPtr L, int index, out MileTro.SoundType val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // Only userdata carrying the SoundType id can be unpacked here.
                if (Lua.xlua_gettypeid(L, index) != MileTroSoundType_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.SoundType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for MileTro.SoundType");
                }
                // Casts the stored int to SoundType without any range check.
                val = (MileTro.SoundType)e;
            }
            else
            {
                // Falls back to the registered caster for values that are not userdata.
                val = (MileTro.SoundType)objectCasters.GetCaster(typeof(MileTro.SoundType))(L, index, null);
            }
        }
        
        /// <summary>
        /// Writes a new SoundType into an existing SoundType userdata.
        /// </summary>
        public void UpdateMileTroSoundType(System.IntPtr L, int index, MileTro.SoundType val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != MileTroSoundType_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.SoundType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Overwrites the payload at offset 0; the cache key the object was stored under is
                // not touched.
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for MileTro.SoundType ,value=" + val);
                }
            }
            else
            {
                // Values other than userdata are refused.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Type id for CombatState userdata, set on first push.
        /// </summary>
        int MerGsCombatState_TypeID = -1;
        /// <summary>
        /// Registry reference for the CombatState value cache.
        /// </summary>
        int MerGsCombatState_EnumRef = -1;
        
        /// <summary>
        /// Pushes a CombatState, leaving one value on the stack: the cached userdata for that value
        /// or a newly made one.
        /// </summary>
        public void PushMerGsCombatState(System.IntPtr L, Ixvera.Gs.CombatState val)
        {
            // One-time initialisation of the id and the cache table for this translator.
            if (MerGsCombatState_TypeID == -1)
            {
                bool is_first;
                MerGsCombatState_TypeID = getTypeId(L, typeof(Ixvera.Gs.CombatState), out is_first);
                
                if (MerGsCombatState_EnumRef == -1)
                {
                    // LoadCSTable's result on the stack is what the registry reference below
                    // captures.
                    Utils.LoadCSTable(L, typeof(Ixvera.Gs.CombatState));
                    MerGsCombatState_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // Returns the cached userdata when the value has been pushed before.
            if (Lua.xlua_tryget_cachedud(L, (int)val, MerGsCombatState_EnumRef) == 1)
            {
                return;
            }
            
            // Allocation on a miss; the userdata carries the CombatState id in its tag.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, MerGsCombatState_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for Ixvera.Gs.CombatState ,value=" + val);
            }
            
            // Stack goes from [ud] to [ud, T] to [ud, T, ud], back to [ud, T] after the raw set,
            // and to [ud] after the pop.
            Lua.lua_getref(L, MerGsCombatState_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads a CombatState from the stack.
        /// </summary>
        public void Get(System.IntPtr L, int index, out Ixvera.Gs.CombatState val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // Rejects userdata whose type id is not the CombatState id.
                if (Lua.xlua_gettypeid(L, index) != MerGsCombatState_TypeID)
                {
                    throw new Exception("invalid userdata for Ixvera.Gs.CombatState");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for Ixvera.Gs.CombatState");
                }
                // The int from the payload is cast to CombatState.
                val = (Ixvera.Gs.CombatState)e;
            }
            else
            {
                // Other Lua values are converted through the caster for CombatState.
                val = (Ixvera.Gs.CombatState)objectCasters.GetCaster(typeof(Ixvera.Gs.CombatState))(L, index, null);
            }
        }
        
        /// <summary>
        /// Stores a new CombatState in the payload of an existing CombatState userdata.
        /// </summary>
        public void UpdateMerGsCombatState(System.IntPtr L, int index, Ixvera.Gs.CombatState val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != MerGsCombatState_TypeID)
                {
                    throw new Exception("invalid userdata for Ixvera.Gs.CombatState");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Writes the int at offset 0 and throws if Pack reports failure.
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for Ixvera.Gs.CombatState ,value=" + val);
                }
            }
            else
            {
                // A non-userdata value at the index ends in an exception.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Type id for ExtraDataFrom userdata.
        /// </summary>
        int MerGsExtraDataFrom_TypeID = -1;
        /// <summary>
        /// Cache table reference for ExtraDataFrom, shared by all later pushes from this
        /// translator.
        /// </summary>
        int MerGsExtraDataFrom_EnumRef = -1;
        
        /// <summary>
        /// Pushes an ExtraDataFrom, reusing the cached object for values already seen.
        /// </summary>
        public void PushMerGsExtraDataFrom(System.IntPtr L, Ixvera.Gs.ExtraDataFrom val)
        {
            // Runs only while the type id is still -1.
            if (MerGsExtraDataFrom_TypeID == -1)
            {
                bool is_first;
                MerGsExtraDataFrom_TypeID = getTypeId(L, typeof(Ixvera.Gs.ExtraDataFrom), out is_first);
                
                if (MerGsExtraDataFrom_EnumRef == -1)
                {
                    // Loads the table that then serves as the ExtraDataFrom value cache.
                    Utils.LoadCSTable(L, typeof(Ixvera.Gs.ExtraDataFrom));
                    MerGsExtraDataFrom_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // Cache lookup by integer value; a hit leaves the cached object on top and ends the
            // call.
            if (Lua.xlua_tryget_cachedud(L, (int)val, MerGsExtraDataFrom_EnumRef) == 1)
            {
                return;
            }
            
            // New 4-byte userdata for a value not yet cached.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, MerGsExtraDataFrom_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for Ixvera.Gs.ExtraDataFrom ,value=" + val);
            }
            
            // Adds the new userdata to the cache and pops the table so the userdata is the value
            // on top.
            Lua.lua_getref(L, MerGsExtraDataFrom_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads an ExtraDataFrom from the index.
        /// </summary>
        public void Get(System.IntPtr L, int index, out Ixvera.Gs.ExtraDataFrom val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // Only a userdata with the ExtraDataFrom id is unpacked.
                if (Lua.xlua_gettypeid(L, index) != MerGsExtraDataFrom_TypeID)
                {
                    throw new Exception("invalid userdata for Ixvera.Gs.ExtraDataFrom");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for Ixvera.Gs.ExtraDataFrom");
                }
                // Converts the unpacked int to the enum by a plain cast.
                val = (Ixvera.Gs.ExtraDataFrom)e;
            }
            else
            {
                // Non-userdata input is handed to the caster registered for ExtraDataFrom.
                val = (Ixvera.Gs.ExtraDataFrom)objectCasters.GetCaster(typeof(Ixvera.Gs.ExtraDataFrom))(L, index, null);
            }
        }
        
        /// <summary>
        /// Rewrites the value held by an ExtraDataFrom userdata.
        /// </summary>
        public void UpdateMerGsExtraDataFrom(System.IntPtr L, int index, Ixvera.Gs.ExtraDataFrom val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != MerGsExtraDataFrom_TypeID)
                {
                    throw new Exception("invalid userdata for Ixvera.Gs.ExtraDataFrom");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Pack writes the int over the first 4 bytes of the payload.
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for Ixvera.Gs.ExtraDataFrom ,value=" + val);
                }
            }
            else
            {
                // Refuses anything that is not a userdata.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Type id for ResourceLoadMgr.LoadType userdata.
        /// </summary>
        int MileTroResourceLoadMgrLoadType_TypeID = -1;
        /// <summary>
        /// Cache table reference for LoadType values.
        /// </summary>
        int MileTroResourceLoadMgrLoadType_EnumRef = -1;
        
        /// <summary>
        /// Pushes a LoadType, checking the cache first and creating and caching a userdata on a
        /// miss.
        /// </summary>
        public void PushMileTroResourceLoadMgrLoadType(System.IntPtr L, MileTro.ResourceLoadMgr.LoadType val)
        {
            // First-push setup of the id and the cache table.
            if (MileTroResourceLoadMgrLoadType_TypeID == -1)
            {
                bool is_first;
                MileTroResourceLoadMgrLoadType_TypeID = getTypeId(L, typeof(MileTro.ResourceLoadMgr.LoadType), out is_first);
                
                if (MileTroResourceLoadMgrLoadType_EnumRef == -1)
                {
                    // The nested type is loaded the same way as a top-level enum; luaL_ref pops
                    // its table into the registry.
                    Utils.LoadCSTable(L, typeof(MileTro.ResourceLoadMgr.LoadType));
                    MileTroResourceLoadMgrLoadType_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // A hit pushes the stored userdata for this LoadType value and returns.
            if (Lua.xlua_tryget_cachedud(L, (int)val, MileTroResourceLoadMgrLoadType_EnumRef) == 1)
            {
                return;
            }
            
            // Cache miss path: allocate a 4-byte userdata with the LoadType tag.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, MileTroResourceLoadMgrLoadType_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for MileTro.ResourceLoadMgr.LoadType ,value=" + val);
            }
            
            // Caches the new object under (int)val, leaving only it on the stack afterwards.
            Lua.lua_getref(L, MileTroResourceLoadMgrLoadType_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads a LoadType from the stack.
        /// </summary>
        public void Get(System.IntPtr L, int index, out MileTro.ResourceLoadMgr.LoadType val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // Userdata of any other type is rejected.
                if (Lua.xlua_gettypeid(L, index) != MileTroResourceLoadMgrLoadType_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.ResourceLoadMgr.LoadType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for MileTro.ResourceLoadMgr.LoadType");
                }
                // Casts the unpacked int to LoadType.
                val = (MileTro.ResourceLoadMgr.LoadType)e;
            }
            else
            {
                // Any non-userdata value is converted by the LoadType caster.
                val = (MileTro.ResourceLoadMgr.LoadType)objectCasters.GetCaster(typeof(MileTro.ResourceLoadMgr.LoadType))(L, index, null);
            }
        }
        
        /// <summary>
        /// Changes the value held by an existing LoadType userdata.
        /// </summary>
        public void UpdateMileTroResourceLoadMgrLoadType(System.IntPtr L, int index, MileTro.ResourceLoadMgr.LoadType val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != MileTroResourceLoadMgrLoadType_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.ResourceLoadMgr.LoadType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Overwrites offset 0 of that userdata's payload.
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for MileTro.ResourceLoadMgr.LoadType ,value=" + val);
                }
            }
            else
            {
                // Only userdata can be updated; others throw.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Type id for DlgGroup userdata.
        /// </summary>
        int MileTroDlgGroup_TypeID = -1;
        /// <summary>
        /// Cache table reference for DlgGroup values.
        /// </summary>
        int MileTroDlgGroup_EnumRef = -1;
        
        /// <summary>
        /// Pushes a DlgGroup, with one shared userdata per distinct value.
        /// </summary>
        public void PushMileTroDlgGroup(System.IntPtr L, MileTro.DlgGroup val)
        {
            // Initialises the id and cache on the first push only.
            if (MileTroDlgGroup_TypeID == -1)
            {
                bool is_first;
                MileTroDlgGroup_TypeID = getTypeId(L, typeof(MileTro.DlgGroup), out is_first);
                
                if (MileTroDlgGroup_EnumRef == -1)
                {
                    // The DlgGroup table pushed here is popped and referenced right away.
                    Utils.LoadCSTable(L, typeof(MileTro.DlgGroup));
                    MileTroDlgGroup_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // Returns early when the value's userdata is already cached.
            if (Lua.xlua_tryget_cachedud(L, (int)val, MileTroDlgGroup_EnumRef) == 1)
            {
                return;
            }
            
            // Allocates the userdata for a value not yet seen.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, MileTroDlgGroup_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for MileTro.DlgGroup ,value=" + val);
            }
            
            // Stores the new userdata in the cache table under its integer value, then pops the
            // table.
            Lua.lua_getref(L, MileTroDlgGroup_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads a DlgGroup from the stack.
        /// </summary>
        public void Get(System.IntPtr L, int index, out MileTro.DlgGroup val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // Type id mismatch throws.
                if (Lua.xlua_gettypeid(L, index) != MileTroDlgGroup_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.DlgGroup");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for MileTro.DlgGroup");
                }
                // Casts the stored int to DlgGroup.
                val = (MileTro.DlgGroup)e;
            }
            else
            {
                // Non-userdata values go through the DlgGroup caster.
                val = (MileTro.DlgGroup)objectCasters.GetCaster(typeof(MileTro.DlgGroup))(L, index, null);
            }
        }
        
        /// <summary>
        /// Overwrites the payload of a DlgGroup userdata at the index.
        /// </summary>
        public void UpdateMileTroDlgGroup(System.IntPtr L, int index, MileTro.DlgGroup val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != MileTroDlgGroup_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.DlgGroup");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Writes the new int at offset 0.
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for MileTro.DlgGroup ,value=" + val);
                }
            }
            else
            {
                // A value that is not userdata cannot be updated.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Type id for BattleScene userdata.
        /// </summary>
        int MileTroBattleScene_TypeID = -1;
        /// <summary>
        /// Cache table reference for BattleScene values.
        /// </summary>
        int MileTroBattleScene_EnumRef = -1;
        
        /// <summary>
        /// Pushes a BattleScene from the cache or as a new cached userdata.
        /// </summary>
        public void PushMileTroBattleScene(System.IntPtr L, MileTro.BattleScene val)
        {
            // Lazy, one-time setup for BattleScene.
            if (MileTroBattleScene_TypeID == -1)
            {
                bool is_first;
                MileTroBattleScene_TypeID = getTypeId(L, typeof(MileTro.BattleScene), out is_first);
                
                if (MileTroBattleScene_EnumRef == -1)
                {
                    // Loads the table that becomes the BattleScene cache.
                    Utils.LoadCSTable(L, typeof(MileTro.BattleScene));
                    MileTroBattleScene_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // A cache hit pushes the existing userdata and returns.
            if (Lua.xlua_tryget_cachedud(L, (int)val, MileTroBattleScene_EnumRef) == 1)
            {
                return;
            }
            
            // A miss allocates a fresh 4-byte userdata.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, MileTroBattleScene_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for MileTro.BattleScene ,value=" + val);
            }
            
            // Registers the new userdata in the cache and restores the stack to just it.
            Lua.lua_getref(L, MileTroBattleScene_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads a BattleScene from the stack.
        /// </summary>
        public void Get(System.IntPtr L, int index, out MileTro.BattleScene val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // Rejects userdata not tagged with the BattleScene id.
                if (Lua.xlua_gettypeid(L, index) != MileTroBattleScene_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.BattleScene");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for MileTro.BattleScene");
                }
                // Casts the unpacked int to BattleScene.
                val = (MileTro.BattleScene)e;
            }
            else
            {
                // Uses the BattleScene caster for values that are not userdata.
                val = (MileTro.BattleScene)objectCasters.GetCaster(typeof(MileTro.BattleScene))(L, index, null);
            }
        }
        
        /// <summary>
        /// Updates a BattleScene userdata in place.
        /// </summary>
        public void UpdateMileTroBattleScene(System.IntPtr L, int index, MileTro.BattleScene val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != MileTroBattleScene_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.BattleScene");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Pack writes at offset 0 of the existing payload.
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for MileTro.BattleScene ,value=" + val);
                }
            }
            else
            {
                // Non-userdata values are refused.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Type id for TutorialDramaType userdata.
        /// </summary>
        int MileTroTutorialDramaType_TypeID = -1;
        /// <summary>
        /// Cache table reference for TutorialDramaType values.
        /// </summary>
        int MileTroTutorialDramaType_EnumRef = -1;
        
        /// <summary>
        /// Pushes a TutorialDramaType, reusing the cached object when one exists.
        /// </summary>
        public void PushMileTroTutorialDramaType(System.IntPtr L, MileTro.TutorialDramaType val)
        {
            // Setup for the id and cache, done once.
            if (MileTroTutorialDramaType_TypeID == -1)
            {
                bool is_first;
                MileTroTutorialDramaType_TypeID = getTypeId(L, typeof(MileTro.TutorialDramaType), out is_first);
                
                if (MileTroTutorialDramaType_EnumRef == -1)
                {
                    // The loaded table is immediately referenced and popped.
                    Utils.LoadCSTable(L, typeof(MileTro.TutorialDramaType));
                    MileTroTutorialDramaType_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // A hit leaves the cached object on the stack and ends the call.
            if (Lua.xlua_tryget_cachedud(L, (int)val, MileTroTutorialDramaType_EnumRef) == 1)
            {
                return;
            }
            
            // A miss builds a new 4-byte userdata.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, MileTroTutorialDramaType_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for MileTro.TutorialDramaType ,value=" + val);
            }
            
            // Caches the new userdata under its value; only the userdata remains afterwards.
            Lua.lua_getref(L, MileTroTutorialDramaType_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads a TutorialDramaType from the stack.
        /// </summary>
        public void Get(System.IntPtr L, int index, out MileTro.TutorialDramaType val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // Only matching userdata is unpacked.
                if (Lua.xlua_gettypeid(L, index) != MileTroTutorialDramaType_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.TutorialDramaType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for MileTro.TutorialDramaType");
                }
                // Casts the int to TutorialDramaType.
                val = (MileTro.TutorialDramaType)e;
            }
            else
            {
                // Other values go through the registered caster.
                val = (MileTro.TutorialDramaType)objectCasters.GetCaster(typeof(MileTro.TutorialDramaType))(L, index, null);
            }
        }
        
        /// <summary>
        /// Writes a new value into a TutorialDramaType userdata.
        /// </summary>
        public void UpdateMileTroTutorialDramaType(System.IntPtr L, int index, MileTro.TutorialDramaType val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != MileTroTutorialDramaType_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.TutorialDramaType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Overwrites offset 0 of its payload.
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for MileTro.TutorialDramaType ,value=" + val);
                }
            }
            else
            {
                // Throws for any value that is not userdata.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Type id for DlgActiveStyle userdata.
        /// </summary>
        int MileTroDlgActiveStyle_TypeID = -1;
        /// <summary>
        /// Cache table reference for DlgActiveStyle values.
        /// </summary>
        int MileTroDlgActiveStyle_EnumRef = -1;
        
        /// <summary>
        /// Pushes a DlgActiveStyle from the cache or as a new cached userdata.
        /// </summary>
        public void PushMileTroDlgActiveStyle(System.IntPtr L, MileTro.DlgActiveStyle val)
        {
            // One-time initialisation while the id is -1.
            if (MileTroDlgActiveStyle_TypeID == -1)
            {
                bool is_first;
                MileTroDlgActiveStyle_TypeID = getTypeId(L, typeof(MileTro.DlgActiveStyle), out is_first);
                
                if (MileTroDlgActiveStyle_EnumRef == -1)
                {
                    // Loads the table used as the DlgActiveStyle cache.
                    Utils.LoadCSTable(L, typeof(MileTro.DlgActiveStyle));
                    MileTroDlgActiveStyle_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // Returns the cached object on a hit.
            if (Lua.xlua_tryget_cachedud(L, (int)val, MileTroDlgActiveStyle_EnumRef) == 1)
            {
                return;
            }
            
            // Allocates the userdata on a miss.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, MileTroDlgActiveStyle_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for MileTro.DlgActiveStyle ,value=" + val);
            }
            
            // Inserts the new object into the cache and pops the table.
            Lua.lua_getref(L, MileTroDlgActiveStyle_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads a DlgActiveStyle from the stack.
        /// </summary>
        public void Get(System.IntPtr L, int index, out MileTro.DlgActiveStyle val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // A mismatched type id throws.
                if (Lua.xlua_gettypeid(L, index) != MileTroDlgActiveStyle_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.DlgActiveStyle");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for MileTro.DlgActiveStyle");
                }
                // Casts the unpacked int to DlgActiveStyle.
                val = (MileTro.DlgActiveStyle)e;
            }
            else
            {
                // The caster handles values that are not userdata.
                val = (MileTro.DlgActiveStyle)objectCasters.GetCaster(typeof(MileTro.DlgActiveStyle))(L, index, null);
            }
        }
        
        /// <summary>
        /// Updates a DlgActiveStyle userdata in place.
        /// </summary>
        public void UpdateMileTroDlgActiveStyle(System.IntPtr L, int index, MileTro.DlgActiveStyle val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != MileTroDlgActiveStyle_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.DlgActiveStyle");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Writes the int at offset 0.
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for MileTro.DlgActiveStyle ,value=" + val);
                }
            }
            else
            {
                // Refuses anything that is not userdata.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Type id for ListViewEx.Direction userdata.
        /// </summary>
        int MileTroListViewExDirection_TypeID = -1;
        /// <summary>
        /// Cache table reference for Direction values.
        /// </summary>
        int MileTroListViewExDirection_EnumRef = -1;
        
        /// <summary>
        /// Pushes a Direction, sharing one userdata per value.
        /// </summary>
        public void PushMileTroListViewExDirection(System.IntPtr L, MileTro.ListViewEx.Direction val)
        {
            // First-push setup of the id and cache.
            if (MileTroListViewExDirection_TypeID == -1)
            {
                bool is_first;
                MileTroListViewExDirection_TypeID = getTypeId(L, typeof(MileTro.ListViewEx.Direction), out is_first);
                
                if (MileTroListViewExDirection_EnumRef == -1)
                {
                    // The nested enum's table is loaded and then referenced from the registry.
                    Utils.LoadCSTable(L, typeof(MileTro.ListViewEx.Direction));
                    MileTroListViewExDirection_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // A cache hit pushes the stored object and returns.
            if (Lua.xlua_tryget_cachedud(L, (int)val, MileTroListViewExDirection_EnumRef) == 1)
            {
                return;
            }
            
            // A miss creates a new 4-byte userdata.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, MileTroListViewExDirection_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for MileTro.ListViewEx.Direction ,value=" + val);
            }
            
            // Stores the new userdata under (int)val and leaves it alone on top.
            Lua.lua_getref(L, MileTroListViewExDirection_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads a Direction from the stack.
        /// </summary>
        public void Get(System.IntPtr L, int index, out MileTro.ListViewEx.Direction val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // Rejects userdata of other types.
                if (Lua.xlua_gettypeid(L, index) != MileTroListViewExDirection_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.ListViewEx.Direction");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for MileTro.ListViewEx.Direction");
                }
                // Casts the unpacked int to Direction.
                val = (MileTro.ListViewEx.Direction)e;
            }
            else
            {
                // Non-userdata values use the Direction caster.
                val = (MileTro.ListViewEx.Direction)objectCasters.GetCaster(typeof(MileTro.ListViewEx.Direction))(L, index, null);
            }
        }
        
        /// <summary>
        /// Changes the value inside a Direction userdata.
        /// </summary>
        public void UpdateMileTroListViewExDirection(System.IntPtr L, int index, MileTro.ListViewEx.Direction val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != MileTroListViewExDirection_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.ListViewEx.Direction");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Pack overwrites offset 0.
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for MileTro.ListViewEx.Direction ,value=" + val);
                }
            }
            else
            {
                // A value that is not userdata cannot be updated.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Type id for StageType userdata.
        /// </summary>
        int MileTroStageType_TypeID = -1;
        /// <summary>
        /// Cache table reference for StageType values.
        /// </summary>
        int MileTroStageType_EnumRef = -1;
        
        /// <summary>
        /// Pushes a StageType from the cache or as a new cached userdata.
        /// </summary>
        public void PushMileTroStageType(System.IntPtr L, MileTro.StageType val)
        {
            // Lazy setup, done once per translator.
            if (MileTroStageType_TypeID == -1)
            {
                bool is_first;
                MileTroStageType_TypeID = getTypeId(L, typeof(MileTro.StageType), out is_first);
                
                if (MileTroStageType_EnumRef == -1)
                {
                    // Loads the StageType table for use as the cache.
                    Utils.LoadCSTable(L, typeof(MileTro.StageType));
                    MileTroStageType_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // A hit pushes the cached userdata and returns.
            if (Lua.xlua_tryget_cachedud(L, (int)val, MileTroStageType_EnumRef) == 1)
            {
                return;
            }
            
            // A miss allocates a new userdata.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, MileTroStageType_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for MileTro.StageType ,value=" + val);
            }
            
            // Caches the new userdata and pops the table.
            Lua.lua_getref(L, MileTroStageType_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads a StageType from the stack.
        /// </summary>
        public void Get(System.IntPtr L, int index, out MileTro.StageType val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // Only StageType-tagged userdata is accepted here.
                if (Lua.xlua_gettypeid(L, index) != MileTroStageType_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.StageType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for MileTro.StageType");
                }
                // Casts the int to StageType.
                val = (MileTro.StageType)e;
            }
            else
            {
                // Other values go to the StageType caster.
                val = (MileTro.StageType)objectCasters.GetCaster(typeof(MileTro.StageType))(L, index, null);
            }
        }
        
        /// <summary>
        /// Writes a new StageType into an existing userdata.
        /// </summary>
        public void UpdateMileTroStageType(System.IntPtr L, int index, MileTro.StageType val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != MileTroStageType_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.StageType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Overwrites offset 0 of the payload.
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for MileTro.StageType ,value=" + val);
                }
            }
            else
            {
                // Non-userdata values throw.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Type id for CanvasType userdata.
        /// </summary>
        int MileTroCanvasType_TypeID = -1;
        /// <summary>
        /// Cache table reference for CanvasType values.
        /// </summary>
        int MileTroCanvasType_EnumRef = -1;
        
        /// <summary>
        /// Pushes a CanvasType, reusing cached userdata per value.
        /// </summary>
        public void PushMileTroCanvasType(System.IntPtr L, MileTro.CanvasType val)
        {
            // Initialises the id and cache on the first push.
            if (MileTroCanvasType_TypeID == -1)
            {
                bool is_first;
                MileTroCanvasType_TypeID = getTypeId(L, typeof(MileTro.CanvasType), out is_first);
                
                if (MileTroCanvasType_EnumRef == -1)
                {
                    // Loads the table that becomes the CanvasType cache.
                    Utils.LoadCSTable(L, typeof(MileTro.CanvasType));
                    MileTroCanvasType_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // Returns early on a cache hit.
            if (Lua.xlua_tryget_cachedud(L, (int)val, MileTroCanvasType_EnumRef) == 1)
            {
                return;
            }
            
            // Allocates a new userdata on a miss.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, MileTroCanvasType_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for MileTro.CanvasType ,value=" + val);
            }
            
            // Adds it to the cache and leaves it on top of the stack.
            Lua.lua_getref(L, MileTroCanvasType_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads a CanvasType from the stack.
        /// </summary>
        public void Get(System.IntPtr L, int index, out MileTro.CanvasType val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // A mismatched userdata throws.
                if (Lua.xlua_gettypeid(L, index) != MileTroCanvasType_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.CanvasType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for MileTro.CanvasType");
                }
                // Casts the unpacked int to CanvasType.
                val = (MileTro.CanvasType)e;
            }
            else
            {
                // Non-userdata values use the CanvasType caster.
                val = (MileTro.CanvasType)objectCasters.GetCaster(typeof(MileTro.CanvasType))(L, index, null);
            }
        }
        
        /// <summary>
        /// Updates a CanvasType userdata in place.
        /// </summary>
        public void UpdateMileTroCanvasType(System.IntPtr L, int index, MileTro.CanvasType val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != MileTroCanvasType_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.CanvasType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Writes the int at offset 0.
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for MileTro.CanvasType ,value=" + val);
                }
            }
            else
            {
                // Refuses values that are not userdata.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Type id for CombatCancelReason userdata.
        /// </summary>
        int MileTroCombatCancelReason_TypeID = -1;
        /// <summary>
        /// Cache table reference for CombatCancelReason values.
        /// </summary>
        int MileTroCombatCancelReason_EnumRef = -1;
        
        /// <summary>
        /// Pushes a CombatCancelReason from the cache or as a new cached userdata.
        /// </summary>
        public void PushMileTroCombatCancelReason(System.IntPtr L, MileTro.CombatCancelReason val)
        {
            // One-time setup while the id is -1.
            if (MileTroCombatCancelReason_TypeID == -1)
            {
                bool is_first;
                MileTroCombatCancelReason_TypeID = getTypeId(L, typeof(MileTro.CombatCancelReason), out is_first);
                
                if (MileTroCombatCancelReason_EnumRef == -1)
                {
                    // Loads the table used as the cache.
                    Utils.LoadCSTable(L, typeof(MileTro.CombatCancelReason));
                    MileTroCombatCancelReason_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // A hit pushes the stored object and returns.
            if (Lua.xlua_tryget_cachedud(L, (int)val, MileTroCombatCancelReason_EnumRef) == 1)
            {
                return;
            }
            
            // A miss creates the 4-byte userdata.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, MileTroCombatCancelReason_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for MileTro.CombatCancelReason ,value=" + val);
            }
            
            // Caches the new object under its value and pops the table.
            Lua.lua_getref(L, MileTroCombatCancelReason_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads a CombatCancelReason from the stack.
        /// </summary>
        public void Get(System.IntPtr L, int index, out MileTro.CombatCancelReason val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // Rejects userdata with another type id.
                if (Lua.xlua_gettypeid(L, index) != MileTroCombatCancelReason_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.CombatCancelReason");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for MileTro.CombatCancelReason");
                }
                // Casts the int to CombatCancelReason.
                val = (MileTro.CombatCancelReason)e;
            }
            else
            {
                // The registered caster handles other values.
                val = (MileTro.CombatCancelReason)objectCasters.GetCaster(typeof(MileTro.CombatCancelReason))(L, index, null);
            }
        }
        
        /// <summary>
        /// Rewrites a CombatCancelReason userdata's payload.
        /// </summary>
        public void UpdateMileTroCombatCancelReason(System.IntPtr L, int index, MileTro.CombatCancelReason val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != MileTroCombatCancelReason_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.CombatCancelReason");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Pack writes at offset 0.
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for MileTro.CombatCancelReason ,value=" + val);
                }
            }
            else
            {
                // A value that is not userdata is refused.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
        
        /// <summary>
        /// Type id for MessageBoxType userdata, the last enum handled here; it follows the same
        /// lazy -1 scheme as the rest.
        /// </summary>
        int MileTroMessageBoxType_TypeID = -1;
        /// <summary>
        /// Cache table reference for MessageBoxType values.
        /// </summary>
        int MileTroMessageBoxType_EnumRef = -1;
        
        /// <summary>
        /// Pushes a MessageBoxType, returning the cached userdata for a value already seen or
        /// building and caching a new one.
        /// </summary>
        public void PushMileTroMessageBoxType(System.IntPtr L, MileTro.MessageBoxType val)
        {
            // Setup runs only on the first push.
            if (MileTroMessageBoxType_TypeID == -1)
            {
                bool is_first;
                MileTroMessageBoxType_TypeID = getTypeId(L, typeof(MileTro.MessageBoxType), out is_first);
                
                if (MileTroMessageBoxType_EnumRef == -1)
                {
                    // Loads the MessageBoxType table; luaL_ref pops it into the registry.
                    Utils.LoadCSTable(L, typeof(MileTro.MessageBoxType));
                    MileTroMessageBoxType_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            
            // A cache hit leaves the existing object on the stack and ends the call.
            if (Lua.xlua_tryget_cachedud(L, (int)val, MileTroMessageBoxType_EnumRef) == 1)
            {
                return;
            }
            
            // A miss allocates a 4-byte userdata tagged with this type's id.
            IntPtr buff = Lua.xlua_pushstruct(L, 4u, MileTroMessageBoxType_TypeID);
            if (!CopyByValue.Pack(buff, 0, (int)val))
            {
                throw new Exception("pack fail fail for MileTro.MessageBoxType ,value=" + val);
            }
            
            // Stores the new userdata under (int)val, then pops the table so the userdata is the
            // result.
            Lua.lua_getref(L, MileTroMessageBoxType_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads a MessageBoxType from the stack.
        /// </summary>
        public void Get(System.IntPtr L, int index, out MileTro.MessageBoxType val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // Only userdata with the MessageBoxType id is unpacked.
                if (Lua.xlua_gettypeid(L, index) != MileTroMessageBoxType_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.MessageBoxType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                int e;
                if (!CopyByValue.UnPack(buff, 0, out e))
                {
                    throw new Exception("unpack fail for MileTro.MessageBoxType");
                }
                // Casts the unpacked int to MessageBoxType.
                val = (MileTro.MessageBoxType)e;
            }
            else
            {
                // Non-userdata values go through the MessageBoxType caster.
                val = (MileTro.MessageBoxType)objectCasters.GetCaster(typeof(MileTro.MessageBoxType))(L, index, null);
            }
        }
        
        /// <summary>
        /// Writes a new MessageBoxType into an existing userdata without touching the stack.
        /// </summary>
        public void UpdateMileTroMessageBoxType(System.IntPtr L, int index, MileTro.MessageBoxType val)
        {
            if (Lua.lua_type(L, index) == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != MileTroMessageBoxType_TypeID)
                {
                    throw new Exception("invalid userdata for MileTro.MessageBoxType");
                }
                
                IntPtr buff = Lua.lua_touserdata(L, index);
                // Overwrites offset 0 of the payload and throws if Pack fails.
                if (!CopyByValue.Pack(buff, 0, (int)val))
                {
                    throw new Exception("pack fail for MileTro.MessageBoxType ,value=" + val);
                }
            }
            else
            {
                // Any value that is not userdata cannot be updated in place.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
        }
    }
}
