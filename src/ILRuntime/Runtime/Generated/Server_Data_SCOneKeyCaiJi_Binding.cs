/*
 * Makes two public fields of Server.Data.SCOneKeyCaiJi, the long RoleId and the int result, usable
 * from ILRuntime-interpreted code. Register looks up each field by reflection and gives it two
 * access paths: object-based getter and setter delegates, and copy/assign delegates that read and
 * write interpreter StackObject slots directly. The int field is written straight into a slot's
 * Value, while the long goes through PushObject and ToObject. Register has to run on the AppDomain
 * before scripts touch these fields.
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
    unsafe partial class Server_Data_SCOneKeyCaiJi_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly combined with Public limits lookups to public fields declared on
            // SCOneKeyCaiJi itself, so an inherited or non-public field would not be found.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.SCOneKeyCaiJi);

            field = type.GetField("RoleId", flag);
            app.RegisterCLRFieldGetter(field, get_RoleId_0);
            app.RegisterCLRFieldSetter(field, set_RoleId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleId_0, AssignFromStack_RoleId_0);
            field = type.GetField("result", flag);
            app.RegisterCLRFieldGetter(field, get_result_1);
            app.RegisterCLRFieldSetter(field, set_result_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_result_1, AssignFromStack_result_1);



        }


        static object get_RoleId_0(ref object o)
        {
            return ((Server.Data.SCOneKeyCaiJi)o).RoleId;
        }

        /// <summary>
        /// The cast unboxes, so v must be a boxed long exactly; a boxed int would throw
        /// InvalidCastException.
        /// </summary>
        static void set_RoleId_0(ref object o, object v)
        {
            ((Server.Data.SCOneKeyCaiJi)o).RoleId = (System.Int64)v;
        }

        static object get_result_1(ref object o)
        {
            return ((Server.Data.SCOneKeyCaiJi)o).result;
        }

        static StackObject* CopyToStack_result_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCOneKeyCaiJi)o).result;
            // Writes the int into the slot at __ret in place. For example, a result of 3 gives an
            // Integer slot holding 3, and the next slot is returned as the new top.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_result_1(ref object o, object v)
        {
            ((Server.Data.SCOneKeyCaiJi)o).result = (System.Int32)v;
        }

        static StackObject* AssignFromStack_result_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the slot's Value without checking its ObjectType, so the slot must already
            // hold an int. The same pointer is returned unchanged.
            System.Int32 @result = (int)ptr_of_this_method->Value;
            ((Server.Data.SCOneKeyCaiJi)o).result = @result;
            return ptr_of_this_method;
        }







        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCOneKeyCaiJi)o).RoleId;
            // The long is boxed and handed to PushObject instead of being stored in Value the way
            // the int field is.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot back into an object using the domain and the managed stack.
            // CheckCLRTypes then adapts it to long before the unboxing cast.
            long @RoleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCOneKeyCaiJi)o).RoleId = @RoleId;
            return ptr_of_this_method;
        }
    }
}
