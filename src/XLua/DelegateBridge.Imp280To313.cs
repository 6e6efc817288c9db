/*
 * Each method calls one Lua function, held by luaReference, with its C# arguments and turns the
 * Lua results back into a C# value. All of them share luaEnv's raw state, its translator and one
 * stack protocol, run under luaEnv.luaEnvLock. First the error handler is loaded from
 * errorFuncRef. Then the function and its arguments are pushed in parameter order, lua_pcall runs,
 * and a nonzero status throws through luaEnv.ThrowExceptionFromError. Results are read from just
 * above the handler, and the stack is cut back to its pre-call height. The methods differ only in
 * argument count and types, result count and conversion, so a change to the protocol belongs in
 * every one of them.
 */
using System;
using System.Collections.Generic;
using Swift;
namespace XLua {
public partial class DelegateBridge : DelegateBridgeBase {
/// <summary>
/// Passes p0 and reads the single result through translator.Get's out overload for AttackType,
/// where most methods below use GetObject plus a cast.
/// </summary>
public Ixvera.Common.AttackType __Gen_Delegate_Imp280(object p0)
{
// The lock makes the whole push, call and pop sequence atomic against other threads sharing the
// one Lua stack; C# locks are reentrant, so a Lua callback on the same thread that enters another
// bridge method does not deadlock.
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    // errFunc is the stack index of the message handler that lua_pcall uses. Everything this call
    // adds sits above it, so errFunc - 1 is the pre-call top and errFunc + 1 is where the
    // function, and later its first result, lands.
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    // The function must be pushed before its arguments, because lua_pcall finds it directly below
    // the nargs values on top.
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    // lua_pcall pops the function and its one argument and leaves exactly one result, padded with
    // nil if the Lua function returns nothing and trimmed if it returns more.
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
    // On a nonzero status the pre-call top goes to ThrowExceptionFromError, and the settop further
    // down is not reached on this path.
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Ixvera.Common.AttackType __gen_ret;
    // The first result occupies errFunc + 1, the slot the function held before the call.
    translator.Get(L, errFunc + 1, out __gen_ret);
    // Resetting the top to errFunc - 1 drops the handler and the result; without it each call
    // would leave two slots behind on the shared stack.
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Each argument kind has its own push: PushAny for object, the translator's Push overload for
/// Float and lua_pushboolean for bool, so Lua receives p0, p1, p2 as its first three parameters.
/// </summary>
public Ixvera.Gs.DamageData __Gen_Delegate_Imp281(object p0,Float p1,bool p2)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    translator.Push(L, p1);
    LuaDLL.Lua.lua_pushboolean(L, p2);
    // The count 3 must match the three pushes above; a mismatch would make lua_pcall take an
    // argument slot as the function.
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    // GetObject converts the result slot toward DamageData, and the cast throws
    // InvalidCastException if it yields an object of another type.
    Ixvera.Gs.DamageData __gen_ret = (Ixvera.Gs.DamageData)translator.GetObject(L, errFunc + 1, typeof(Ixvera.Gs.DamageData));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Same one-argument, one-result shape as the AttackType method, but the result goes through
/// GetObject and a cast.
/// </summary>
public Ixvera.Gs.EPropEffect __Gen_Delegate_Imp282(object p0)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Ixvera.Gs.EPropEffect __gen_ret = (Ixvera.Gs.EPropEffect)translator.GetObject(L, errFunc + 1, typeof(Ixvera.Gs.EPropEffect));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// An int and two objects go in and zero results are requested, so anything the Lua function
/// returns is discarded.
/// </summary>
public void __Gen_Delegate_Imp283(int p0,object p1,object p2)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    // xlua_pushinteger pushes the int as a Lua integer, ahead of the two objects, keeping
    // parameter order.
    LuaDLL.Lua.xlua_pushinteger(L, p0);
    translator.PushAny(L, p1);
    translator.PushAny(L, p2);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    // With no results requested, this only removes the error handler.
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
}
}
/// <summary>
/// GetObject is given the full jagged type BlockData[][], so the Lua value must convert to an array
/// of arrays for the cast to succeed.
/// </summary>
public Ixvera.Gs.BlockData[][] __Gen_Delegate_Imp284(object p0)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Ixvera.Gs.BlockData[][] __gen_ret = (Ixvera.Gs.BlockData[][])translator.GetObject(L, errFunc + 1, typeof(Ixvera.Gs.BlockData[][]));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Returns a Monster converted from the single result of a one-object call.
/// </summary>
public Ixvera.Gs.Monster __Gen_Delegate_Imp285(object p0)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Ixvera.Gs.Monster __gen_ret = (Ixvera.Gs.Monster)translator.GetObject(L, errFunc + 1, typeof(Ixvera.Gs.Monster));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Returns a CombatInput from a one-object call; the result slot is again errFunc + 1.
/// </summary>
public Ixvera.Gs.CombatInput __Gen_Delegate_Imp286(object p0)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Ixvera.Gs.CombatInput __gen_ret = (Ixvera.Gs.CombatInput)translator.GetObject(L, errFunc + 1, typeof(Ixvera.Gs.CombatInput));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Returns a CombatResult from a one-object call.
/// </summary>
public Ixvera.Gs.CombatResult __Gen_Delegate_Imp287(object p0)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Ixvera.Gs.CombatResult __gen_ret = (Ixvera.Gs.CombatResult)translator.GetObject(L, errFunc + 1, typeof(Ixvera.Gs.CombatResult));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Returns a StageInfo from a one-object call.
/// </summary>
public Ixvera.Common.StageInfo __Gen_Delegate_Imp288(object p0)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Ixvera.Common.StageInfo __gen_ret = (Ixvera.Common.StageInfo)translator.GetObject(L, errFunc + 1, typeof(Ixvera.Common.StageInfo));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// The type handed to GetObject is the closed generic List&lt;CombatCardData&gt;, the same type the
/// cast names, so the two must be changed together.
/// </summary>
public System.Collections.Generic.List<Ixvera.Gs.CombatCardData> __Gen_Delegate_Imp289(object p0)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.Collections.Generic.List<Ixvera.Gs.CombatCardData> __gen_ret = (System.Collections.Generic.List<Ixvera.Gs.CombatCardData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Ixvera.Gs.CombatCardData>));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Returns a RandomGen from a one-object call.
/// </summary>
public Swift.RandomUtil.RandomGen __Gen_Delegate_Imp290(object p0)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Swift.RandomUtil.RandomGen __gen_ret = (Swift.RandomUtil.RandomGen)translator.GetObject(L, errFunc + 1, typeof(Swift.RandomUtil.RandomGen));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Returns a CombatProp from a one-object call.
/// </summary>
public Ixvera.Gs.CombatProp __Gen_Delegate_Imp291(object p0)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Ixvera.Gs.CombatProp __gen_ret = (Ixvera.Gs.CombatProp)translator.GetObject(L, errFunc + 1, typeof(Ixvera.Gs.CombatProp));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Returns a CombatAchievement from a one-object call.
/// </summary>
public Ixvera.Gs.CombatAchievement __Gen_Delegate_Imp292(object p0)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Ixvera.Gs.CombatAchievement __gen_ret = (Ixvera.Gs.CombatAchievement)translator.GetObject(L, errFunc + 1, typeof(Ixvera.Gs.CombatAchievement));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Returns a CombatEventTrigger from a one-object call.
/// </summary>
public Ixvera.Gs.CombatEventTrigger __Gen_Delegate_Imp293(object p0)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Ixvera.Gs.CombatEventTrigger __gen_ret = (Ixvera.Gs.CombatEventTrigger)translator.GetObject(L, errFunc + 1, typeof(Ixvera.Gs.CombatEventTrigger));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Two arguments and no results; the CombatState value goes through the translator's dedicated
/// PushMerGsCombatState instead of PushAny.
/// </summary>
public void __Gen_Delegate_Imp294(object p0,Ixvera.Gs.CombatState p1)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    
        translator.PushMerGsCombatState(L, p1);
    
    // Two arguments pushed, zero results requested.
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
}
}
/// <summary>
/// Two objects and a bool go in; the single result comes back as an int.
/// </summary>
public int __Gen_Delegate_Imp295(object p0,object p1,bool p2)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    translator.PushAny(L, p1);
    LuaDLL.Lua.lua_pushboolean(L, p2);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    // The int is read straight off the stack with xlua_tointeger, without the translator.
    int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// An object and an int go in, and one BlockData comes out.
/// </summary>
public Ixvera.Gs.BlockData __Gen_Delegate_Imp296(object p0,int p1)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    LuaDLL.Lua.xlua_pushinteger(L, p1);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Ixvera.Gs.BlockData __gen_ret = (Ixvera.Gs.BlockData)translator.GetObject(L, errFunc + 1, typeof(Ixvera.Gs.BlockData));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Same as the method above but with a bool second argument pushed by lua_pushboolean.
/// </summary>
public Ixvera.Gs.BlockData __Gen_Delegate_Imp297(object p0,bool p1)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    LuaDLL.Lua.lua_pushboolean(L, p1);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Ixvera.Gs.BlockData __gen_ret = (Ixvera.Gs.BlockData)translator.GetObject(L, errFunc + 1, typeof(Ixvera.Gs.BlockData));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Two objects and a bool go in, and one BlockData comes out.
/// </summary>
public Ixvera.Gs.BlockData __Gen_Delegate_Imp298(object p0,object p1,bool p2)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    translator.PushAny(L, p1);
    LuaDLL.Lua.lua_pushboolean(L, p2);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Ixvera.Gs.BlockData __gen_ret = (Ixvera.Gs.BlockData)translator.GetObject(L, errFunc + 1, typeof(Ixvera.Gs.BlockData));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// An object and two ints go in; for example p1 = 3, p2 = 4 reach Lua as its second and third
/// parameters 3 and 4.
/// </summary>
public Ixvera.Gs.BlockData __Gen_Delegate_Imp299(object p0,int p1,int p2)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    LuaDLL.Lua.xlua_pushinteger(L, p1);
    LuaDLL.Lua.xlua_pushinteger(L, p2);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Ixvera.Gs.BlockData __gen_ret = (Ixvera.Gs.BlockData)translator.GetObject(L, errFunc + 1, typeof(Ixvera.Gs.BlockData));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// The result converts to List&lt;DailyTaskData&gt;; the GetObject type and the cast must name the
/// same type.
/// </summary>
public System.Collections.Generic.List<Ixvera.Gs.DailyTaskData> __Gen_Delegate_Imp300(object p0)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.Collections.Generic.List<Ixvera.Gs.DailyTaskData> __gen_ret = (System.Collections.Generic.List<Ixvera.Gs.DailyTaskData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Ixvera.Gs.DailyTaskData>));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Two objects then an int go in, and one DamageContainer comes out.
/// </summary>
public Ixvera.Gs.DamageContainer __Gen_Delegate_Imp301(object p0,object p1,int p2)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    translator.PushAny(L, p1);
    LuaDLL.Lua.xlua_pushinteger(L, p2);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Ixvera.Gs.DamageContainer __gen_ret = (Ixvera.Gs.DamageContainer)translator.GetObject(L, errFunc + 1, typeof(Ixvera.Gs.DamageContainer));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// An object and three ints go in; the Float result is read through translator.Get's out overload.
/// </summary>
public Float __Gen_Delegate_Imp302(object p0,int p1,int p2,int p3)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    LuaDLL.Lua.xlua_pushinteger(L, p1);
    LuaDLL.Lua.xlua_pushinteger(L, p2);
    LuaDLL.Lua.xlua_pushinteger(L, p3);
    // Four arguments are pushed, one result requested.
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Float __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Only p0, p1, p2 and p5 are pushed, in that order, so Lua sees p5 as its fourth parameter; the
/// out parameters p3 and p4 are filled from the two results.
/// </summary>
public void __Gen_Delegate_Imp303(object p0,int p1,Float p2,out Float p3,out bool p4,bool p5)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    LuaDLL.Lua.xlua_pushinteger(L, p1);
    translator.Push(L, p2);
    LuaDLL.Lua.lua_pushboolean(L, p5);
    // Two results are requested; if the Lua function returns 2.5 and true they land at errFunc + 1
    // and errFunc + 2, and any missing result is padded with nil.
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 2, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    // The first result becomes p3 through the Float Get overload.
    translator.Get(L, errFunc + 1, out p3);
    // lua_toboolean yields false only for nil and false, so p4 is false when the Lua function
    // returns a single value.
    p4 = LuaDLL.Lua.lua_toboolean(L, errFunc + 2);
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
}
}
/// <summary>
/// Two objects, a Float and an int go in, with no results read.
/// </summary>
public void __Gen_Delegate_Imp304(object p0,object p1,Float p2,int p3)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    translator.PushAny(L, p1);
    translator.Push(L, p2);
    LuaDLL.Lua.xlua_pushinteger(L, p3);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
}
}
/// <summary>
/// An object and five ints go in, six arguments in all, with no results read.
/// </summary>
public void __Gen_Delegate_Imp305(object p0,int p1,int p2,int p3,int p4,int p5)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    LuaDLL.Lua.xlua_pushinteger(L, p1);
    LuaDLL.Lua.xlua_pushinteger(L, p2);
    LuaDLL.Lua.xlua_pushinteger(L, p3);
    LuaDLL.Lua.xlua_pushinteger(L, p4);
    LuaDLL.Lua.xlua_pushinteger(L, p5);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
}
}
/// <summary>
/// Three objects and a bool go in, and one bool comes out.
/// </summary>
public bool __Gen_Delegate_Imp306(object p0,object p1,object p2,bool p3)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    translator.PushAny(L, p1);
    translator.PushAny(L, p2);
    LuaDLL.Lua.lua_pushboolean(L, p3);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    // Lua truthiness applies: nil and false give false, and any other value, including 0, gives
    // true.
    bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Four objects go in, and one Dbase comes out.
/// </summary>
public Swift.Lib.Dbase __Gen_Delegate_Imp307(object p0,object p1,object p2,object p3)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    translator.PushAny(L, p1);
    translator.PushAny(L, p2);
    translator.PushAny(L, p3);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Swift.Lib.Dbase __gen_ret = (Swift.Lib.Dbase)translator.GetObject(L, errFunc + 1, typeof(Swift.Lib.Dbase));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// The cast targets the IList&lt;Dbase&gt; interface, so any converted object implementing it
/// passes.
/// </summary>
public System.Collections.Generic.IList<Swift.Lib.Dbase> __Gen_Delegate_Imp308(object p0)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.Collections.Generic.IList<Swift.Lib.Dbase> __gen_ret = (System.Collections.Generic.IList<Swift.Lib.Dbase>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.IList<Swift.Lib.Dbase>));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Three objects go in, and a bool comes out by the same Lua truthiness rule as above.
/// </summary>
public bool __Gen_Delegate_Imp309(object p0,object p1,object p2)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    translator.PushAny(L, p1);
    translator.PushAny(L, p2);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Mixed order: object, int, object; each uses its own push so positions match the parameters.
/// </summary>
public Ixvera.Gs.BlockData __Gen_Delegate_Imp310(object p0,int p1,object p2)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    LuaDLL.Lua.xlua_pushinteger(L, p1);
    translator.PushAny(L, p2);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    Ixvera.Gs.BlockData __gen_ret = (Ixvera.Gs.BlockData)translator.GetObject(L, errFunc + 1, typeof(Ixvera.Gs.BlockData));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// Four arguments and no results; the PropertyType value uses the dedicated
/// PushMerCommonPropertyType and stays second, between the two PushAny calls and the int.
/// </summary>
public void __Gen_Delegate_Imp311(object p0,Ixvera.Common.PropertyType p1,int p2,object p3)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    
        translator.PushMerCommonPropertyType(L, p1);
    
    LuaDLL.Lua.xlua_pushinteger(L, p2);
    translator.PushAny(L, p3);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
}
}
/// <summary>
/// An object and an int go in, and the result converts to List&lt;BlockData&gt;.
/// </summary>
public System.Collections.Generic.List<Ixvera.Gs.BlockData> __Gen_Delegate_Imp312(object p0,int p1)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    LuaDLL.Lua.xlua_pushinteger(L, p1);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.Collections.Generic.List<Ixvera.Gs.BlockData> __gen_ret = (System.Collections.Generic.List<Ixvera.Gs.BlockData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Ixvera.Gs.BlockData>));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
/// <summary>
/// An object and two ints go in, and the result converts to List&lt;BlockData&gt;, as in the method
/// above.
/// </summary>
public System.Collections.Generic.List<Ixvera.Gs.BlockData> __Gen_Delegate_Imp313(object p0,int p1,int p2)
{
lock (luaEnv.luaEnvLock) {
    System.IntPtr L = luaEnv.rawL;
    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
    ObjectTranslator translator = luaEnv.translator;
    LuaDLL.Lua.lua_getref(L, luaReference);
    translator.PushAny(L, p0);
    LuaDLL.Lua.xlua_pushinteger(L, p1);
    LuaDLL.Lua.xlua_pushinteger(L, p2);
    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
    if (__gen_error != 0)
        luaEnv.ThrowExceptionFromError(errFunc - 1);
    System.Collections.Generic.List<Ixvera.Gs.BlockData> __gen_ret = (System.Collections.Generic.List<Ixvera.Gs.BlockData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Ixvera.Gs.BlockData>));
    LuaDLL.Lua.lua_settop(L, errFunc - 1);
    return __gen_ret;
}
}
}
}
