/*
 * Exposes the int field m_value of Server.Data.MRoleActivityValues to the ILRuntime interpreter.
 * Register finds the field by reflection and gives the AppDomain four delegates: a getter and
 * setter that pass the value as a boxed object, and a copy/assign pair that move it directly
 * between the field and an interpreter StackObject slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MRoleActivityValues_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.MRoleActivityValues);

            field = type.GetField("m_value", flag);
            app.RegisterCLRFieldGetter(field, get_m_value_0);
            app.RegisterCLRFieldSetter(field, set_m_value_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_value_0, AssignFromStack_m_value_0);

        }



        static object get_m_value_0(ref object o)
        {
            return ((global::Server.Data.MRoleActivityValues)o).m_value;
        }
        /// <summary>
        /// The int is written into the slot at __ret and tagged as Integer. Returning __ret + 1
        /// shows that one slot was used: an m_value of 7 leaves Integer/7 at __ret, and the caller
        /// continues at the next slot.
        /// </summary>
        static StackObject* CopyToStack_m_value_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MRoleActivityValues)o).m_value;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_m_value_0(ref object o, object v)
        {
            ((global::Server.Data.MRoleActivityValues)o).m_value = (System.Int32)v;
        }
        /// <summary>
        /// Value is read as an int without looking at ObjectType, so the slot must already hold an
        /// integer. The pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_m_value_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @m_value = ptr_of_this_method->Value;
            ((global::Server.Data.MRoleActivityValues)o).m_value = @m_value;
            return ptr_of_this_method;
        }


    }
}
