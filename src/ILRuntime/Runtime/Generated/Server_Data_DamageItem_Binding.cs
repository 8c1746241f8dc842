/*
 * Lets interpreted script code read and write the public Int64 field TotalValue of
 * Server.Data.DamageItem. Register attaches a boxed getter/setter and a
 * CopyToStack/AssignFromStack pair. The stack pair goes through ILIntepreter.PushObject and
 * StackObject.ToObject, because the value is a long rather than an int.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_DamageItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.DamageItem);

            // The name lookup is exact and limited to public fields declared on DamageItem itself.
            field = type.GetField("TotalValue", flag);
            app.RegisterCLRFieldGetter(field, get_TotalValue_0);
            app.RegisterCLRFieldSetter(field, set_TotalValue_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_TotalValue_0, AssignFromStack_TotalValue_0);


        }



        static object get_TotalValue_0(ref object o)
        {
            return ((global::Server.Data.DamageItem)o).TotalValue;
        }
        /// <summary>
        /// This only accepts a boxed Int64. For example, 100L works, while a boxed int 100 throws
        /// on unboxing.
        /// </summary>
        static void set_TotalValue_0(ref object o, object v)
        {
            ((global::Server.Data.DamageItem)o).TotalValue = (System.Int64)v;
        }




        /// <summary>
        /// This pushes TotalValue and returns the pointer after the pushed slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_TotalValue_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.DamageItem)o).TotalValue;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This recovers the slot as an object and checks it as long before the cast. It leaves the
        /// pointer where it was.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_TotalValue_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @TotalValue = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.DamageItem)o).TotalValue = @TotalValue;
            return ptr_of_this_method;
        }
    }
}
