/*
 * Lets interpreted script code read and write the six public fields of
 * Server.Data.DailyShiLianInfoRsp through direct delegates registered on the ILRuntime AppDomain.
 * Register looks up each field once and hands the AppDomain four delegates for it: a getter and
 * setter that move the value as a boxed object, and a CopyToStack/AssignFromStack pair that moves
 * it between the field and an interpreter StackObject slot. The three Int32 fields (errcode,
 * timeState, followLeader) read and write the slot's Value directly. The three Int64 fields go
 * through ILIntepreter.PushObject and StackObject.ToObject instead. Register has to run on the
 * AppDomain before script code touches these fields, otherwise none of these delegates is in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_DailyShiLianInfoRsp_Binding
    {
        /// <summary>
        /// The lookup flags include DeclaredOnly, so only fields declared on DailyShiLianInfoRsp
        /// itself are found, not inherited ones. GetField matches names case-sensitively, so each
        /// string must spell the field exactly. The int fields use the stack methods defined right
        /// after their getters, while the long fields use the stack methods at the end of the
        /// class.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.DailyShiLianInfoRsp);

            // errcode is an Int32 field, so its stack pair writes and reads the StackObject's
            // Value slot directly.
            field = type.GetField("errcode", flag);
            app.RegisterCLRFieldGetter(field, get_errcode_0);
            app.RegisterCLRFieldSetter(field, set_errcode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_errcode_0, AssignFromStack_errcode_0);
            // totalMillSecond and the next two fields are Int64. Their stack pair boxes and
            // unboxes through the managed stack rather than using the Value slot.
            field = type.GetField("totalMillSecond", flag);
            app.RegisterCLRFieldGetter(field, get_totalMillSecond_1);
            app.RegisterCLRFieldSetter(field, set_totalMillSecond_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_totalMillSecond_1, AssignFromStack_totalMillSecond_1);
            field = type.GetField("dailyShiLianEndTicks", flag);
            app.RegisterCLRFieldGetter(field, get_dailyShiLianEndTicks_2);
            app.RegisterCLRFieldSetter(field, set_dailyShiLianEndTicks_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_dailyShiLianEndTicks_2, AssignFromStack_dailyShiLianEndTicks_2);
            field = type.GetField("dailyShiLianTodayGetExp", flag);
            app.RegisterCLRFieldGetter(field, get_dailyShiLianTodayGetExp_3);
            app.RegisterCLRFieldSetter(field, set_dailyShiLianTodayGetExp_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_dailyShiLianTodayGetExp_3, AssignFromStack_dailyShiLianTodayGetExp_3);
            field = type.GetField("timeState", flag);
            app.RegisterCLRFieldGetter(field, get_timeState_4);
            app.RegisterCLRFieldSetter(field, set_timeState_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_timeState_4, AssignFromStack_timeState_4);
            field = type.GetField("followLeader", flag);
            app.RegisterCLRFieldGetter(field, get_followLeader_5);
            app.RegisterCLRFieldSetter(field, set_followLeader_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_followLeader_5, AssignFromStack_followLeader_5);


        }



        /// <summary>
        /// Returns the field boxed as object. The cast of o throws InvalidCastException if the
        /// interpreter passes an instance of any other type, and a null o throws
        /// NullReferenceException.
        /// </summary>
        static object get_errcode_0(ref object o)
        {
            return ((global::Server.Data.DailyShiLianInfoRsp)o).errcode;
        }
        /// <summary>
        /// Writes the int into the slot at __ret, tags it as Integer and returns the next free
        /// slot. For example, errcode 5 leaves __ret holding Integer/5, and the caller continues at
        /// __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_errcode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.DailyShiLianInfoRsp)o).errcode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing cast needs v to be a boxed Int32 exactly. A boxed long or short throws
        /// InvalidCastException rather than converting.
        /// </summary>
        static void set_errcode_0(ref object o, object v)
        {
            ((global::Server.Data.DailyShiLianInfoRsp)o).errcode = (System.Int32)v;
        }
        /// <summary>
        /// ptr_of_this_method-&gt;Value is assigned to an Int32 without a cast, which is why only
        /// 32-bit fields take this path. The pointer is returned unchanged, so this method does not
        /// pop the slot itself.
        /// </summary>
        static StackObject* AssignFromStack_errcode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @errcode = ptr_of_this_method->Value;
            ((global::Server.Data.DailyShiLianInfoRsp)o).errcode = @errcode;
            return ptr_of_this_method;
        }
        static object get_totalMillSecond_1(ref object o)
        {
            return ((global::Server.Data.DailyShiLianInfoRsp)o).totalMillSecond;
        }
        /// <summary>
        /// v must be a boxed Int64. A boxed int such as 7 fails to unbox here, while 7L works. The
        /// same rule holds for the other two long setters.
        /// </summary>
        static void set_totalMillSecond_1(ref object o, object v)
        {
            ((global::Server.Data.DailyShiLianInfoRsp)o).totalMillSecond = (System.Int64)v;
        }
        static object get_dailyShiLianEndTicks_2(ref object o)
        {
            return ((global::Server.Data.DailyShiLianInfoRsp)o).dailyShiLianEndTicks;
        }
        static void set_dailyShiLianEndTicks_2(ref object o, object v)
        {
            ((global::Server.Data.DailyShiLianInfoRsp)o).dailyShiLianEndTicks = (System.Int64)v;
        }
        static object get_dailyShiLianTodayGetExp_3(ref object o)
        {
            return ((global::Server.Data.DailyShiLianInfoRsp)o).dailyShiLianTodayGetExp;
        }
        static void set_dailyShiLianTodayGetExp_3(ref object o, object v)
        {
            ((global::Server.Data.DailyShiLianInfoRsp)o).dailyShiLianTodayGetExp = (System.Int64)v;
        }
        /// <summary>
        /// timeState follows the same direct Integer-slot path as errcode.
        /// </summary>
        static object get_timeState_4(ref object o)
        {
            return ((global::Server.Data.DailyShiLianInfoRsp)o).timeState;
        }
        /// <summary>
        /// This works like the errcode copy: one slot is written, and the pointer past it is
        /// returned.
        /// </summary>
        static StackObject* CopyToStack_timeState_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.DailyShiLianInfoRsp)o).timeState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_timeState_4(ref object o, object v)
        {
            ((global::Server.Data.DailyShiLianInfoRsp)o).timeState = (System.Int32)v;
        }
        static StackObject* AssignFromStack_timeState_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @timeState = ptr_of_this_method->Value;
            ((global::Server.Data.DailyShiLianInfoRsp)o).timeState = @timeState;
            return ptr_of_this_method;
        }
        /// <summary>
        /// followLeader is the third Int32 field and follows the same Integer-slot path.
        /// </summary>
        static object get_followLeader_5(ref object o)
        {
            return ((global::Server.Data.DailyShiLianInfoRsp)o).followLeader;
        }
        static StackObject* CopyToStack_followLeader_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.DailyShiLianInfoRsp)o).followLeader;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_followLeader_5(ref object o, object v)
        {
            ((global::Server.Data.DailyShiLianInfoRsp)o).followLeader = (System.Int32)v;
        }
        static StackObject* AssignFromStack_followLeader_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @followLeader = ptr_of_this_method->Value;
            ((global::Server.Data.DailyShiLianInfoRsp)o).followLeader = @followLeader;
            return ptr_of_this_method;
        }




        /// <summary>
        /// A long such as 5,000,000,000 exceeds Int32.MaxValue (2,147,483,647), so it cannot go
        /// through the int Value assignment used above. PushObject stores it instead and returns
        /// the pointer past what it pushed.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_totalMillSecond_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.DailyShiLianInfoRsp)o).totalMillSecond;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// ToObject turns the slot at ptr_of_this_method back into an object. CheckCLRTypes adapts
        /// it to typeof(long) before the unboxing cast, which throws if the result is not a long.
        /// The pointer is returned unchanged, as in the int assign methods.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_totalMillSecond_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @totalMillSecond = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.DailyShiLianInfoRsp)o).totalMillSecond = @totalMillSecond;
            return ptr_of_this_method;
        }

        /// <summary>
        /// dailyShiLianEndTicks is pushed the same way as totalMillSecond.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_dailyShiLianEndTicks_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.DailyShiLianInfoRsp)o).dailyShiLianEndTicks;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This follows the same ToObject, CheckCLRTypes and cast sequence as totalMillSecond, here
        /// for dailyShiLianEndTicks.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_dailyShiLianEndTicks_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @dailyShiLianEndTicks = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.DailyShiLianInfoRsp)o).dailyShiLianEndTicks = @dailyShiLianEndTicks;
            return ptr_of_this_method;
        }

        /// <summary>
        /// dailyShiLianTodayGetExp is the third Int64 field, and it is pushed through PushObject as
        /// well.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_dailyShiLianTodayGetExp_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.DailyShiLianInfoRsp)o).dailyShiLianTodayGetExp;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This mirrors the other long assign methods: the slot is converted, checked as long,
        /// stored, and the pointer is left where it was.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_dailyShiLianTodayGetExp_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @dailyShiLianTodayGetExp = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.DailyShiLianInfoRsp)o).dailyShiLianTodayGetExp = @dailyShiLianTodayGetExp;
            return ptr_of_this_method;
        }
    }
}
