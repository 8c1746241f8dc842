/*
 * Exposes the one long field LongData of Server.Data.SCCommonLongData to the interpreter. Register
 * resolves the field by name and registers a boxed getter and setter. It also registers copy and
 * assign delegates that move the value through the interpreter's object path, since a long is
 * wider than the int slot value.
 */
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCCommonLongData_Binding
    {
       public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The lookup is limited to public fields declared on SCCommonLongData itself. A
            // mismatched name leaves field null.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCCommonLongData);
            field = type.GetField("LongData", flag);
            app.RegisterCLRFieldGetter(field, get_LongData_0);
            app.RegisterCLRFieldSetter(field, set_LongData_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_LongData_0, AssignFromStack_LongData_0);


        }


        static object get_LongData_0(ref object o)
        {
            return ((global::Server.Data.SCCommonLongData)o).LongData;
        }

        /// <summary>
        /// Only a boxed Int64 unboxes here. A boxed int throws InvalidCastException.
        /// </summary>
        static void set_LongData_0(ref object o, object v)
        {
            ((global::Server.Data.SCCommonLongData)o).LongData = (System.Int64)v;
        }




        

        /// <summary>
        /// The value is pushed with PushObject rather than written into the slot's int Value, and
        /// PushObject's result is returned.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_LongData_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCCommonLongData)o).LongData;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_LongData_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes turns the slot's object form into a long, and the cast unboxes it
            // before LongData is set.
            long @LongData = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCCommonLongData)o).LongData = @LongData;
            return ptr_of_this_method;
        }
    }
}
