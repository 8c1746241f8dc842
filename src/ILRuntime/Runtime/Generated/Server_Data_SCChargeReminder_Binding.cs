/*
 * Binds the long nextTime and int errorCode fields of Server.Data.SCChargeReminder to the
 * interpreter. Register finds each field by name and registers a boxed getter and setter for it,
 * plus a pair of delegates that copy the value to or from an interpreter stack slot. The two field
 * types take different stack paths. errorCode is written and read directly as an Integer slot,
 * while nextTime goes through the interpreter's object push and CLR type conversion. Every
 * accessor casts its target to SCChargeReminder, so an object of any other type throws.
 */
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCChargeReminder_Binding
    {
       public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCChargeReminder);
            field = type.GetField("nextTime", flag);
            app.RegisterCLRFieldGetter(field, get_nextTime_0);
            app.RegisterCLRFieldSetter(field, set_nextTime_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_nextTime_0, AssignFromStack_nextTime_0);
            field = type.GetField("errorCode", flag);
            app.RegisterCLRFieldGetter(field, get_errorCode_1);
            app.RegisterCLRFieldSetter(field, set_errorCode_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_errorCode_1, AssignFromStack_errorCode_1);


        }


        static object get_nextTime_0(ref object o)
        {
            return ((global::Server.Data.SCChargeReminder)o).nextTime;
        }

        /// <summary>
        /// The Int64 unbox is exact. A boxed int such as 5 throws InvalidCastException rather than
        /// widening to 5L.
        /// </summary>
        static void set_nextTime_0(ref object o, object v)
        {
            ((global::Server.Data.SCChargeReminder)o).nextTime = (System.Int64)v;
        }

        static object get_errorCode_1(ref object o)
        {
            return ((global::Server.Data.SCChargeReminder)o).errorCode;
        }

        /// <summary>
        /// errorCode fits the slot's int Value, so it is stored in place as an Integer slot and
        /// __ret + 1 is returned.
        /// </summary>
        static StackObject* CopyToStack_errorCode_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             int result_of_this_method = ((global::Server.Data.SCChargeReminder)o).errorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_errorCode_1(ref object o, object v)
        {
            ((global::Server.Data.SCChargeReminder)o).errorCode = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int directly from the slot and returns the pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_errorCode_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @errorCode = ptr_of_this_method->Value;
            ((global::Server.Data.SCChargeReminder)o).errorCode = @errorCode;
            return ptr_of_this_method;
        }




        

        /// <summary>
        /// A long does not fit the int Value used for errorCode above. So the value goes through
        /// PushObject, and the pointer that PushObject returns is passed back.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_nextTime_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCChargeReminder)o).nextTime;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_nextTime_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot into an object and CheckCLRTypes converts it toward long.
            // The explicit cast then unboxes that result before the store.
            long @nextTime = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCChargeReminder)o).nextTime = @nextTime;
            return ptr_of_this_method;
        }
    }
}
