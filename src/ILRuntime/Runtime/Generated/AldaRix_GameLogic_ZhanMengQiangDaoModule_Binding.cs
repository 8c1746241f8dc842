/*
 * Connects the ILRuntime script interpreter to the native
 * `AldaRix.GameLogic.ZhanMengQiangDaoModule` class, so script calls skip reflection and run as
 * direct calls. `Register` looks up each public declared method and field on that type and hands
 * the interpreter a delegate for each one. The method delegates share one stack layout: they read
 * arguments downward from `__esp`, free each object slot they read, call the native member, and
 * write any result at `__ret`, the lowest argument slot. The field delegates come in two kinds:
 * boxed getter and setter pairs, and stack pairs that copy values to or from interpreter stack
 * slots.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_ZhanMengQiangDaoModule_Binding
    {
        /// <summary>
        /// Must run once against the `AppDomain` before scripts touch `ZhanMengQiangDaoModule`;
        /// until then calls and field accesses fall back to whatever default path ILRuntime uses.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // `DeclaredOnly` limits every lookup below to members declared on
            // `ZhanMengQiangDaoModule` itself, so inherited members are not found; `Instance` and
            // `Static` together let one flag set serve both instance methods and static ones such
            // as the two broadcast responders.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ZhanMengQiangDaoModule);
            // The `args` array picks the overload by exact parameter types; an empty array matches
            // only a parameterless method.
            args = new Type[]{};
            // `get_Instance` is the compiler-made getter of the static `Instance` property, so
            // redirecting it covers script reads of `ZhanMengQiangDaoModule.Instance`.
            method = type.GetMethod("get_Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Instance_0);
            args = new Type[]{};
            method = type.GetMethod("IsBossRobberInvadeing", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsBossRobberInvadeing_1);
            args = new Type[]{typeof(AldaRix.Network.SocketConnectEventArgs)};
            method = type.GetMethod("SC_BANGHUI_ROBBER_BOSS_COMING_BROADRespond", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SC_BANGHUI_ROBBER_BOSS_COMING_BROADRespond_2);
            args = new Type[]{typeof(AldaRix.Network.SocketConnectEventArgs)};
            method = type.GetMethod("SC_BANGHUI_ROBBER_BOSS_RESULT_BROADRespond", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SC_BANGHUI_ROBBER_BOSS_RESULT_BROADRespond_3);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("CS_BANGHUI_ROBBER_BOSS_GET_AWARDRequest", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CS_BANGHUI_ROBBER_BOSS_GET_AWARDRequest_4);
            // `typeof(System.Int64)` must match the declared parameter of `RobberLeaderDamge`
            // exactly, or the lookup will not find that method.
            args = new Type[]{typeof(System.Int64)};
            method = type.GetMethod("RobberLeaderDamge", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RobberLeaderDamge_5);
            args = new Type[]{};
            method = type.GetMethod("FindRobberAndFight", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, FindRobberAndFight_6);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("CS_CMD_BANGHUI_ROBBER_PAIHANG_DAMAGEINFO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CS_CMD_BANGHUI_ROBBER_PAIHANG_DAMAGEINFO_7);


            // Each field gets three registrations: a boxed getter, a boxed setter, and a stack
            // pair that copies the value straight between the field and an interpreter stack slot.
            field = type.GetField("RobberData", flag);
            app.RegisterCLRFieldGetter(field, get_RobberData_0);
            app.RegisterCLRFieldSetter(field, set_RobberData_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RobberData_0, AssignFromStack_RobberData_0);
            field = type.GetField("NextInvadeTime", flag);
            app.RegisterCLRFieldGetter(field, get_NextInvadeTime_1);
            app.RegisterCLRFieldSetter(field, set_NextInvadeTime_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_NextInvadeTime_1, AssignFromStack_NextInvadeTime_1);
            field = type.GetField("RobberBossDamageData", flag);
            app.RegisterCLRFieldGetter(field, get_RobberBossDamageData_2);
            app.RegisterCLRFieldSetter(field, set_RobberBossDamageData_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_RobberBossDamageData_2, AssignFromStack_RobberBossDamageData_2);
            field = type.GetField("RobberBossInfo", flag);
            app.RegisterCLRFieldGetter(field, get_RobberBossInfo_3);
            app.RegisterCLRFieldSetter(field, set_RobberBossInfo_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_RobberBossInfo_3, AssignFromStack_RobberBossInfo_3);


        }


        /// <summary>
        /// Static property with no arguments, so `Minus(__esp, 0)` puts the result in the current
        /// top slot, and `PushObject` returns the slot past it as the new stack top.
        /// </summary>
        static StackObject* get_Instance_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.ZhanMengQiangDaoModule.Instance;

            object obj_result_of_this_method = result_of_this_method;
            // When the singleton is a cross-binding adaptor, the script-side instance it wraps is
            // pushed instead, so script code gets back its own object and not the native wrapper.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Instance method with no arguments: its only stack slot, at `__esp - 1`, holds `this`,
        /// and the bool result is written over that slot.
        /// </summary>
        static StackObject* IsBossRobberInvadeing_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ZhanMengQiangDaoModule instance_of_this_method = (AldaRix.GameLogic.ZhanMengQiangDaoModule)typeof(AldaRix.GameLogic.ZhanMengQiangDaoModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Frees the slot's reference in the managed object list `__mStack` once the instance
            // has been read out, before the slot is reused for the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsBossRobberInvadeing();

            // The interpreter has no separate bool stack type, so the result goes in as an
            // `Integer` set to 1 or 0, and `__ret + 1` marks one value left on the stack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Static handler with one argument and no `this`: one slot is consumed, and returning
        /// `__ret` unchanged leaves nothing on the stack for the void result.
        /// </summary>
        static StackObject* SC_BANGHUI_ROBBER_BOSS_COMING_BROADRespond_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.Network.SocketConnectEventArgs e = (AldaRix.Network.SocketConnectEventArgs)typeof(AldaRix.Network.SocketConnectEventArgs).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


             // Called on the type and not on an instance, so the singleton is never read here.
             AldaRix.GameLogic.ZhanMengQiangDaoModule.SC_BANGHUI_ROBBER_BOSS_COMING_BROADRespond(e);

            return __ret;
        }

        static StackObject* SC_BANGHUI_ROBBER_BOSS_RESULT_BROADRespond_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.Network.SocketConnectEventArgs e = (AldaRix.Network.SocketConnectEventArgs)typeof(AldaRix.Network.SocketConnectEventArgs).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


             AldaRix.GameLogic.ZhanMengQiangDaoModule.SC_BANGHUI_ROBBER_BOSS_RESULT_BROADRespond(e);

            return __ret;
        }

        /// <summary>
        /// Arguments sit in push order: `this` at `__esp - 2` and `robberUUID` at `__esp - 1`. The
        /// last argument is read first, and both slots are freed before the call.
        /// </summary>
        static StackObject* CS_BANGHUI_ROBBER_BOSS_GET_AWARDRequest_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots in, none out: `__ret` points at the slot that held `this`, which becomes
            // the new stack top after the void call.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String robberUUID = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.ZhanMengQiangDaoModule instance_of_this_method = (AldaRix.GameLogic.ZhanMengQiangDaoModule)typeof(AldaRix.GameLogic.ZhanMengQiangDaoModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


             instance_of_this_method.CS_BANGHUI_ROBBER_BOSS_GET_AWARDRequest(robberUUID);

            return __ret;
        }


        /// <summary>
        /// Same layout as `IsBossRobberInvadeing_1` with one slot for `this`, but the method is
        /// void, so `__ret` is returned unchanged.
        /// </summary>
        static StackObject* FindRobberAndFight_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ZhanMengQiangDaoModule instance_of_this_method = (AldaRix.GameLogic.ZhanMengQiangDaoModule)typeof(AldaRix.GameLogic.ZhanMengQiangDaoModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            instance_of_this_method.FindRobberAndFight();

            return __ret;
        }

        /// <summary>
        /// Takes `this` plus one `int`; slots are read from the top down, so `start` comes from
        /// `__esp - 1` and the instance from `__esp - 2`.
        /// </summary>
        static StackObject* CS_CMD_BANGHUI_ROBBER_PAIHANG_DAMAGEINFO_7(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The `int` is stored inline in the slot's `Value` and is not an entry in `__mStack`,
            // so it is read directly and this slot is not freed, unlike object slots.
            System.Int32 start = (int)ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.ZhanMengQiangDaoModule instance_of_this_method = (AldaRix.GameLogic.ZhanMengQiangDaoModule)typeof(AldaRix.GameLogic.ZhanMengQiangDaoModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            instance_of_this_method.CS_CMD_BANGHUI_ROBBER_PAIHANG_DAMAGEINFO(start);

            return __ret;
        }



        /// <summary>
        /// Boxed getter: `o` is the module instance passed by the interpreter, and the field value
        /// is returned as `object`.
        /// </summary>
        static object get_RobberData_0(ref object o)
        {
            return ((AldaRix.GameLogic.ZhanMengQiangDaoModule)o).RobberData;
        }

        /// <summary>
        /// Stack-side getter: pushes the field at `__ret` and returns the slot past it, matching
        /// how a method return value is pushed.
        /// </summary>
        static StackObject* CopyToStack_RobberData_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZhanMengQiangDaoModule)o).RobberData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast throws if `v` is neither null nor a `Server.Data.ZhanMengRobberData`.
        /// </summary>
        static void set_RobberData_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZhanMengQiangDaoModule)o).RobberData = (Server.Data.ZhanMengRobberData)v;
        }

        /// <summary>
        /// Stack-side setter: converts the value in the slot pointed to by `ptr_of_this_method`
        /// with `CheckCLRTypes`, stores it in the field, and returns the same pointer without
        /// moving it.
        /// </summary>
        static StackObject* AssignFromStack_RobberData_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Server.Data.ZhanMengRobberData @RobberData = (Server.Data.ZhanMengRobberData)typeof(Server.Data.ZhanMengRobberData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ZhanMengQiangDaoModule)o).RobberData = @RobberData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `NextInvadeTime` is a `long`, so this getter returns it boxed.
        /// </summary>
        static object get_NextInvadeTime_1(ref object o)
        {
            return ((AldaRix.GameLogic.ZhanMengQiangDaoModule)o).NextInvadeTime;
        }

        /// <summary>
        /// Unboxing needs a boxed `Int64` exactly; a boxed `int` such as 5 would throw
        /// `InvalidCastException`, not widen to 5L.
        /// </summary>
        static void set_NextInvadeTime_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZhanMengQiangDaoModule)o).NextInvadeTime = (System.Int64)v;
        }

        /// <summary>
        /// Returns the dictionary reference itself, so a caller that edits entries changes the
        /// module's own data.
        /// </summary>
        static object get_RobberBossDamageData_2(ref object o)
        {
            return ((AldaRix.GameLogic.ZhanMengQiangDaoModule)o).RobberBossDamageData;
        }

        /// <summary>
        /// Pushes the dictionary reference onto the interpreter stack; the entries are not copied.
        /// </summary>
        static StackObject* CopyToStack_RobberBossDamageData_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZhanMengQiangDaoModule)o).RobberBossDamageData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the whole dictionary reference; a null `v` leaves the field null.
        /// </summary>
        static void set_RobberBossDamageData_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZhanMengQiangDaoModule)o).RobberBossDamageData = (System.Collections.Generic.Dictionary<System.Int64, Server.Data.BossDamageItemData>)v;
        }

        /// <summary>
        /// Same pattern as `AssignFromStack_RobberData_0`, using the closed generic
        /// `Dictionary&lt;long, BossDamageItemData&gt;` type for the conversion.
        /// </summary>
        static StackObject* AssignFromStack_RobberBossDamageData_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int64, Server.Data.BossDamageItemData> @RobberBossDamageData = (System.Collections.Generic.Dictionary<System.Int64, Server.Data.BossDamageItemData>)typeof(System.Collections.Generic.Dictionary<System.Int64, Server.Data.BossDamageItemData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ZhanMengQiangDaoModule)o).RobberBossDamageData = @RobberBossDamageData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for `RobberBossInfo`, used with `set_RobberBossInfo_3` when the interpreter
        /// goes through the boxed path.
        /// </summary>
        static object get_RobberBossInfo_3(ref object o)
        {
            return ((AldaRix.GameLogic.ZhanMengQiangDaoModule)o).RobberBossInfo;
        }

        /// <summary>
        /// Pushes `RobberBossInfo` at `__ret` and returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_RobberBossInfo_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZhanMengQiangDaoModule)o).RobberBossInfo;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast fails unless `v` is null or a `Server.Data.ZhanMengRobberBossInfo`.
        /// </summary>
        static void set_RobberBossInfo_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZhanMengQiangDaoModule)o).RobberBossInfo = (Server.Data.ZhanMengRobberBossInfo)v;
        }

        /// <summary>
        /// Reads the slot as a `ZhanMengRobberBossInfo`, assigns the field, and leaves the stack
        /// pointer where it was.
        /// </summary>
        static StackObject* AssignFromStack_RobberBossInfo_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Server.Data.ZhanMengRobberBossInfo @RobberBossInfo = (Server.Data.ZhanMengRobberBossInfo)typeof(Server.Data.ZhanMengRobberBossInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ZhanMengQiangDaoModule)o).RobberBossInfo = @RobberBossInfo;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Instance method taking a `long` damage value: `this` is at `__esp - 2` and `damage` at
        /// `__esp - 1`, and its return value replaces both slots.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* RobberLeaderDamge_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Unlike the `int` in `CS_CMD_BANGHUI_ROBBER_PAIHANG_DAMAGEINFO_7`, the `long` is read
            // through `StackObject.ToObject` and then passed through `CheckCLRTypes`, and its slot
            // is freed afterward.
            long @damage = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.ZhanMengQiangDaoModule instance_of_this_method = (global::AldaRix.GameLogic.ZhanMengQiangDaoModule)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.ZhanMengQiangDaoModule), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.RobberLeaderDamge(@damage);
            // `PushObject` writes the result at `__ret`, the slot that held `this`, and returns
            // the slot past it, so the two argument slots give way to one result slot.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Pushes the `long` field through `PushObject` and returns the slot past it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NextInvadeTime_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhanMengQiangDaoModule)o).NextInvadeTime;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Converts the value in the slot to `long` and stores it in `NextInvadeTime`, the
        /// stack-side twin of `set_NextInvadeTime_1`, without the exact-box requirement of that
        /// cast.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NextInvadeTime_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @NextInvadeTime = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ZhanMengQiangDaoModule)o).NextInvadeTime = @NextInvadeTime;
            return ptr_of_this_method;
        }
    }
}
