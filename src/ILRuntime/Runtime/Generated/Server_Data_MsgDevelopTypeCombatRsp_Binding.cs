/*
 * Lets interpreted scripts read and write the int fields m_type, m_id and m_combat of
 * Server.Data.MsgDevelopTypeCombatRsp without reflection. Register finds each public field
 * declared on the type by name. It gives the AppDomain a boxed getter and setter for each one,
 * plus a pair of functions that copy the value between the object and an interpreter stack slot.
 * No constructor is redirected here, so only field access goes through these delegates.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgDevelopTypeCombatRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means GetField finds only fields declared directly on
            // MsgDevelopTypeCombatRsp.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.MsgDevelopTypeCombatRsp);
            // The field variable is reassigned before each group, so each group of three
            // registrations must follow its own GetField call.
            field = type.GetField("m_type", flag);
            app.RegisterCLRFieldGetter(field, get_m_type_0);
            app.RegisterCLRFieldSetter(field, set_m_type_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_type_0, AssignFromStack_m_type_0);
            field = type.GetField("m_id", flag);
            app.RegisterCLRFieldGetter(field, get_m_id_1);
            app.RegisterCLRFieldSetter(field, set_m_id_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_id_1, AssignFromStack_m_id_1);
            field = type.GetField("m_combat", flag);
            app.RegisterCLRFieldGetter(field, get_m_combat_2);
            app.RegisterCLRFieldSetter(field, set_m_combat_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_combat_2, AssignFromStack_m_combat_2);


        }



        static object get_m_type_0(ref object o)
        {
            return ((global::Server.Data.MsgDevelopTypeCombatRsp)o).m_type;
        }

        /// <summary>
        /// Stores m_type in the Value word of the slot at __ret, tags it Integer and returns __ret
        /// + 1, so the next push goes to the following slot.
        /// </summary>
        static StackObject* CopyToStack_m_type_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgDevelopTypeCombatRsp)o).m_type;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast accepts only a boxed Int32; any other boxed type throws
        /// InvalidCastException.
        /// </summary>
        static void set_m_type_0(ref object o, object v)
        {
            ((global::Server.Data.MsgDevelopTypeCombatRsp)o).m_type = (System.Int32)v;
        }

        /// <summary>
        /// Copies the int held in the slot's Value word into m_type and returns the pointer
        /// unchanged.
        /// </summary>
        static StackObject* AssignFromStack_m_type_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.MsgDevelopTypeCombatRsp)o).m_type = value;
            return ptr_of_this_method;
        }

        static object get_m_id_1(ref object o)
        {
            return ((global::Server.Data.MsgDevelopTypeCombatRsp)o).m_id;
        }

        /// <summary>
        /// m_id follows the same direct path: no __mStack entry, just the Integer tag and the value
        /// in the slot.
        /// </summary>
        static StackObject* CopyToStack_m_id_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgDevelopTypeCombatRsp)o).m_id;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_m_id_1(ref object o, object v)
        {
            ((global::Server.Data.MsgDevelopTypeCombatRsp)o).m_id = (System.Int32)v;
        }

        static StackObject* AssignFromStack_m_id_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.MsgDevelopTypeCombatRsp)o).m_id = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns m_combat boxed as an object.
        /// </summary>
        static object get_m_combat_2(ref object o)
        {
            return ((global::Server.Data.MsgDevelopTypeCombatRsp)o).m_combat;
        }

        /// <summary>
        /// Follows the same direct path as m_type and m_id: m_combat is written into the slot's
        /// Value word, with no __mStack entry.
        /// </summary>
        static StackObject* CopyToStack_m_combat_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgDevelopTypeCombatRsp)o).m_combat;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Only a boxed Int32 unboxes here; any other type throws InvalidCastException.
        /// </summary>
        static void set_m_combat_2(ref object o, object v)
        {
            ((global::Server.Data.MsgDevelopTypeCombatRsp)o).m_combat = (System.Int32)v;
        }

        /// <summary>
        /// Reads the slot's int, assigns it to m_combat and leaves the slot pointer where it was.
        /// </summary>
        static StackObject* AssignFromStack_m_combat_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.MsgDevelopTypeCombatRsp)o).m_combat = value;
            return ptr_of_this_method;
        }


    }
}
