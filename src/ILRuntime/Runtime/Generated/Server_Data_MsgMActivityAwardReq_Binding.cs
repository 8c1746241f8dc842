/*
 * Binds Server.Data.MsgMActivityAwardReq for ILRuntime. Register attaches a getter, a setter and a
 * stack copy/assign pair to each of the int fields m_Id and m_ActivityLevelId, and redirects the
 * parameterless constructor to Ctor_0. On the stack path, values move through a slot's Value
 * marked Integer with no boxing. The getter and setter box and unbox for reflective access.
 * Register must be called on the AppDomain before scripts use the type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgMActivityAwardReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Finds only public members declared on MsgMActivityAwardReq itself, not inherited
            // ones.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::Server.Data.MsgMActivityAwardReq);

            // Both fields are registered the same way, each with three calls against the current
            // field value before the variable is reassigned.
            field = type.GetField("m_Id", flag);
            app.RegisterCLRFieldGetter(field, get_m_Id_0);
            app.RegisterCLRFieldSetter(field, set_m_Id_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_Id_0, AssignFromStack_m_Id_0);
            field = type.GetField("m_ActivityLevelId", flag);
            app.RegisterCLRFieldGetter(field, get_m_ActivityLevelId_1);
            app.RegisterCLRFieldSetter(field, set_m_ActivityLevelId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_ActivityLevelId_1, AssignFromStack_m_ActivityLevelId_1);


            // Empty argument types pick the parameterless constructor for redirection.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        /// <summary>
        /// Casts o to the request type, which throws InvalidCastException otherwise, and boxes
        /// m_Id.
        /// </summary>
        static object get_m_Id_0(ref object o)
        {
            return ((global::Server.Data.MsgMActivityAwardReq)o).m_Id;
        }

        /// <summary>
        /// Fills one slot with m_Id as an Integer and returns __ret + 1 as the new top.
        /// </summary>
        static StackObject* CopyToStack_m_Id_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgMActivityAwardReq)o).m_Id;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Accepts only a boxed Int32; any other boxed type throws on unboxing.
        /// </summary>
        static void set_m_Id_0(ref object o, object v)
        {
            ((global::Server.Data.MsgMActivityAwardReq)o).m_Id = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's Value into m_Id and returns the slot pointer as given.
        /// </summary>
        static StackObject* AssignFromStack_m_Id_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @m_Id = ptr_of_this_method->Value;
            ((global::Server.Data.MsgMActivityAwardReq)o).m_Id = @m_Id;
            return ptr_of_this_method;
        }

        static object get_m_ActivityLevelId_1(ref object o)
        {
            return ((global::Server.Data.MsgMActivityAwardReq)o).m_ActivityLevelId;
        }

        /// <summary>
        /// Same single-slot Integer push as m_Id.
        /// </summary>
        static StackObject* CopyToStack_m_ActivityLevelId_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgMActivityAwardReq)o).m_ActivityLevelId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_m_ActivityLevelId_1(ref object o, object v)
        {
            ((global::Server.Data.MsgMActivityAwardReq)o).m_ActivityLevelId = (System.Int32)v;
        }

        /// <summary>
        /// Writes the slot's Value into m_ActivityLevelId without moving the stack pointer.
        /// </summary>
        static StackObject* AssignFromStack_m_ActivityLevelId_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @m_ActivityLevelId = ptr_of_this_method->Value;
            ((global::Server.Data.MsgMActivityAwardReq)o).m_ActivityLevelId = @m_ActivityLevelId;
            return ptr_of_this_method;
        }


        /// <summary>
        /// No arguments are consumed, so Minus(__esp, 0) returns __esp and the new object takes
        /// that slot.
        /// </summary>
        static StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.MsgMActivityAwardReq();

            // PushObject keeps the reference in __mStack and returns the pointer past the filled
            // slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
