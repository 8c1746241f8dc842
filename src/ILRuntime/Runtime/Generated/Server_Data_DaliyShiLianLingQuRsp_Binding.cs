/*
 * Lets interpreted script code read and write the three public fields of
 * Server.Data.DaliyShiLianLingQuRsp. Register gives each field a boxed getter/setter pair and a
 * CopyToStack/AssignFromStack pair. The Int32 errcode is written and read straight through a
 * StackObject's Value slot, tagged as Integer. The two Int64 fields, totalMillSecond and
 * endDateTime, are pushed with ILIntepreter.PushObject and read back through StackObject.ToObject
 * and CheckCLRTypes. All of the methods cast the incoming object to DaliyShiLianLingQuRsp, so they
 * fail on any other instance.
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
    unsafe class Server_Data_DaliyShiLianLingQuRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public fields declared directly on DaliyShiLianLingQuRsp can be found with
            // these flags, and names must match exactly.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.DaliyShiLianLingQuRsp);

            // errcode is Int32, so its stack methods defined below it use the direct Integer slot.
            field = type.GetField("errcode", flag);
            app.RegisterCLRFieldGetter(field, get_errcode_0);
            app.RegisterCLRFieldSetter(field, set_errcode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_errcode_0, AssignFromStack_errcode_0);
            // The two long fields use stack methods placed at the end of the class.
            field = type.GetField("totalMillSecond", flag);
            app.RegisterCLRFieldGetter(field, get_totalMillSecond_1);
            app.RegisterCLRFieldSetter(field, set_totalMillSecond_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_totalMillSecond_1, AssignFromStack_totalMillSecond_1);
            field = type.GetField("endDateTime", flag);
            app.RegisterCLRFieldGetter(field, get_endDateTime_2);
            app.RegisterCLRFieldSetter(field, set_endDateTime_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_endDateTime_2, AssignFromStack_endDateTime_2);


        }



        static object get_errcode_0(ref object o)
        {
            return ((global::Server.Data.DaliyShiLianLingQuRsp)o).errcode;
        }
        /// <summary>
        /// This sets the slot's type tag to Integer and its Value to errcode, then returns __ret +
        /// 1. For example, errcode -1 becomes Integer/-1 in that slot.
        /// </summary>
        static StackObject* CopyToStack_errcode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.DaliyShiLianLingQuRsp)o).errcode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// This setter only accepts a boxed Int32. Any other boxed numeric type throws on unboxing.
        /// </summary>
        static void set_errcode_0(ref object o, object v)
        {
            ((global::Server.Data.DaliyShiLianLingQuRsp)o).errcode = (System.Int32)v;
        }
        /// <summary>
        /// This reads the 32-bit Value straight from the slot and stores it. The returned pointer
        /// is the same one passed in.
        /// </summary>
        static StackObject* AssignFromStack_errcode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @errcode = ptr_of_this_method->Value;
            ((global::Server.Data.DaliyShiLianLingQuRsp)o).errcode = @errcode;
            return ptr_of_this_method;
        }
        static object get_totalMillSecond_1(ref object o)
        {
            return ((global::Server.Data.DaliyShiLianLingQuRsp)o).totalMillSecond;
        }
        /// <summary>
        /// This setter requires a boxed Int64. A boxed int value throws InvalidCastException.
        /// </summary>
        static void set_totalMillSecond_1(ref object o, object v)
        {
            ((global::Server.Data.DaliyShiLianLingQuRsp)o).totalMillSecond = (System.Int64)v;
        }
        static object get_endDateTime_2(ref object o)
        {
            return ((global::Server.Data.DaliyShiLianLingQuRsp)o).endDateTime;
        }
        /// <summary>
        /// endDateTime has the same boxed-Int64 requirement as totalMillSecond.
        /// </summary>
        static void set_endDateTime_2(ref object o, object v)
        {
            ((global::Server.Data.DaliyShiLianLingQuRsp)o).endDateTime = (System.Int64)v;
        }




        /// <summary>
        /// A long can exceed the 32-bit slot Value, so it goes through PushObject, which returns
        /// the position after the pushed value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_totalMillSecond_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.DaliyShiLianLingQuRsp)o).totalMillSecond;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// ToObject recovers the value at the slot, and CheckCLRTypes adapts it to long before it
        /// is unboxed and stored. The pointer is not advanced.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_totalMillSecond_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @totalMillSecond = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.DaliyShiLianLingQuRsp)o).totalMillSecond = @totalMillSecond;
            return ptr_of_this_method;
        }

        /// <summary>
        /// endDateTime is pushed the same way as totalMillSecond.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_endDateTime_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.DaliyShiLianLingQuRsp)o).endDateTime;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This uses the same recover, check and unbox sequence for endDateTime. It throws if the
        /// slot does not yield a long.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_endDateTime_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @endDateTime = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.DaliyShiLianLingQuRsp)o).endDateTime = @endDateTime;
            return ptr_of_this_method;
        }
    }
}
