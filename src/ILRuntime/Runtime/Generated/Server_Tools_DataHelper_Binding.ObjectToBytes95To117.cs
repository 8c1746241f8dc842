/*
 * Lets interpreted script code call the compiled generic serializer
 * Server.Tools.DataHelper.ObjectToBytes<T> for twenty-three request types without going through
 * reflection. Each static method has the same shape. It reads the single argument from the top
 * interpreter stack slot and converts it to its closed type with CheckCLRTypes. It then releases
 * that slot, calls the matching ObjectToBytes instantiation and writes the result back into the
 * same slot. The methods share no state of their own; everything they touch comes in through the
 * interpreter, the stack pointer and the managed object list. The argument must be read before its
 * slot is freed, and the slot freed before the result is pushed.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Tools_DataHelper_Binding
    {
        /// <summary>
        /// Redirect for ObjectToBytes&lt;NewTeamInviteSearchReq&gt;. __esp is the stack top on
        /// entry, one slot past the last argument, and __mStack holds the managed objects that
        /// object-typed slots refer to. The returned pointer becomes the new stack top, so the call
        /// consumes one slot and produces one.
        /// </summary>
        static StackObject* ObjectToBytes_95(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            // ToObject needs the AppDomain to turn an interpreter slot into a CLR object, since
            // the slot may refer through __mStack rather than hold the value itself.
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The return slot is the argument slot. With __esp at slot 10, Minus(__esp, 1) yields
            // slot 9, so the argument is read from slot 9 and the result is later written there.
            // That leaves the stack at the height a static call with one argument and one result
            // requires.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            // With only one argument it sits exactly one slot below the top; a binding with two
            // arguments would find the second at Minus(__esp, 1) and the first at Minus(__esp, 2).
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes adapts the raw value to the declared parameter type, and the cast then
            // throws InvalidCastException if script code passed an object of some other type.
            Server.Data.NewTeamInviteSearchReq @obj = (Server.Data.NewTeamInviteSearchReq)typeof(Server.Data.NewTeamInviteSearchReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free releases the slot, including any managed reference it holds, so it has to come
            // after ToObject has taken the object; the local @obj keeps the object reachable for
            // the serializer call.
            __intp.Free(ptr_of_this_method);

            // The generic argument is fixed at compile time, so this calls the compiled
            // instantiation directly; anything it throws propagates to the interpreter after the
            // argument slot has already been released.
            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.NewTeamInviteSearchReq>(@obj);

            // PushObject stores the result in the freed slot through __mStack and returns the
            // pointer just past it, which the interpreter takes as its new top. Done before Free,
            // the release would wipe the result.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Converts a TitleDataListReq for script code. The steps and their order are the same as
        /// in ObjectToBytes_95 and only the closed generic type differs, so a change to the stack
        /// handling must be made in every method here alike.
        /// </summary>
        static StackObject* ObjectToBytes_96(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.TitleDataListReq @obj = (Server.Data.TitleDataListReq)typeof(Server.Data.TitleDataListReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.TitleDataListReq>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Serializer bridge for TitleTakenOnReq. The target is static, so no instance pointer sits
        /// under the argument and the single argument slot doubles as the return slot.
        /// </summary>
        static StackObject* ObjectToBytes_97(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // An argument of any other type makes this cast throw InvalidCastException before the
            // slot is freed or the serializer is reached.
            Server.Data.TitleTakenOnReq @obj = (Server.Data.TitleTakenOnReq)typeof(Server.Data.TitleTakenOnReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.TitleTakenOnReq>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for TitleTakeOffReq. The numeric suffixes only keep these otherwise same-named
        /// bindings distinct within the class; nothing in the bodies reads them.
        /// </summary>
        static StackObject* ObjectToBytes_98(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Worked case: entering with the top at slot 4, __ret and the argument pointer both
            // name slot 3, and the pointer returned at the end names slot 4 again.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.TitleTakeOffReq @obj = (Server.Data.TitleTakeOffReq)typeof(Server.Data.TitleTakeOffReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.TitleTakeOffReq>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for TitleTakeUseReq. __domain is read from the interpreter on each call instead
        /// of being kept in a field, so the conversion always uses the domain of the interpreter
        /// making the call.
        /// </summary>
        static StackObject* ObjectToBytes_99(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.TitleTakeUseReq @obj = (Server.Data.TitleTakeUseReq)typeof(Server.Data.TitleTakeUseReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.TitleTakeUseReq>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for DailyShiLianInfoReq. Nothing is cached between calls, so this class holds no
        /// state that separate calls could share.
        /// </summary>
        static StackObject* ObjectToBytes_100(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.DailyShiLianInfoReq @obj = (Server.Data.DailyShiLianInfoReq)typeof(Server.Data.DailyShiLianInfoReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Because the slot is released here, before the serializer runs, it is already free if
            // ObjectToBytes throws.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.DailyShiLianInfoReq>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for DaliyShiLianLingQuReq. It follows the same read, free, call and push sequence
        /// as the other methods, differing only in the closed generic type.
        /// </summary>
        static StackObject* ObjectToBytes_101(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.DaliyShiLianLingQuReq @obj = (Server.Data.DaliyShiLianLingQuReq)typeof(Server.Data.DaliyShiLianLingQuReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.DaliyShiLianLingQuReq>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for SchoolUpDataReq. The interpreter hands the method its own stack pointer and
        /// expects a new one back, and it treats the PushObject result as that new top.
        /// </summary>
        static StackObject* ObjectToBytes_102(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // ToObject resolves the slot, going through __mStack for object references, before
            // CheckCLRTypes adapts the value to SchoolUpDataReq.
            Server.Data.SchoolUpDataReq @obj = (Server.Data.SchoolUpDataReq)typeof(Server.Data.SchoolUpDataReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.SchoolUpDataReq>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for RecSchoolAwardReq. With one argument in and one result out, the interpreter's
        /// stack depth after the call equals its depth before it.
        /// </summary>
        static StackObject* ObjectToBytes_103(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.RecSchoolAwardReq @obj = (Server.Data.RecSchoolAwardReq)typeof(Server.Data.RecSchoolAwardReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.RecSchoolAwardReq>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for SchoolUpReq. PushObject writes through __ret, which was computed before the
        /// argument was read; both pointers are the same address because nothing in between moves
        /// __esp.
        /// </summary>
        static StackObject* ObjectToBytes_104(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            // Each binding repeats the AppDomain lookup, the two pointer computations and the Free
            // call; keeping them identical keeps the stack contract uniform across all request
            // types.
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.SchoolUpReq @obj = (Server.Data.SchoolUpReq)typeof(Server.Data.SchoolUpReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.SchoolUpReq>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for WorldBossMultiAwardTimesReq. Each call converts its argument afresh, and the
        /// method keeps no reference to it after returning.
        /// </summary>
        static StackObject* ObjectToBytes_105(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.WorldBossMultiAwardTimesReq @obj = (Server.Data.WorldBossMultiAwardTimesReq)typeof(Server.Data.WorldBossMultiAwardTimesReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.WorldBossMultiAwardTimesReq>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for MsgMActivityAwardsReq. The generic parameter is bound here at compile time,
        /// which is why each request type needs its own method rather than one method taking a
        /// runtime type.
        /// </summary>
        static StackObject* ObjectToBytes_106(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.MsgMActivityAwardsReq @obj = (Server.Data.MsgMActivityAwardsReq)typeof(Server.Data.MsgMActivityAwardsReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.MsgMActivityAwardsReq>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for MsgMActivityRedPointReq. The argument pointer is computed separately from
        /// __ret even though both equal Minus(__esp, 1). The one slot serves two roles: input
        /// first, output last.
        /// </summary>
        static StackObject* ObjectToBytes_107(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.MsgMActivityRedPointReq @obj = (Server.Data.MsgMActivityRedPointReq)typeof(Server.Data.MsgMActivityRedPointReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.MsgMActivityRedPointReq>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for MsgMActivityListReq. A result is written only on the PushObject line, so an
        /// exception from the cast or the serializer leaves the method without writing one.
        /// </summary>
        static StackObject* ObjectToBytes_108(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.MsgMActivityListReq @obj = (Server.Data.MsgMActivityListReq)typeof(Server.Data.MsgMActivityListReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.MsgMActivityListReq>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for CSMActivitySetRedPointCheckBox. __intp.Free and PushObject act on the same
        /// interpreter stack, so the slot released and the slot filled are one and the same.
        /// </summary>
        static StackObject* ObjectToBytes_109(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.CSMActivitySetRedPointCheckBox @obj = (Server.Data.CSMActivitySetRedPointCheckBox)typeof(Server.Data.CSMActivitySetRedPointCheckBox).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.CSMActivitySetRedPointCheckBox>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for CSChargeInfo. It reads the argument, frees its slot, serializes with
        /// ObjectToBytes&lt;CSChargeInfo&gt; and pushes the result where the argument was.
        /// </summary>
        static StackObject* ObjectToBytes_110(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.CSChargeInfo @obj = (Server.Data.CSChargeInfo)typeof(Server.Data.CSChargeInfo).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.CSChargeInfo>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for ZhanQuTalent_ChangeLvReq. The cast to the closed type is what lets
        /// ObjectToBytes be called with its generic argument fixed; without it the value would only
        /// be typed as object.
        /// </summary>
        static StackObject* ObjectToBytes_111(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.ZhanQuTalent_ChangeLvReq @obj = (Server.Data.ZhanQuTalent_ChangeLvReq)typeof(Server.Data.ZhanQuTalent_ChangeLvReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.ZhanQuTalent_ChangeLvReq>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for ZhanQuTalent_SaveReq. Worked case: a top at slot 1 on entry means the
        /// argument and the result both use slot 0, and the returned top is slot 1 again.
        /// </summary>
        static StackObject* ObjectToBytes_112(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.ZhanQuTalent_SaveReq @obj = (Server.Data.ZhanQuTalent_SaveReq)typeof(Server.Data.ZhanQuTalent_SaveReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.ZhanQuTalent_SaveReq>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for ZhanQuTalent_ResetReq. Swapping the Free and PushObject lines would release
        /// the freshly written result instead of the argument.
        /// </summary>
        static StackObject* ObjectToBytes_113(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.ZhanQuTalent_ResetReq @obj = (Server.Data.ZhanQuTalent_ResetReq)typeof(Server.Data.ZhanQuTalent_ResetReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.ZhanQuTalent_ResetReq>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for ZhanQuTalent_GetStepSkillReq. Its body differs from the neighbouring
        /// ZhanQuTalent bindings only in the type named in the cast and in the generic argument.
        /// </summary>
        static StackObject* ObjectToBytes_114(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.ZhanQuTalent_GetStepSkillReq @obj = (Server.Data.ZhanQuTalent_GetStepSkillReq)typeof(Server.Data.ZhanQuTalent_GetStepSkillReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.ZhanQuTalent_GetStepSkillReq>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        static StackObject* ObjectToBytes_115(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The type is named twice here: typeof selects the target for CheckCLRTypes, and the
            // cast gives the local the static type that
            // ObjectToBytes<ZhanQuTalent_SetStepSkillReq> requires.
            Server.Data.ZhanQuTalent_SetStepSkillReq @obj = (Server.Data.ZhanQuTalent_SetStepSkillReq)typeof(Server.Data.ZhanQuTalent_SetStepSkillReq).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.ZhanQuTalent_SetStepSkillReq>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for ZQCF_QueryDailyDetail_Req. The next method does the same for
        /// ZQ_NewCF_QueryDailyDetail_Req, and the two are not interchangeable because each cast
        /// accepts only its own type.
        /// </summary>
        static StackObject* ObjectToBytes_116(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.ZQCF_QueryDailyDetail_Req @obj = (Server.Data.ZQCF_QueryDailyDetail_Req)typeof(Server.Data.ZQCF_QueryDailyDetail_Req).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.ZQCF_QueryDailyDetail_Req>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Bridge for ZQ_NewCF_QueryDailyDetail_Req, the last of this set. A binding for a further
        /// type must copy this whole sequence, with the new type in both the cast and the generic
        /// argument, and return the PushObject pointer.
        /// </summary>
        static StackObject* ObjectToBytes_117(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.ZQ_NewCF_QueryDailyDetail_Req @obj = (Server.Data.ZQ_NewCF_QueryDailyDetail_Req)typeof(Server.Data.ZQ_NewCF_QueryDailyDetail_Req).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Server.Tools.DataHelper.ObjectToBytes<Server.Data.ZQ_NewCF_QueryDailyDetail_Req>(@obj);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
    }
}
