/*
 * Exposes Ixvera.Gs.BTerrainData to Lua scripts through xLua: __Register fills per-type method,
 * getter and setter tables and sets up a class table whose constructor is __CreateInstance. Every
 * callback is a static lua_CSFunction that finds the ObjectTranslator for the calling Lua state,
 * takes the C# instance from stack index 1, converts any further stack slots to C# values, calls
 * the matching BTerrainData member and pushes the results back. Each returns the number of values
 * it left on the stack for Lua. The wrapper keeps no state of its own; all data lives in the
 * BTerrainData objects. Any exception thrown along the way is caught and raised as a Lua error
 * that carries the exception text.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua.LuaDLL;
	using Ixvera.Gs;
    using System.Collections.Generic;

    /// <summary>
    /// Holds only static callbacks; the public constructor does nothing and instances carry no
    /// state.
    /// </summary>
    public class MerGsBTerrainDataWrap
    {
        public MerGsBTerrainDataWrap()
        {
        }

        /// <summary>
        /// Registration runs in a fixed order: the object side first (BeginObjectRegister opens the
        /// tables, RegisterFunc fills them, EndObjectRegister closes them), then the class side.
        /// The translator taken from the pool ties these tables to this Lua state, so this must run
        /// for a state before its scripts use the type's members.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Ixvera.Gs.BTerrainData);
            // The counts 0, 12, 21 and 8 size the meta, method, getter and setter tables and equal
            // the RegisterFunc calls that follow for each table (12 at -3, 21 at -2, 8 at -1);
            // keep them in step when adding or removing a member.
            Utils.BeginObjectRegister(type, L, translator, 0, 12, 21, 8, -1);
            // Index -3 is the method table opened above; a Lua call such as obj:Create(...) lands
            // here with the instance at stack index 1.
            Utils.RegisterFunc(L, -3, "Create", _m_Create);
            Utils.RegisterFunc(L, -3, "Destroy", _m_Destroy);
            Utils.RegisterFunc(L, -3, "CanDragOut", _m_CanDragOut);
            Utils.RegisterFunc(L, -3, "CanDrop", _m_CanDrop);
            Utils.RegisterFunc(L, -3, "CanSpawnNew", _m_CanSpawnNew);
            Utils.RegisterFunc(L, -3, "CanPutToStorage", _m_CanPutToStorage);
            Utils.RegisterFunc(L, -3, "CanTriggerCollision", _m_CanTriggerCollision);
            Utils.RegisterFunc(L, -3, "TriggerCollision", _m_TriggerCollision);
            Utils.RegisterFunc(L, -3, "TriggerCollisionAfter", _m_TriggerCollisionAfter);
            Utils.RegisterFunc(L, -3, "TriggerNewBornCollision", _m_TriggerNewBornCollision);
            Utils.RegisterFunc(L, -3, "TriggerInternalCollision", _m_TriggerInternalCollision);
            Utils.RegisterFunc(L, -3, "TriggerOnCreated", _m_TriggerOnCreated);
            // Index -2 is the getter table: reading obj.Block from Lua calls the getter, which
            // returns one value.
            Utils.RegisterFunc(L, -2, "Block", _g_get_Block);
            Utils.RegisterFunc(L, -2, "Info", _g_get_Info);
            Utils.RegisterFunc(L, -2, "LifeTime", _g_get_LifeTime);
            Utils.RegisterFunc(L, -2, "Name", _g_get_Name);
            Utils.RegisterFunc(L, -2, "Partner", _g_get_Partner);
            Utils.RegisterFunc(L, -2, "HasProcessed", _g_get_HasProcessed);
            Utils.RegisterFunc(L, -2, "Enable", _g_get_Enable);
            Utils.RegisterFunc(L, -2, "DeadRemove", _g_get_DeadRemove);
            Utils.RegisterFunc(L, -2, "DestroyRemove", _g_get_DestroyRemove);
            // Block, Info, Name, DeadRemove, DestroyRemove, CanUpgrade, CanReplace, HaveCollider,
            // IsTrigger, AutoRemove, MaxLifeTime, HideLife and Model get no setter below, so no
            // setter is registered for these 13 through this wrapper.
            Utils.RegisterFunc(L, -2, "CanUpgrade", _g_get_CanUpgrade);
            Utils.RegisterFunc(L, -2, "CanReplace", _g_get_CanReplace);
            Utils.RegisterFunc(L, -2, "HaveCollider", _g_get_HaveCollider);
            Utils.RegisterFunc(L, -2, "IsTrigger", _g_get_IsTrigger);
            Utils.RegisterFunc(L, -2, "AutoRemove", _g_get_AutoRemove);
            Utils.RegisterFunc(L, -2, "MaxLifeTime", _g_get_MaxLifeTime);
            Utils.RegisterFunc(L, -2, "HideLife", _g_get_HideLife);
            Utils.RegisterFunc(L, -2, "Level", _g_get_Level);
            Utils.RegisterFunc(L, -2, "Dir", _g_get_Dir);
            Utils.RegisterFunc(L, -2, "Model", _g_get_Model);
            Utils.RegisterFunc(L, -2, "TriggerType", _g_get_TriggerType);
            Utils.RegisterFunc(L, -2, "crossConditions", _g_get_crossConditions);
            // Index -1 is the setter table; each setter reads the new value from stack index 2.
            Utils.RegisterFunc(L, -1, "LifeTime", _s_set_LifeTime);
            Utils.RegisterFunc(L, -1, "Partner", _s_set_Partner);
            Utils.RegisterFunc(L, -1, "HasProcessed", _s_set_HasProcessed);
            Utils.RegisterFunc(L, -1, "Enable", _s_set_Enable);
            Utils.RegisterFunc(L, -1, "Level", _s_set_Level);
            Utils.RegisterFunc(L, -1, "Dir", _s_set_Dir);
            Utils.RegisterFunc(L, -1, "TriggerType", _s_set_TriggerType);
            Utils.RegisterFunc(L, -1, "crossConditions", _s_set_crossConditions);
            // The trailing nulls leave the optional hooks unset, so member lookups go only through
            // the three tables filled above.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // __CreateInstance becomes the constructor run when Lua calls the class, and the zero
            // counts mean no static getters or setters are registered.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Index 1 holds the class being called, so a top of 2 means exactly one argument,
                // which must be assignable to BlockData; BTerrainData(block) builds new
                // BTerrainData(block). Zero or two arguments, or a value that is not a BlockData,
                // fall through to the invalid-arguments error.
                if (((Lua.lua_gettop(L) == 2) && translator.Assignable<BlockData>(L, 2)))
                {
                    BlockData data = (BlockData) translator.GetObject(L, 2, typeof(BlockData));
                    BTerrainData obj = new BTerrainData(data);
                    translator.Push(L, obj);
                    // Returning 1 tells Lua that one value, the new instance, sits on the stack.
                    return 1;
                }
            }
            catch (Exception exception)
            {
                // Exceptions from the conversion or from the BTerrainData constructor become a Lua
                // error whose message includes the exception text.
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            // Reached only when the argument check fails without throwing.
            return Lua.luaL_error(L, "invalid arguments to Mer.Gs.BTerrainData constructor!");
        }

        /// <summary>
        /// Pattern shared by every _g_get_ callback: self from index 1 via FastGetCSObj, one pushed
        /// value and a return of 1. If self is not a BTerrainData, the cast throws and the catch
        /// turns that into a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_Block(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // Block goes through the generic Push, so Lua gets whatever form the translator
                // uses for the object's runtime type.
                translator.Push(L, obj.Block);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_Info(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // Info uses the same generic Push as Block, and there is no Info setter to replace
                // it from Lua.
                translator.Push(L, obj.Info);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_LifeTime(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // LifeTime crosses as a Lua integer, matching the int cast in its setter further
                // down.
                Lua.xlua_pushinteger(L, obj.LifeTime);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_Name(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // Name is pushed as a Lua string; there is no Name setter.
                Lua.lua_pushstring(L, obj.Name);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_Partner(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // Partner links to another BTerrainData (its setter below casts to that type) and
                // is pushed through the generic Push.
                translator.Push(L, obj.Partner);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_HasProcessed(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // Booleans use lua_pushboolean, so Lua receives true or false rather than a
                // number.
                Lua.lua_pushboolean(L, obj.HasProcessed);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_Enable(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // Enable is one of the flags with a matching setter, so Lua can both read and
                // change it.
                Lua.lua_pushboolean(L, obj.Enable);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_DeadRemove(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // DeadRemove has a getter but no setter registered.
                Lua.lua_pushboolean(L, obj.DeadRemove);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_DestroyRemove(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // DestroyRemove is read from BTerrainData at the moment of each access; the
                // wrapper caches nothing.
                Lua.lua_pushboolean(L, obj.DestroyRemove);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_CanUpgrade(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // CanUpgrade is a property read, not a method: Lua reads obj.CanUpgrade without
                // calling it, unlike CanDrop or CanSpawnNew, which are registered as methods.
                Lua.lua_pushboolean(L, obj.CanUpgrade);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_CanReplace(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // CanReplace is also a property read with no setter.
                Lua.lua_pushboolean(L, obj.CanReplace);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_HaveCollider(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // HaveCollider is pushed as a boolean each time it is read; nothing here stores
                // it.
                Lua.lua_pushboolean(L, obj.HaveCollider);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_IsTrigger(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // IsTrigger is a getter-only boolean here, separate from TriggerType, which has
                // both a getter and a setter.
                Lua.lua_pushboolean(L, obj.IsTrigger);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_AutoRemove(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // AutoRemove is a getter-only boolean.
                Lua.lua_pushboolean(L, obj.AutoRemove);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_MaxLifeTime(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // MaxLifeTime is an integer with no setter, while LifeTime beside it can be
                // written from Lua.
                Lua.xlua_pushinteger(L, obj.MaxLifeTime);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_HideLife(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // HideLife is a getter-only boolean.
                Lua.lua_pushboolean(L, obj.HideLife);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_Level(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // Level is pushed as an integer; _s_set_Level writes it back after narrowing to
                // int.
                Lua.xlua_pushinteger(L, obj.Level);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_Dir(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // Dir is an integer in both directions; the wrapper applies no range check, so
                // whatever int BTerrainData holds is pushed.
                Lua.xlua_pushinteger(L, obj.Dir);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_Model(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // Model is pushed as a string and has no setter.
                Lua.lua_pushstring(L, obj.Model);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_TriggerType(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // TriggerType uses a push helper made for the TColliderTriggerType enum instead of
                // the generic Push; the setter reads it back with translator.Get.
                translator.PushMerCommonTColliderTriggerType(L, obj.TriggerType);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_crossConditions(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // crossConditions is a List<TCondition>, read and written as a whole object
                // through the translator; the wrapper does not touch its elements.
                translator.Push(L, obj.crossConditions);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        /// <summary>
        /// Two overloads are chosen by stack height: a top of 4 means self, Combat, TerrainInfo and
        /// a number; a top of 3 means the number was left out and 1 is used. For example,
        /// obj:Create(combat, info, 5) calls Create(combat, info, 5), while obj:Create(combat,
        /// info) calls Create(combat, info, 1).
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_Create(IntPtr L)
        {
            int num4;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                int num2 = Lua.lua_gettop(L);
                // The fourth slot must be a Lua number by type; a numeric string such as "5" fails
                // this test and, because the top is 4, also misses the three-argument branch
                // below, so the call ends in the invalid-arguments error.
                if ((num2 == 4) && translator.Assignable<Combat>(L, 2) && translator.Assignable<Ixvera.Common.TerrainInfo>(L, 3) && (Lua.lua_type(L, 4) == LuaTypes.LUA_TNUMBER))
                {
                    Combat combat = (Combat) translator.GetObject(L, 2, typeof(Combat));
                    Ixvera.Common.TerrainInfo info = (Ixvera.Common.TerrainInfo) translator.GetObject(L, 3, typeof(Ixvera.Common.TerrainInfo));
                    // xlua_tointeger returns a 64-bit value, which is narrowed to int here before
                    // it reaches Create.
                    int num = (int) Lua.xlua_tointeger(L, 4);
                    bool flag2 = obj.Create(combat, info, num);
                    // The bool from Create is the only value returned to Lua.
                    Lua.lua_pushboolean(L, flag2);
                    return 1;
                }
                if ((num2 == 3) && translator.Assignable<Combat>(L, 2) && translator.Assignable<Ixvera.Common.TerrainInfo>(L, 3))
                {
                    Combat combat = (Combat) translator.GetObject(L, 2, typeof(Combat));
                    Ixvera.Common.TerrainInfo info = (Ixvera.Common.TerrainInfo) translator.GetObject(L, 3, typeof(Ixvera.Common.TerrainInfo));
                    bool flag3 = obj.Create(combat, info, 1);
                    Lua.lua_pushboolean(L, flag3);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                num4 = Lua.luaL_error(L, "c# exception:" + exception);
                return num4;
            }
            // Any other stack height, or argument types that fail the checks without throwing, end
            // here.
            num4 = Lua.luaL_error(L, "invalid arguments to Mer.Gs.BTerrainData.Create!");
            return num4;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_CanDragOut(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                bool flag = obj.CanDragOut();
                Lua.lua_pushboolean(L, flag);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_CanDrop(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // Unlike Create and Destroy, there is no count or type check: whatever GetObject
                // returns for index 2 is cast to BlockData, and a value of another type makes the
                // cast throw into the catch.
                BlockData data = (BlockData) translator.GetObject(L, 2, typeof(BlockData));
                bool flag = obj.CanDrop(data);
                Lua.lua_pushboolean(L, flag);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_CanPutToStorage(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // The single boolean answer from BTerrainData is the one return value.
                bool flag = obj.CanPutToStorage();
                Lua.lua_pushboolean(L, flag);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_CanSpawnNew(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // Same shape as CanDragOut: no arguments read and one boolean returned.
                bool flag = obj.CanSpawnNew();
                Lua.lua_pushboolean(L, flag);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_CanTriggerCollision(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // The argument at index 2 is converted the same way as in CanDrop, with no arity
                // check.
                BlockData data = (BlockData) translator.GetObject(L, 2, typeof(BlockData));
                bool flag = obj.CanTriggerCollision(data);
                Lua.lua_pushboolean(L, flag);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_Destroy(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                int num = Lua.lua_gettop(L);
                // The Lua type must be exactly boolean; numbers and strings are not coerced here.
                if ((num == 2) && (Lua.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN))
                {
                    bool flag = Lua.lua_toboolean(L, 2);
                    obj.Destroy(flag);
                    return 0;
                }
                if (num == 1)
                {
                    obj.Destroy(true);
                    return 0;
                }
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            // Reached for any top other than 1 or 2, or for a second argument that is not a
            // boolean.
            return Lua.luaL_error(L, "invalid arguments to Mer.Gs.BTerrainData.Destroy!");
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_TriggerCollision(IntPtr L)
        {
            int num2;
            try
            {
                bool flag;
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                BlockData data = (BlockData) translator.GetObject(L, 2, typeof(BlockData));
                // The C# out parameter becomes a second Lua return: local r1, r2 =
                // obj:TriggerCollision(block) puts the method result in r1 and the out flag in r2,
                // which is why this wrapper returns 2.
                bool flag2 = obj.TriggerCollision(data, out flag);
                Lua.lua_pushboolean(L, flag2);
                Lua.lua_pushboolean(L, flag);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 2;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_TriggerCollisionAfter(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // GetParams gathers every argument from index 2 up to the top into an object
                // array, so Lua may pass a varying number of values; obj:TriggerCollisionAfter(a,
                // b) passes a two-element array.
                object[] paramsObject = translator.GetParams<object>(L, 2);
                obj.TriggerCollisionAfter(paramsObject);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            // No values are returned to Lua.
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_TriggerInternalCollision(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truthiness: nil, a missing argument and false give
                // false, and everything else, including 0, gives true.
                bool inFront = Lua.lua_toboolean(L, 2);
                bool flag2 = obj.TriggerInternalCollision(inFront);
                Lua.lua_pushboolean(L, flag2);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_TriggerNewBornCollision(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                BlockData data = (BlockData) translator.GetObject(L, 2, typeof(BlockData));
                // The third argument is read without a type check and narrowed to int;
                // obj:TriggerNewBornCollision(block, 3) passes 3.
                int num = (int) Lua.xlua_tointeger(L, 3);
                bool flag = obj.TriggerNewBornCollision(data, num);
                Lua.lua_pushboolean(L, flag);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_TriggerOnCreated(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // TriggerOnCreated reads no arguments, and its boolean result is the one return
                // value.
                bool flag = obj.TriggerOnCreated();
                Lua.lua_pushboolean(L, flag);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_crossConditions(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                obj.crossConditions = (List<TCondition>) translator.GetObject(L, 2, typeof(List<TCondition>));
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_Dir(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // The Lua integer is narrowed to int before assignment, with no range check.
                obj.Dir = (int) Lua.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_Enable(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // Truthiness rules apply: assigning nil stores false and assigning 0 stores true.
                obj.Enable = Lua.lua_toboolean(L, 2);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_HasProcessed(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // Uses the same truthiness conversion as Enable.
                obj.HasProcessed = Lua.lua_toboolean(L, 2);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_Level(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // Level is written as an int; the getter above returns it unchanged by the
                // wrapper.
                obj.Level = (int) Lua.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_LifeTime(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // LifeTime takes whatever int the cast produces; the wrapper does not compare it
                // with MaxLifeTime.
                obj.LifeTime = (int) Lua.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_Partner(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                // Partner takes another BTerrainData; a value of a different C# type makes the
                // cast throw and becomes a Lua error.
                obj.Partner = (BTerrainData) translator.GetObject(L, 2, typeof(BTerrainData));
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_TriggerType(IntPtr L)
        {
            int num2;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BTerrainData obj = (BTerrainData) translator.FastGetCSObj(L, 1);
                Ixvera.Common.TColliderTriggerType triggerType;
                // Get fills the enum from index 2 through the translator's out overload for this
                // type, pairing with the dedicated push used by the getter.
                translator.Get(L, 2, out triggerType);
                obj.TriggerType = triggerType;
            }
            catch (Exception exception)
            {
                num2 = Lua.luaL_error(L, "c# exception:" + exception);
                return num2;
            }
            return 0;
        }
    }
}
