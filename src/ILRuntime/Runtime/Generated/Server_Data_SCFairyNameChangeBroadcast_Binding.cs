/*
 * Exposes global::Server.Data.SCFairyNameChangeBroadcast to interpreted script code in two ways.
 * Calls to its get_name property getter are redirected to get_name_0, which takes the instance off
 * the interpreter stack and pushes name in its place. The long field fairyRoleID gets a boxed
 * getter and setter plus a stack pair that uses PushObject and StackObject.ToObject.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCFairyNameChangeBroadcast_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFairyNameChangeBroadcast);
            args = new Type[]{};
            // The empty args array selects the parameterless get_name, which is the getter of the
            // name property.
            method = type.GetMethod("get_name", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_name_0);

            field = type.GetField("fairyRoleID", flag);
            app.RegisterCLRFieldGetter(field, get_fairyRoleID_0);
            app.RegisterCLRFieldSetter(field, set_fairyRoleID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_fairyRoleID_0, AssignFromStack_fairyRoleID_0);


        }


        /// <summary>
        /// The only argument is the instance, one slot below __esp, and __ret points at that same
        /// slot, so the call replaces the instance with the value of name.
        /// </summary>
        static StackObject* get_name_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes converts the object read from the slot to the CLR type; if the result
            // is not an SCFairyNameChangeBroadcast, the cast throws.
            global::Server.Data.SCFairyNameChangeBroadcast instance_of_this_method = (global::Server.Data.SCFairyNameChangeBroadcast)typeof(global::Server.Data.SCFairyNameChangeBroadcast).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The argument slot is freed before anything is pushed, because __ret, which points at
            // the same slot, receives the return value next.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.name;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static object get_fairyRoleID_0(ref object o)
        {
            return ((global::Server.Data.SCFairyNameChangeBroadcast)o).fairyRoleID;
        }

        /// <summary>
        /// v must be a boxed long; a boxed int or null fails to unbox and throws.
        /// </summary>
        static void set_fairyRoleID_0(ref object o, object v)
        {
            ((global::Server.Data.SCFairyNameChangeBroadcast)o).fairyRoleID = (System.Int64)v;
        }





        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_fairyRoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyNameChangeBroadcast)o).fairyRoleID;
            // The long is pushed with PushObject, which returns the slot past the value it wrote.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_fairyRoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is turned back into an object, converted to the CLR long type and unboxed;
            // the pointer it was given is then returned unchanged.
            long @fairyRoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCFairyNameChangeBroadcast)o).fairyRoleID = @fairyRoleID;
            return ptr_of_this_method;
        }
    }
}
