/*
 * Lets interpreted script code read and write the public Int64 field TotalMillSecond of
 * Server.Data.DaliyShiLianTimeAdd. Register attaches a boxed getter/setter and a stack copy/assign
 * pair. Since the field is long, the stack pair uses ILIntepreter.PushObject and
 * StackObject.ToObject rather than a StackObject's int Value slot.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_DaliyShiLianTimeAdd_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.DaliyShiLianTimeAdd);

            // GetField is case-sensitive here, so the capitalised name TotalMillSecond must match
            // the declared field exactly.
            field = type.GetField("TotalMillSecond", flag);
            app.RegisterCLRFieldGetter(field, get_TotalMillSecond_0);
            app.RegisterCLRFieldSetter(field, set_TotalMillSecond_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_TotalMillSecond_0, AssignFromStack_TotalMillSecond_0);


        }



        static object get_TotalMillSecond_0(ref object o)
        {
            return ((global::Server.Data.DaliyShiLianTimeAdd)o).TotalMillSecond;
        }
        /// <summary>
        /// v has to be a boxed Int64. Unboxing a boxed int throws InvalidCastException.
        /// </summary>
        static void set_TotalMillSecond_0(ref object o, object v)
        {
            ((global::Server.Data.DaliyShiLianTimeAdd)o).TotalMillSecond = (System.Int64)v;
        }




        /// <summary>
        /// This pushes the long through PushObject and returns the slot past it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_TotalMillSecond_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.DaliyShiLianTimeAdd)o).TotalMillSecond;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The slot is converted to an object, checked as long, unboxed and stored. The pointer
        /// comes back unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_TotalMillSecond_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @TotalMillSecond = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.DaliyShiLianTimeAdd)o).TotalMillSecond = @TotalMillSecond;
            return ptr_of_this_method;
        }
    }
}
