/*
 * Converts Unity's Ray2D and six enum types between C# values and slots on a Lua stack, as part of
 * the partial class ObjectTranslator. Each type has a Get that reads a stack slot into a C# value
 * and an Update that overwrites an existing userdata in place. Each enum also has a Push that
 * places a value on the stack. Get and Update compare a userdata's type id with per-type fields
 * such as UnityEngineRay2D_TypeID. The enum Push methods fill their id fields on first use and
 * keep a registry reference to a per-enum table that caches one userdata per enum value. Slots
 * that are not matching userdata fall through to the caster from objectCasters.
 */
using System;
using XLua.LuaDLL;

namespace XLua
{
    public partial class ObjectTranslator
    {    
        /// <summary>
        /// Picks one of three routes from the Lua type of the slot. A userdata has its bytes copied
        /// out, a table has its fields unpacked, and anything else is handed to the generic caster
        /// registered for Ray2D.
        /// </summary>
        public void Get(System.IntPtr L, int index, out UnityEngine.Ray2D val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // A userdata tagged with another registered type is rejected here rather than
                // read, because its bytes would not follow Ray2D's layout.
                if (Lua.xlua_gettypeid(L, index) != UnityEngineRay2D_TypeID)
                {
                    throw new Exception("invalid userdata for UnityEngine.Ray2D");
                }
                // The struct's bytes start at offset 0 of the userdata block, the same offset that
                // UpdateUnityEngineRay2D writes to.
                IntPtr udata_ptr = Lua.lua_touserdata(L, index);
                // A false result from UnPack becomes an exception, so a failed copy is never
                // returned silently as a value.
                if (!CopyByValue.UnPack(udata_ptr, 0, out val)) {
                    throw new Exception("unpack fail for UnityEngine.Ray2D");
                }
            }
            else if(type == LuaTypes.LUA_TTABLE)
            {
                // A table is read by the UnPack overload that takes this translator along with the
                // state and slot. Unlike the userdata branch, no boolean result is checked here.
                CopyByValue.UnPack(this, L, index, out val);
            }
            else
            {
                // Any other Lua type goes to the caster for Ray2D. Its object result is unboxed by
                // the cast, which throws if the caster returns null.
                val = (UnityEngine.Ray2D)objectCasters.GetCaster(typeof(UnityEngine.Ray2D))(L, index, null);
            }
        }
        
        /// <summary>
        /// Writes val back into the userdata already at index, so every Lua reference to that same
        /// userdata sees the new Ray2D. Only a userdata is accepted, because a table or number has
        /// no C# memory block to overwrite.
        /// </summary>
        public void UpdateUnityEngineRay2D(System.IntPtr L, int index, UnityEngine.Ray2D val)
        {
            // The Lua-type check runs before the type-id check, so a non-userdata slot reports its
            // actual Lua type in the message.
            if (Lua.lua_type(L, index) != LuaTypes.LUA_TUSERDATA)
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
            if (Lua.xlua_gettypeid(L, index) != UnityEngineRay2D_TypeID)
            {
                throw new Exception("invalid userdata for UnityEngine.Ray2D");
            }
            IntPtr udata_ptr = Lua.lua_touserdata(L, index);
            // Pack copies the struct to offset 0, matching where Get reads it; a false result
            // becomes an exception that includes the value.
            if (!CopyByValue.Pack(udata_ptr, 0, val)) {
                throw new Exception("pack fail for UnityEngine.Ray2D ,value=" + val);
            }
        }
        
        /// <summary>
        /// Pushes an ETTParameter onto the stack as a 4-byte userdata. Each distinct integer value
        /// is cached in a registry table, so repeated pushes of one value can reuse a single
        /// userdata instead of allocating again.
        /// </summary>
        public void PushHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(System.IntPtr L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter val)
        {
// A TypeID of -1 means no id has been fetched yet. The id lookup and the cache-table setup run
// only while the field still holds -1.
if (HedgehogTeamEasyTouchEasyTouchTriggerETTParameter_TypeID == -1)
            {
                bool has_error;
                // has_error is not read afterwards; the lookup is given LOGLEVEL.WARN as its log
                // level.
                HedgehogTeamEasyTouchEasyTouchTriggerETTParameter_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter), out has_error, LOGLEVEL.WARN);
// The cache table is registered only when EnumRef is still -1. If the id lookup leaves TypeID at
// -1, later calls re-enter this block but do not register a second table.
if (HedgehogTeamEasyTouchEasyTouchTriggerETTParameter_EnumRef == -1)
                {
                    // LoadCSTable must leave a value on top of the stack, because luaL_ref pops
                    // the top value, stores it in the registry and returns the integer key kept in
                    // EnumRef.
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter));
                    HedgehogTeamEasyTouchEasyTouchTriggerETTParameter_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // Looks up the enum's integer value in the cached table. A result of 1 ends the method
            // without creating a new userdata.
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchEasyTouchTriggerETTParameter_EnumRef) == 1)
            {
                return;
            }
            // Allocates 4 bytes because the enum is stored as an int, cast below, and tags the
            // block with the type id that Get and Update check.
            IntPtr udata = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchEasyTouchTriggerETTParameter_TypeID);
            // The int goes at offset 0, the same offset that Get unpacks and Update overwrites.
            if (!CopyByValue.Pack(udata, 0, (int)val)) {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter ,value=" + val);
            }
            // Stack is now: new userdata, cache table.
            Lua.lua_getref(L, HedgehogTeamEasyTouchEasyTouchTriggerETTParameter_EnumRef);
            // Copies the userdata above the table: userdata, table, userdata.
            Lua.lua_pushvalue(L, -2);
            // Sets table[(int)val] to the userdata and pops the copy. For example, a value of 3
            // makes table[3] this userdata, so the next push of 3 is met by the lookup above.
            Lua.xlua_rawseti(L, -2, (int)val);
            // Pops the table, leaving only the new userdata on the stack as the pushed result.
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads an ETTParameter from a stack slot. Only the userdata form is decoded directly;
        /// there is no table branch, so tables, numbers and any other types all go to the
        /// registered caster.
        /// </summary>
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                // The type-id match ensures the 4 bytes read next were written for this enum,
                // either by its Push or by its Update.
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchEasyTouchTriggerETTParameter_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter");
                }
                IntPtr udata_ptr = Lua.lua_touserdata(L, index);
                int udata_val;
                // The value is unpacked as an int because Push and Update both pack it as an int.
                if (!CopyByValue.UnPack(udata_ptr, 0, out udata_val)) {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter");
                }
                // The cast does not check that the int is a declared member of the enum, so any
                // stored int comes back as-is.
                val = (HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter)udata_val;
            }
            else
            {
                // The caster's object result is unboxed to the enum type, which throws if the
                // caster returns null.
                val = (HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter))(L, index, null);
            }
        }
        
        /// <summary>
        /// Overwrites the int held in a userdata already tagged with this enum's id. The type-id
        /// check keeps a userdata of another type from being changed by mistake.
        /// </summary>
        public void UpdateHedgehogTeamEasyTouchEasyTouchTriggerETTParameter(System.IntPtr L, int index, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter val)
        {
            if (Lua.lua_type(L, index) != LuaTypes.LUA_TUSERDATA)
            {
                // A non-userdata slot cannot be updated in place, so the message names the Lua
                // type that was found.
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
            if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchEasyTouchTriggerETTParameter_TypeID)
            {
                throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter");
            }
            IntPtr udata_ptr = Lua.lua_touserdata(L, index);
            // Rewrites the same 4 bytes at offset 0 that Push allocated and filled.
            if (!CopyByValue.Pack(udata_ptr, 0, (int)val)) {
                throw new Exception("pack fail for HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTParameter ,value=" + val);
            }
        }
        /// <summary>
        /// Pushes an ETTType using the same lazy id lookup and per-value userdata cache as the
        /// ETTParameter push, but with its own TypeID and EnumRef fields.
        /// </summary>
        public void PushHedgehogTeamEasyTouchEasyTouchTriggerETTType(System.IntPtr L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType val)
        {
// Setup happens only while TypeID is -1; once it holds an id, every later call goes straight to
// the cache lookup.
if (HedgehogTeamEasyTouchEasyTouchTriggerETTType_TypeID == -1)
            {
                bool has_error;
                // The error flag is discarded; only the returned id is stored.
                HedgehogTeamEasyTouchEasyTouchTriggerETTType_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType), out has_error, LOGLEVEL.WARN);
// Guarded separately, so the enum's cache table is placed in the registry at most once while
// EnumRef keeps its value.
if (HedgehogTeamEasyTouchEasyTouchTriggerETTType_EnumRef == -1)
                {
                    // The table left on the stack by LoadCSTable is the one luaL_ref pops and
                    // stores on the next line.
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType));
                    HedgehogTeamEasyTouchEasyTouchTriggerETTType_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // A cache hit, reported as 1, skips the allocation and the table store below.
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchEasyTouchTriggerETTType_EnumRef) == 1)
            {
                return;
            }
            // The 4-byte size matches the single int written at offset 0 on the next line.
            IntPtr udata = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchEasyTouchTriggerETTType_TypeID);
            if (!CopyByValue.Pack(udata, 0, (int)val)) {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType ,value=" + val);
            }
            // These four steps store the new userdata under its integer key and leave it alone on
            // the stack: userdata, table; then userdata, table, userdata; then userdata, table;
            // then userdata.
            Lua.lua_getref(L, HedgehogTeamEasyTouchEasyTouchTriggerETTType_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Decodes an ETTType from an int in a userdata with a matching id, or from the caster for
        /// any other Lua type.
        /// </summary>
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchEasyTouchTriggerETTType_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType");
                }
                IntPtr udata_ptr = Lua.lua_touserdata(L, index);
                int udata_val;
                // A false unpack result becomes an exception rather than leaving val unset.
                if (!CopyByValue.UnPack(udata_ptr, 0, out udata_val)) {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType");
                }
                // Any int is accepted by this cast, including values that no enum member declares.
                val = (HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType)udata_val;
            }
            else
            {
                // Unboxing the caster's result throws if it returns null.
                val = (HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType))(L, index, null);
            }
        }
        
        /// <summary>
        /// Rewrites the int inside an existing ETTType userdata; both the Lua-type check and the
        /// type-id check must pass before anything is written.
        /// </summary>
        public void UpdateHedgehogTeamEasyTouchEasyTouchTriggerETTType(System.IntPtr L, int index, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType val)
        {
            if (Lua.lua_type(L, index) != LuaTypes.LUA_TUSERDATA)
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
            if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchEasyTouchTriggerETTType_TypeID)
            {
                throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType");
            }
            IntPtr udata_ptr = Lua.lua_touserdata(L, index);
            // Packing at offset 0 keeps the layout that Push and Get use.
            if (!CopyByValue.Pack(udata_ptr, 0, (int)val)) {
                throw new Exception("pack fail for HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType ,value=" + val);
            }
        }
        /// <summary>
        /// Pushes a GameObjectType with the same first-use setup, cache lookup and cache store
        /// steps as the other enum pushes in this class.
        /// </summary>
        public void PushHedgehogTeamEasyTouchQuickBaseGameObjectType(System.IntPtr L, HedgehogTeam.EasyTouch.QuickBase.GameObjectType val)
        {
// -1 in the TypeID field triggers the one-time id lookup and the registration of the cache table.
if (HedgehogTeamEasyTouchQuickBaseGameObjectType_TypeID == -1)
            {
                bool has_error;
                HedgehogTeamEasyTouchQuickBaseGameObjectType_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.QuickBase.GameObjectType), out has_error, LOGLEVEL.WARN);
if (HedgehogTeamEasyTouchQuickBaseGameObjectType_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.QuickBase.GameObjectType));
                    // luaL_ref pops the table pushed by LoadCSTable and returns its registry key.
                    HedgehogTeamEasyTouchQuickBaseGameObjectType_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // Reuses the cached userdata for this integer value when the lookup returns 1.
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchQuickBaseGameObjectType_EnumRef) == 1)
            {
                return;
            }
            // Allocates a new 4-byte userdata tagged with this enum's id only on a cache miss.
            IntPtr udata = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchQuickBaseGameObjectType_TypeID);
            if (!CopyByValue.Pack(udata, 0, (int)val)) {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.QuickBase.GameObjectType ,value=" + val);
            }
            // Puts the new userdata into the cache table at key (int)val, then pops the table so
            // the userdata is left on top.
            Lua.lua_getref(L, HedgehogTeamEasyTouchQuickBaseGameObjectType_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// The userdata route needs this enum's type id and an int at offset 0; every other Lua
        /// type is handed to the caster.
        /// </summary>
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.QuickBase.GameObjectType val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickBaseGameObjectType_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickBase.GameObjectType");
                }
                IntPtr udata_ptr = Lua.lua_touserdata(L, index);
                int udata_val;
                if (!CopyByValue.UnPack(udata_ptr, 0, out udata_val)) {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.QuickBase.GameObjectType");
                }
                // The unpacked int is cast without a range check.
                val = (HedgehogTeam.EasyTouch.QuickBase.GameObjectType)udata_val;
            }
            else
            {
                // A null result from the caster makes this unboxing cast throw.
                val = (HedgehogTeam.EasyTouch.QuickBase.GameObjectType)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.QuickBase.GameObjectType))(L, index, null);
            }
        }
        
        /// <summary>
        /// Changes the stored value of an existing GameObjectType userdata in place, after checking
        /// both the Lua type and the type id.
        /// </summary>
        public void UpdateHedgehogTeamEasyTouchQuickBaseGameObjectType(System.IntPtr L, int index, HedgehogTeam.EasyTouch.QuickBase.GameObjectType val)
        {
            if (Lua.lua_type(L, index) != LuaTypes.LUA_TUSERDATA)
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
            if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickBaseGameObjectType_TypeID)
            {
                throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickBase.GameObjectType");
            }
            IntPtr udata_ptr = Lua.lua_touserdata(L, index);
            // The same 4 bytes at offset 0 are overwritten; a false result raises an exception
            // naming the value.
            if (!CopyByValue.Pack(udata_ptr, 0, (int)val)) {
                throw new Exception("pack fail for HedgehogTeam.EasyTouch.QuickBase.GameObjectType ,value=" + val);
            }
        }
        /// <summary>
        /// Pushes a DirectAction with its own TypeID and EnumRef fields, so its cache table is
        /// separate from those of the other enums.
        /// </summary>
        public void PushHedgehogTeamEasyTouchQuickBaseDirectAction(System.IntPtr L, HedgehogTeam.EasyTouch.QuickBase.DirectAction val)
        {
// Entered only while no type id has been stored for this enum.
if (HedgehogTeamEasyTouchQuickBaseDirectAction_TypeID == -1)
            {
                bool has_error;
                HedgehogTeamEasyTouchQuickBaseDirectAction_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.QuickBase.DirectAction), out has_error, LOGLEVEL.WARN);
if (HedgehogTeamEasyTouchQuickBaseDirectAction_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.QuickBase.DirectAction));
                    // Stores the table from LoadCSTable in the registry and keeps its integer key
                    // for the lookups below.
                    HedgehogTeamEasyTouchQuickBaseDirectAction_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // When a userdata for this value already exists in the table, the method returns
            // without allocating.
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchQuickBaseDirectAction_EnumRef) == 1)
            {
                return;
            }
            // On a miss, allocates 4 bytes for the int form of the value.
            IntPtr udata = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchQuickBaseDirectAction_TypeID);
            if (!CopyByValue.Pack(udata, 0, (int)val)) {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.QuickBase.DirectAction ,value=" + val);
            }
            // Caches the new userdata at key (int)val, then pops the table so the stack ends
            // holding only the userdata.
            Lua.lua_getref(L, HedgehogTeamEasyTouchQuickBaseDirectAction_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Reads a DirectAction: a userdata with a matching id yields its stored int, and anything
        /// else goes to the caster.
        /// </summary>
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.QuickBase.DirectAction val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickBaseDirectAction_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickBase.DirectAction");
                }
                IntPtr udata_ptr = Lua.lua_touserdata(L, index);
                int udata_val;
                if (!CopyByValue.UnPack(udata_ptr, 0, out udata_val)) {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.QuickBase.DirectAction");
                }
                // The cast from int performs no check that the value is a declared member.
                val = (HedgehogTeam.EasyTouch.QuickBase.DirectAction)udata_val;
            }
            else
            {
                // The caster's result is unboxed, which throws on null.
                val = (HedgehogTeam.EasyTouch.QuickBase.DirectAction)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.QuickBase.DirectAction))(L, index, null);
            }
        }
        
        /// <summary>
        /// Only a DirectAction userdata can be rewritten, because the value must already live in a
        /// Lua-owned block.
        /// </summary>
        public void UpdateHedgehogTeamEasyTouchQuickBaseDirectAction(System.IntPtr L, int index, HedgehogTeam.EasyTouch.QuickBase.DirectAction val)
        {
            if (Lua.lua_type(L, index) != LuaTypes.LUA_TUSERDATA)
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
            if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickBaseDirectAction_TypeID)
            {
                throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickBase.DirectAction");
            }
            IntPtr udata_ptr = Lua.lua_touserdata(L, index);
            // Overwrites the int at offset 0.
            if (!CopyByValue.Pack(udata_ptr, 0, (int)val)) {
                throw new Exception("pack fail for HedgehogTeam.EasyTouch.QuickBase.DirectAction ,value=" + val);
            }
        }
        /// <summary>
        /// Pushes an AffectedAxesAction by the same cached, per-value userdata scheme used for the
        /// other enums.
        /// </summary>
        public void PushHedgehogTeamEasyTouchQuickBaseAffectedAxesAction(System.IntPtr L, HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction val)
        {
// Both the id lookup and the cache-table registration wait for the first call that still sees -1.
if (HedgehogTeamEasyTouchQuickBaseAffectedAxesAction_TypeID == -1)
            {
                bool has_error;
                HedgehogTeamEasyTouchQuickBaseAffectedAxesAction_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction), out has_error, LOGLEVEL.WARN);
if (HedgehogTeamEasyTouchQuickBaseAffectedAxesAction_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction));
                    // The returned registry key is kept so later calls can fetch the same table
                    // again.
                    HedgehogTeamEasyTouchQuickBaseAffectedAxesAction_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // A cache hit, reported as 1, ends the push early.
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchQuickBaseAffectedAxesAction_EnumRef) == 1)
            {
                return;
            }
            // Creates a 4-byte userdata carrying this enum's type id.
            IntPtr udata = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchQuickBaseAffectedAxesAction_TypeID);
            if (!CopyByValue.Pack(udata, 0, (int)val)) {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction ,value=" + val);
            }
            // Caches the userdata at key (int)val and drops the table, leaving the userdata as the
            // pushed result.
            Lua.lua_getref(L, HedgehogTeamEasyTouchQuickBaseAffectedAxesAction_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Userdata slots must match this enum's id; tables and all other types are converted by
        /// the caster.
        /// </summary>
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickBaseAffectedAxesAction_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction");
                }
                IntPtr udata_ptr = Lua.lua_touserdata(L, index);
                int udata_val;
                if (!CopyByValue.UnPack(udata_ptr, 0, out udata_val)) {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction");
                }
                // Any stored int is cast as-is, including values that no member declares.
                val = (HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction)udata_val;
            }
            else
            {
                // Unboxing throws if the caster yields null.
                val = (HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction))(L, index, null);
            }
        }
        
        /// <summary>
        /// Rewrites an existing AffectedAxesAction userdata; a wrong Lua type or wrong type id
        /// throws before any bytes change.
        /// </summary>
        public void UpdateHedgehogTeamEasyTouchQuickBaseAffectedAxesAction(System.IntPtr L, int index, HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction val)
        {
            if (Lua.lua_type(L, index) != LuaTypes.LUA_TUSERDATA)
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
            if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickBaseAffectedAxesAction_TypeID)
            {
                throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction");
            }
            IntPtr udata_ptr = Lua.lua_touserdata(L, index);
            if (!CopyByValue.Pack(udata_ptr, 0, (int)val)) {
                throw new Exception("pack fail for HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction ,value=" + val);
            }
        }
        /// <summary>
        /// Pushes an ActionTriggering value, caching one userdata per integer value in a table held
        /// through the registry.
        /// </summary>
        public void PushHedgehogTeamEasyTouchQuickLongTapActionTriggering(System.IntPtr L, HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering val)
        {
// The setup runs lazily, so nothing is registered for this enum until its first push.
if (HedgehogTeamEasyTouchQuickLongTapActionTriggering_TypeID == -1)
            {
                bool has_error;
                HedgehogTeamEasyTouchQuickLongTapActionTriggering_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering), out has_error, LOGLEVEL.WARN);
if (HedgehogTeamEasyTouchQuickLongTapActionTriggering_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering));
                    // EnumRef changes from -1 to a real key only here.
                    HedgehogTeamEasyTouchQuickLongTapActionTriggering_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // Returning early on a hit keeps a single userdata per value in the table.
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchQuickLongTapActionTriggering_EnumRef) == 1)
            {
                return;
            }
            // Allocates 4 bytes with the enum's type id on a cache miss.
            IntPtr udata = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchQuickLongTapActionTriggering_TypeID);
            if (!CopyByValue.Pack(udata, 0, (int)val)) {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering ,value=" + val);
            }
            // Stores the new userdata at key (int)val, then pops the table so the userdata stays
            // on top.
            Lua.lua_getref(L, HedgehogTeamEasyTouchQuickLongTapActionTriggering_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// The userdata route checks the id and reads the int at offset 0; every other Lua type is
        /// handed to the caster.
        /// </summary>
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickLongTapActionTriggering_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering");
                }
                IntPtr udata_ptr = Lua.lua_touserdata(L, index);
                int udata_val;
                if (!CopyByValue.UnPack(udata_ptr, 0, out udata_val)) {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering");
                }
                // No range check is made on the cast back to the enum.
                val = (HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering)udata_val;
            }
            else
            {
                // A null caster result makes this unboxing cast throw.
                val = (HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering))(L, index, null);
            }
        }
        
        /// <summary>
        /// In-place update of an existing ActionTriggering userdata; both checks must pass before
        /// Pack writes the new int.
        /// </summary>
        public void UpdateHedgehogTeamEasyTouchQuickLongTapActionTriggering(System.IntPtr L, int index, HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering val)
        {
            if (Lua.lua_type(L, index) != LuaTypes.LUA_TUSERDATA)
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
            if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickLongTapActionTriggering_TypeID)
            {
                throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering");
            }
            IntPtr udata_ptr = Lua.lua_touserdata(L, index);
            if (!CopyByValue.Pack(udata_ptr, 0, (int)val)) {
                throw new Exception("pack fail for HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering ,value=" + val);
            }
        }
        /// <summary>
        /// Pushes an ActionTiggering value by the same cache-first scheme, with its own TypeID and
        /// EnumRef fields.
        /// </summary>
        public void PushHedgehogTeamEasyTouchQuickPinchActionTiggering(System.IntPtr L, HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering val)
        {
// First-use setup for this enum only; the other enums' fields are not touched.
if (HedgehogTeamEasyTouchQuickPinchActionTiggering_TypeID == -1)
            {
                bool has_error;
                HedgehogTeamEasyTouchQuickPinchActionTiggering_TypeID = getTypeId(L, typeof(HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering), out has_error, LOGLEVEL.WARN);
if (HedgehogTeamEasyTouchQuickPinchActionTiggering_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering));
                    // Keeps the registry key of the table pushed by LoadCSTable.
                    HedgehogTeamEasyTouchQuickPinchActionTiggering_EnumRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // Returns at once when the table already holds a userdata for this integer.
            if (Lua.xlua_tryget_cachedud(L, (int)val, HedgehogTeamEasyTouchQuickPinchActionTiggering_EnumRef) == 1)
            {
                return;
            }
            // Allocates 4 bytes for the int form of the value on a miss.
            IntPtr udata = Lua.xlua_pushstruct(L, 4u, HedgehogTeamEasyTouchQuickPinchActionTiggering_TypeID);
            if (!CopyByValue.Pack(udata, 0, (int)val)) {
                throw new Exception("pack fail fail for HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering ,value=" + val);
            }
            // Caches the userdata at key (int)val and pops the table, so one userdata is left on
            // the stack.
            Lua.lua_getref(L, HedgehogTeamEasyTouchQuickPinchActionTiggering_EnumRef);
            Lua.lua_pushvalue(L, -2);
            Lua.xlua_rawseti(L, -2, (int)val);
            Lua.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Decodes ActionTiggering from an id-matched userdata or, for any other Lua type, through
        /// the caster.
        /// </summary>
        public void Get(System.IntPtr L, int index, out HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering val)
        {
            LuaTypes type = Lua.lua_type(L, index);
            if (type == LuaTypes.LUA_TUSERDATA)
            {
                if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickPinchActionTiggering_TypeID)
                {
                    throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering");
                }
                IntPtr udata_ptr = Lua.lua_touserdata(L, index);
                int udata_val;
                if (!CopyByValue.UnPack(udata_ptr, 0, out udata_val)) {
                    throw new Exception("unpack fail for HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering");
                }
                // The int is cast back to the enum without checking that a member with that value
                // exists.
                val = (HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering)udata_val;
            }
            else
            {
                // Unboxing throws if the caster returns null.
                val = (HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering)objectCasters.GetCaster(typeof(HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering))(L, index, null);
            }
        }
        
        /// <summary>
        /// Overwrites the int inside an existing ActionTiggering userdata after the Lua-type and
        /// type-id checks.
        /// </summary>
        public void UpdateHedgehogTeamEasyTouchQuickPinchActionTiggering(System.IntPtr L, int index, HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering val)
        {
            if (Lua.lua_type(L, index) != LuaTypes.LUA_TUSERDATA)
            {
                throw new Exception("try to update a data with lua type:" + Lua.lua_type(L, index));
            }
            if (Lua.xlua_gettypeid(L, index) != HedgehogTeamEasyTouchQuickPinchActionTiggering_TypeID)
            {
                throw new Exception("invalid userdata for HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering");
            }
            IntPtr udata_ptr = Lua.lua_touserdata(L, index);
            // Writes at offset 0, the location read by Get and first filled by Push.
            if (!CopyByValue.Pack(udata_ptr, 0, (int)val)) {
                throw new Exception("pack fail for HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering ,value=" + val);
            }
        }
    }
}
