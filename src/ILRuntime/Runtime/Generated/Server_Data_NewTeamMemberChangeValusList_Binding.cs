/*
 * Gives interpreted code typed access to the single listValue field of
 * NewTeamMemberChangeValusList. Register binds a boxed getter/setter and a stack copy/assign pair
 * for it. Because the field is a List reference, both stack delegates pass it through the
 * interpreter's managed object list instead of storing it in the slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_NewTeamMemberChangeValusList_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::Server.Data.NewTeamMemberChangeValusList);

            // The field must be public and declared on NewTeamMemberChangeValusList itself, or
            // GetField returns null.
            field = type.GetField("listValue", flag);
            app.RegisterCLRFieldGetter(field, get_listValue_0);
            app.RegisterCLRFieldSetter(field, set_listValue_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_listValue_0, AssignFromStack_listValue_0);


        }


        static object get_listValue_0(ref object o)
        {
            return ((global::Server.Data.NewTeamMemberChangeValusList)o).listValue;
        }
        static StackObject* CopyToStack_listValue_0(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NewTeamMemberChangeValusList)o).listValue;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the whole list reference; null is stored as is, and a list of any other element
        /// type throws InvalidCastException.
        /// </summary>
        static void set_listValue_0(ref object o, object v)
        {
            ((global::Server.Data.NewTeamMemberChangeValusList)o).listValue = (System.Collections.Generic.List<global::Server.Data.NewTeamMemberChangeValus>)v;
        }
        static StackObject* AssignFromStack_listValue_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot only refers to the list, so ToObject fetches it from __mStack and
            // CheckCLRTypes adapts it before the cast to List<NewTeamMemberChangeValus>.
            System.Collections.Generic.List<global::Server.Data.NewTeamMemberChangeValus> @listValue = (System.Collections.Generic.List<global::Server.Data.NewTeamMemberChangeValus>)typeof(System.Collections.Generic.List<global::Server.Data.NewTeamMemberChangeValus>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.NewTeamMemberChangeValusList)o).listValue = @listValue;
            return ptr_of_this_method;
        }



    }
}
