/*
 * Exposes the single long field otherRoleId of Server.Data.SCClearInviteInfo to the interpreter.
 * Register finds it by name and registers a boxed getter and setter along with a stack copy and
 * assign pair. Because the value is 64-bit, both stack delegates use the interpreter's object push
 * and CLR type conversion instead of writing an int slot directly.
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
    unsafe partial class Server_Data_SCClearInviteInfo_Binding
    {
       public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only a public field declared on SCClearInviteInfo itself, with this exact name, is
            // found. Otherwise field is null.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCClearInviteInfo);
            field = type.GetField("otherRoleId", flag);
            app.RegisterCLRFieldGetter(field, get_otherRoleId_0);
            app.RegisterCLRFieldSetter(field, set_otherRoleId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_otherRoleId_0, AssignFromStack_otherRoleId_0);


        }


        static object get_otherRoleId_0(ref object o)
        {
            return ((global::Server.Data.SCClearInviteInfo)o).otherRoleId;
        }

        /// <summary>
        /// The Int64 unbox is exact: a boxed int fails even when its value would fit.
        /// </summary>
        static void set_otherRoleId_0(ref object o, object v)
        {
            ((global::Server.Data.SCClearInviteInfo)o).otherRoleId = (System.Int64)v;
        }




        

        /// <summary>
        /// PushObject places the long on the interpreter stack, and its returned pointer is passed
        /// back as the next position.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_otherRoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCClearInviteInfo)o).otherRoleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_otherRoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot becomes an object through ToObject and is converted to long by
            // CheckCLRTypes. The cast then unboxes it before it is stored.
            long @otherRoleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCClearInviteInfo)o).otherRoleId = @otherRoleId;
            return ptr_of_this_method;
        }
    }
}
