/*
 * Binds the public long field dbid and the parameterless constructor of
 * Server.Data.CSFashion3DItemResolve for ILRuntime scripts. Register finds dbid by reflection and
 * installs a boxed getter and setter plus a stack pair. Unlike int fields, this stack pair does
 * not write a slot's Value directly. It pushes the long with PushObject and reads it back through
 * StackObject.ToObject and CheckCLRTypes. Ctor_0 builds the object natively and pushes it.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_CSFashion3DItemResolve_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.CSFashion3DItemResolve);
            field = type.GetField("dbid", flag);
            app.RegisterCLRFieldGetter(field, get_dbid_0);
            app.RegisterCLRFieldSetter(field, set_dbid_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_dbid_0, AssignFromStack_dbid_0);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_dbid_0(ref object o)
        {
            return ((Server.Data.CSFashion3DItemResolve)o).dbid;
        }
        /// <summary>
        /// Unboxes v as exactly Int64, so a boxed int such as 5 throws InvalidCastException rather
        /// than widening to 5L.
        /// </summary>
        static void set_dbid_0(ref object o, object v)
        {
            ((Server.Data.CSFashion3DItemResolve)o).dbid = (System.Int64)v;
        }

        /// <summary>
        /// Minus(__esp, 0) consumes no arguments, so the new object lands in the slot at __esp.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new Server.Data.CSFashion3DItemResolve();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_dbid_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CSFashion3DItemResolve)o).dbid;
            // The stack layout of the long is left to PushObject, and the pointer it returns past
            // the value becomes the caller's new top.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_dbid_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot back into an object, and CheckCLRTypes adjusts it to
            // typeof(long) before the unboxing cast. The pointer is then returned unchanged.
            long @dbid = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CSFashion3DItemResolve)o).dbid = @dbid;
            return ptr_of_this_method;
        }
    }
}
