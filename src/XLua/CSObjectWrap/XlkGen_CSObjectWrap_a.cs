/*
 * Exposes three game types to Lua through xLua. Each wrapper's __Register fills the per-object
 * method, getter and setter tables and the class table for one C# type. Every other member is a
 * static callback that Lua invokes with the interpreter state L: it finds the ObjectTranslator for
 * L, reads arguments from fixed stack slots, calls the C# member, pushes any results and returns
 * how many it pushed. Exceptions thrown inside a callback are caught and re-raised in Lua as
 * errors carrying the exception text. __Register must run for a type before Lua code can reach its
 * members.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using Ixvera.Common;
    using Ixvera.Gs;
    using Swift.Lib;
    using UnityEngine;

    /// <summary>
    /// Bridges BlockExtraData to Lua: six instance methods, six readable properties (two of them
    /// writable), two static predicates and a one-argument constructor.
    /// </summary>
    public class MerGsBlockExtraDataWrap
    {
        /// <summary>
        /// Registration runs in two phases, object members then class members, and each Begin call
        /// must be matched by its End call before the next phase starts.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(BlockExtraData);
            // The counts 6, 6 and 2 size the method, getter and setter tables and match the
            // registrations that follow; adding or removing a RegisterFunc line means changing the
            // matching count here.
            Utils.BeginObjectRegister(type, L, translator, 0, 6, 6, 2, -1);
            // Index -3 addresses the method table that BeginObjectRegister left on the stack, so
            // these six names become callable with colon syntax on an instance.
            Utils.RegisterFunc(L, -3, "Copy", new LuaDLL.lua_CSFunction(MerGsBlockExtraDataWrap._m_Copy));
            Utils.RegisterFunc(L, -3, "Clear", new LuaDLL.lua_CSFunction(MerGsBlockExtraDataWrap._m_Clear));
            Utils.RegisterFunc(L, -3, "SetProp", new LuaDLL.lua_CSFunction(MerGsBlockExtraDataWrap._m_SetProp));
            Utils.RegisterFunc(L, -3, "IsMutex", new LuaDLL.lua_CSFunction(MerGsBlockExtraDataWrap._m_IsMutex));
            Utils.RegisterFunc(L, -3, "TriggerCollision", new LuaDLL.lua_CSFunction(MerGsBlockExtraDataWrap._m_TriggerCollision));
            Utils.RegisterFunc(L, -3, "TriggerTimeout", new LuaDLL.lua_CSFunction(MerGsBlockExtraDataWrap._m_TriggerTimeout));
            // Index -2 is the getter table: reading obj.Block in Lua runs _g_get_Block rather than
            // looking up a plain field.
            Utils.RegisterFunc(L, -2, "Block", new LuaDLL.lua_CSFunction(MerGsBlockExtraDataWrap._g_get_Block));
            Utils.RegisterFunc(L, -2, "PropType", new LuaDLL.lua_CSFunction(MerGsBlockExtraDataWrap._g_get_PropType));
            Utils.RegisterFunc(L, -2, "LifeTime", new LuaDLL.lua_CSFunction(MerGsBlockExtraDataWrap._g_get_LifeTime));
            Utils.RegisterFunc(L, -2, "NoEnergy", new LuaDLL.lua_CSFunction(MerGsBlockExtraDataWrap._g_get_NoEnergy));
            Utils.RegisterFunc(L, -2, "Enable", new LuaDLL.lua_CSFunction(MerGsBlockExtraDataWrap._g_get_Enable));
            Utils.RegisterFunc(L, -2, "ExtraDataFrom", new LuaDLL.lua_CSFunction(MerGsBlockExtraDataWrap._g_get_ExtraDataFrom));
            // Index -1 is the setter table, and only LifeTime and NoEnergy appear here, so the
            // other four properties are read-only from Lua.
            Utils.RegisterFunc(L, -1, "LifeTime", new LuaDLL.lua_CSFunction(MerGsBlockExtraDataWrap._s_set_LifeTime));
            Utils.RegisterFunc(L, -1, "NoEnergy", new LuaDLL.lua_CSFunction(MerGsBlockExtraDataWrap._s_set_NoEnergy));
            // The null arguments leave the object metatable with no custom handlers beyond the
            // tables just filled.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // __CreateInstance becomes what Lua calls when the class table itself is called, for
            // example BlockExtraData(block).
            Utils.BeginClassRegister(type, L, new LuaDLL.lua_CSFunction(MerGsBlockExtraDataWrap.__CreateInstance), 3, 0, 0);
            // Index -4 is the class table, so CanTrigger and CanCombine are called with dot syntax
            // on the class and take no instance in slot 1.
            Utils.RegisterFunc(L, -4, "CanTrigger", new LuaDLL.lua_CSFunction(MerGsBlockExtraDataWrap._m_CanTrigger_xlua_st_));
            Utils.RegisterFunc(L, -4, "CanCombine", new LuaDLL.lua_CSFunction(MerGsBlockExtraDataWrap._m_CanCombine_xlua_st_));
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Because the class table is called, slot 1 holds the class, so one constructor argument
        /// gives a stack top of 2. The argument count and type are checked before construction; a
        /// Lua call with no argument or a non-BlockData value falls through to the
        /// invalid-arguments error instead of throwing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (((LuaDLL.Lua.lua_gettop(L) == 2) && translator.Assignable<BlockData>(L, 2)))
                {
                    BlockData block = (BlockData) translator.GetObject(L, 2, typeof(BlockData));
                    BlockExtraData obj = new BlockExtraData(block);
                    translator.Push(L, obj);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                // The concatenation uses the exception's string form, so the Lua error text
                // includes the C# message and stack trace.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            // Reached only when the argument check fails without an exception; luaL_error raises
            // the Lua error, and its return value is just passed back.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.BlockExtraData constructor!");
        }

        /// <summary>
        /// Property getters share one shape: slot 1 is the instance, one value is pushed, and the
        /// return of 1 after the try tells Lua one result is on the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Block(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // FastGetCSObj does no type check of its own; if slot 1 is not a BlockExtraData
                // the cast throws and the catch turns that into a Lua error.
                BlockExtraData obj = (BlockExtraData) translator.FastGetCSObj(L, 1);
                translator.Push(L, obj.Block);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Enable(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BlockExtraData obj = (BlockExtraData) translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushboolean(L, obj.Enable);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Unlike the other getters, ExtraDataFrom is pushed through a type-specific translator
        /// method rather than the generic Push or a raw Lua push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_ExtraDataFrom(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BlockExtraData obj = (BlockExtraData) translator.FastGetCSObj(L, 1);
                // Swapping this for the generic Push would change how the value reaches Lua, so
                // Lua code reading ExtraDataFrom depends on this particular call.
                translator.PushMerGsExtraDataFrom(L, obj.ExtraDataFrom);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// LifeTime goes to Lua as an integer through xlua_pushinteger, and its setter reads it
        /// back with xlua_tointeger.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_LifeTime(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BlockExtraData obj = (BlockExtraData) translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, obj.LifeTime);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_NoEnergy(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BlockExtraData obj = (BlockExtraData) translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushboolean(L, obj.NoEnergy);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// PropType is pushed as an integer, the same form that SetProp reads from its slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_PropType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BlockExtraData obj = (BlockExtraData) translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, obj.PropType);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Static callback: with no instance, both BlockData arguments come from slots 1 and 2, for
        /// example BlockExtraData.CanCombine(a, b).
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_CanCombine_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // No Assignable check precedes these conversions, so a wrong argument type shows
                // up as whatever GetObject yields and can fail inside CanCombine, which the catch
                // reports.
                BlockData thisExtra = (BlockData) translator.GetObject(L, 1, typeof(BlockData));
                BlockData otherExtra = (BlockData) translator.GetObject(L, 2, typeof(BlockData));
                bool flag = BlockExtraData.CanCombine(thisExtra, otherExtra);
                LuaDLL.Lua.lua_pushboolean(L, flag);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Same calling shape as CanCombine: two BlockData values in slots 1 and 2, one boolean
        /// result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_CanTrigger_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BlockData lhs = (BlockData) translator.GetObject(L, 1, typeof(BlockData));
                BlockData rhs = (BlockData) translator.GetObject(L, 2, typeof(BlockData));
                bool flag = BlockExtraData.CanTrigger(lhs, rhs);
                LuaDLL.Lua.lua_pushboolean(L, flag);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Methods with no C# return value return 0, so the Lua call yields nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Clear(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BlockExtraData obj = (BlockExtraData) translator.FastGetCSObj(L, 1);
                obj.Clear();
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// The instance in slot 1 is the one whose Copy is invoked, with the slot 2 value passed as
        /// its argument.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Copy(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BlockExtraData obj = (BlockExtraData) translator.FastGetCSObj(L, 1);
                // Slot 2 is converted as BlockExtraData, not BlockData, unlike the other methods
                // here that take a block.
                BlockExtraData other = (BlockExtraData) translator.GetObject(L, 2, typeof(BlockExtraData));
                obj.Copy(other);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Takes a BlockData in slot 2, not another BlockExtraData, and returns the C# boolean as a
        /// Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_IsMutex(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BlockExtraData obj = (BlockExtraData) translator.FastGetCSObj(L, 1);
                BlockData other = (BlockData) translator.GetObject(L, 2, typeof(BlockData));
                bool flag = obj.IsMutex(other);
                LuaDLL.Lua.lua_pushboolean(L, flag);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Reads an integer property id from slot 2 and an ExtraPropInfo from slot 3, then returns
        /// SetProp's boolean to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetProp(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BlockExtraData obj = (BlockExtraData) translator.FastGetCSObj(L, 1);
                // xlua_tointeger converts slot 2 to an integer, so a Lua number or numeric value
                // given here arrives as the C# int prop.
                int prop = LuaDLL.Lua.xlua_tointeger(L, 2);
                ExtraPropInfo info = (ExtraPropInfo) translator.GetObject(L, 3, typeof(ExtraPropInfo));
                bool flag = obj.SetProp(prop, info);
                LuaDLL.Lua.lua_pushboolean(L, flag);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Lua receives two results from this call: the method's return value first, then the out
        /// parameter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_TriggerCollision(IntPtr L)
        {
            try
            {
                bool flag;
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BlockExtraData obj = (BlockExtraData) translator.FastGetCSObj(L, 1);
                Combat sender = (Combat) translator.GetObject(L, 2, typeof(Combat));
                BlockData triggerBlockData = (BlockData) translator.GetObject(L, 3, typeof(BlockData));
                // flag is filled through the out parameter during this call, so it is only
                // meaningful after this line and is pushed second.
                bool flag2 = obj.TriggerCollision(sender, triggerBlockData, out flag);
                LuaDLL.Lua.lua_pushboolean(L, flag2);
                // Two pushes, so the return is 2; in Lua this reads as local ok, extra =
                // obj:TriggerCollision(sender, block).
                LuaDLL.Lua.lua_pushboolean(L, flag);
                return 2;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Takes the Combat sender from slot 2 and returns nothing to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_TriggerTimeout(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BlockExtraData obj = (BlockExtraData) translator.FastGetCSObj(L, 1);
                Combat sender = (Combat) translator.GetObject(L, 2, typeof(Combat));
                obj.TriggerTimeout(sender);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Setters read the new value from slot 2 with the instance in slot 1, push nothing and
        /// return 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_LifeTime(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BlockExtraData obj = (BlockExtraData) translator.FastGetCSObj(L, 1);
                // The value is converted as an integer before assignment, matching how the getter
                // pushes LifeTime.
                obj.LifeTime = LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Writable boolean property; its getter pushes with lua_pushboolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_NoEnergy(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BlockExtraData obj = (BlockExtraData) translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truthiness: nil and false give false and every other
                // value, including 0, gives true.
                obj.NoEnergy = LuaDLL.Lua.lua_toboolean(L, 2);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }
    }

    /// <summary>
    /// Bridges BonusCardFunc to Lua: three instance methods, one read-only property and a
    /// no-argument constructor, with no static members.
    /// </summary>
    public class MerGsBonusCardFuncWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(BonusCardFunc);
            // The counts 3, 1 and 0 match three methods, one getter and no setters, so FuncType
            // cannot be assigned from Lua.
            Utils.BeginObjectRegister(type, L, translator, 0, 3, 1, 0, -1);
            Utils.RegisterFunc(L, -3, "CheckCanBonus", new LuaDLL.lua_CSFunction(MerGsBonusCardFuncWrap._m_CheckCanBonus));
            Utils.RegisterFunc(L, -3, "DoBonus", new LuaDLL.lua_CSFunction(MerGsBonusCardFuncWrap._m_DoBonus));
            Utils.RegisterFunc(L, -3, "GetBonusDesc", new LuaDLL.lua_CSFunction(MerGsBonusCardFuncWrap._m_GetBonusDesc));
            Utils.RegisterFunc(L, -2, "FuncType", new LuaDLL.lua_CSFunction(MerGsBonusCardFuncWrap._g_get_FuncType));
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // A class-field count of 1 with no static functions registered; the class table still
            // gets __CreateInstance as its constructor.
            Utils.BeginClassRegister(type, L, new LuaDLL.lua_CSFunction(MerGsBonusCardFuncWrap.__CreateInstance), 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// A stack top of exactly 1 means the call carried only the class table, so BonusCardFunc()
        /// succeeds and any argument leads to the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    BonusCardFunc obj = new BonusCardFunc();
                    translator.Push(L, obj);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.BonusCardFunc constructor!");
        }

        /// <summary>
        /// FuncType is pushed as an integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_FuncType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BonusCardFunc obj = (BonusCardFunc) translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, obj.FuncType);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Takes PlayerData from slot 2 and Dbase from slot 3 and hands CheckCanBonus's string
        /// result back to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_CheckCanBonus(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BonusCardFunc obj = (BonusCardFunc) translator.FastGetCSObj(L, 1);
                PlayerData playerData = (PlayerData) translator.GetObject(L, 2, typeof(PlayerData));
                Dbase bonusData = (Dbase) translator.GetObject(L, 3, typeof(Dbase));
                // The string result is pushed with lua_pushstring, so Lua receives whatever
                // CheckCanBonus returned.
                string str = obj.CheckCanBonus(playerData, bonusData);
                LuaDLL.Lua.lua_pushstring(L, str);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Slots 2 to 4 are fixed arguments and everything from slot 5 upward is collected into the
        /// params array.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_DoBonus(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BonusCardFunc obj = (BonusCardFunc) translator.FastGetCSObj(L, 1);
                PlayerData playerData = (PlayerData) translator.GetObject(L, 2, typeof(PlayerData));
                Dbase bonusData = (Dbase) translator.GetObject(L, 3, typeof(Dbase));
                // slot 4 is read as a string with lua_tostring and passed as source.
                string source = LuaDLL.Lua.lua_tostring(L, 4);
                // GetParams gathers slot 5 through the top of the stack, so obj:DoBonus(pd, data,
                // "src", "a", "b") gives param two entries, "a" and "b".
                string[] param = translator.GetParams<string>(L, 5);
                obj.DoBonus(playerData, bonusData, source, param);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Takes only a Dbase in slot 2 and returns the description string to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetBonusDesc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BonusCardFunc obj = (BonusCardFunc) translator.FastGetCSObj(L, 1);
                Dbase bonusData = (Dbase) translator.GetObject(L, 2, typeof(Dbase));
                string str = obj.GetBonusDesc(bonusData);
                LuaDLL.Lua.lua_pushstring(L, str);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }
    }

    /// <summary>
    /// Follows the same registration and calling shapes as the BonusCardFunc wrapper, bound to
    /// BonusCardOverflowFunc, so changes to one usually need matching changes in the other.
    /// </summary>
    public class MerGsBonusCardOverflowFuncWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(BonusCardOverflowFunc);
            // Three methods, one getter, no setters; the counts must stay in step with the
            // RegisterFunc lines below.
            Utils.BeginObjectRegister(type, L, translator, 0, 3, 1, 0, -1);
            Utils.RegisterFunc(L, -3, "CheckCanBonus", new LuaDLL.lua_CSFunction(MerGsBonusCardOverflowFuncWrap._m_CheckCanBonus));
            Utils.RegisterFunc(L, -3, "DoBonus", new LuaDLL.lua_CSFunction(MerGsBonusCardOverflowFuncWrap._m_DoBonus));
            Utils.RegisterFunc(L, -3, "GetBonusDesc", new LuaDLL.lua_CSFunction(MerGsBonusCardOverflowFuncWrap._m_GetBonusDesc));
            Utils.RegisterFunc(L, -2, "FuncType", new LuaDLL.lua_CSFunction(MerGsBonusCardOverflowFuncWrap._g_get_FuncType));
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, new LuaDLL.lua_CSFunction(MerGsBonusCardOverflowFuncWrap.__CreateInstance), 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Accepts only a call with no arguments, where the class table alone gives a stack top of
        /// 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    BonusCardOverflowFunc obj = new BonusCardOverflowFunc();
                    translator.Push(L, obj);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.BonusCardOverflowFunc constructor!");
        }

        /// <summary>
        /// Reads FuncType from the instance in slot 1 and pushes it as an integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_FuncType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BonusCardOverflowFunc obj = (BonusCardOverflowFunc) translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, obj.FuncType);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Converts slots 2 and 3 to PlayerData and Dbase and pushes the resulting string as the
        /// single result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_CheckCanBonus(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BonusCardOverflowFunc obj = (BonusCardOverflowFunc) translator.FastGetCSObj(L, 1);
                PlayerData playerData = (PlayerData) translator.GetObject(L, 2, typeof(PlayerData));
                Dbase bonusData = (Dbase) translator.GetObject(L, 3, typeof(Dbase));
                string str = obj.CheckCanBonus(playerData, bonusData);
                LuaDLL.Lua.lua_pushstring(L, str);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Like the BonusCardFunc version, trailing arguments from slot 5 onward become the string
        /// array passed as param.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_DoBonus(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BonusCardOverflowFunc obj = (BonusCardOverflowFunc) translator.FastGetCSObj(L, 1);
                PlayerData playerData = (PlayerData) translator.GetObject(L, 2, typeof(PlayerData));
                Dbase bonusData = (Dbase) translator.GetObject(L, 3, typeof(Dbase));
                string source = LuaDLL.Lua.lua_tostring(L, 4);
                string[] param = translator.GetParams<string>(L, 5);
                obj.DoBonus(playerData, bonusData, source, param);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Reads the Dbase from slot 2 and returns GetBonusDesc's string as one Lua result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetBonusDesc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BonusCardOverflowFunc obj = (BonusCardOverflowFunc) translator.FastGetCSObj(L, 1);
                Dbase bonusData = (Dbase) translator.GetObject(L, 2, typeof(Dbase));
                string str = obj.GetBonusDesc(bonusData);
                LuaDLL.Lua.lua_pushstring(L, str);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }
    }
}
