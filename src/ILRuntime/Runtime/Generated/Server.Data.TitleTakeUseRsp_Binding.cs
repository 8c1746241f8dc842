/*
 * Lets ILRuntime-interpreted code read and write the four int fields of
 * Server.Data.TitleTakeUseRsp: OperateState, TitleID, OperateType and ChangedTitleID. For each
 * field, Register looks the field up by name among the public members declared on the type. It
 * then registers a boxed getter and setter, plus a stack pair that copies the int into a
 * StackObject slot or assigns it from one. No constructor is redirected, so only field access goes
 * through these delegates.
 */
using System;
using System.Collections.Generic;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Method;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_TitleTakeUseRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly keeps inherited members out of the lookups, so each name must be
            // declared on TitleTakeUseRsp itself.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo field;
            Type __type = typeof(Server.Data.TitleTakeUseRsp);

            // Suffixes _0 to _3 give each of the four fields its own getter, setter, CopyToStack
            // and AssignFromStack, registered in that order.
            field = __type.GetField("OperateState", flag);
            app.RegisterCLRFieldGetter(field, get_OperateState_0);
            app.RegisterCLRFieldSetter(field, set_OperateState_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OperateState_0, AssignFromStack_OperateState_0);

            field = __type.GetField("TitleID", flag);
            app.RegisterCLRFieldGetter(field, get_TitleID_1);
            app.RegisterCLRFieldSetter(field, set_TitleID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TitleID_1, AssignFromStack_TitleID_1);

            field = __type.GetField("OperateType", flag);
            app.RegisterCLRFieldGetter(field, get_OperateType_2);
            app.RegisterCLRFieldSetter(field, set_OperateType_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_OperateType_2, AssignFromStack_OperateType_2);

            field = __type.GetField("ChangedTitleID", flag);
            app.RegisterCLRFieldGetter(field, get_ChangedTitleID_3);
            app.RegisterCLRFieldSetter(field, set_ChangedTitleID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_ChangedTitleID_3, AssignFromStack_ChangedTitleID_3);

        }


        static object get_OperateState_0(ref object o)
        {
            // Returns the int boxed as object, for the getter path rather than the stack path.
            return ((Server.Data.TitleTakeUseRsp)o).OperateState;
        }
        static StackObject* CopyToStack_OperateState_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.TitleTakeUseRsp)o).OperateState;
            // The slot is tagged Integer and holds the value directly. For example, OperateState 1
            // makes the slot Integer/1, and __ret + 1 is returned as the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The (int) unbox requires v to be a boxed int, or it throws InvalidCastException.
        /// </summary>
        static void set_OperateState_0(ref object o, object v)
        {
            ((Server.Data.TitleTakeUseRsp)o).OperateState = (int)v;
        }
        static StackObject* AssignFromStack_OperateState_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the raw Value and returns the same pointer, so the handler leaves the stack
            // position where it was.
            int @OperateState = ptr_of_this_method->Value;
            ((Server.Data.TitleTakeUseRsp)o).OperateState = @OperateState;
            return ptr_of_this_method;
        }

        static object get_TitleID_1(ref object o)
        {
            return ((Server.Data.TitleTakeUseRsp)o).TitleID;
        }
        static StackObject* CopyToStack_TitleID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.TitleTakeUseRsp)o).TitleID;
            // TitleID takes one slot as Integer, and the returned pointer has moved past it by
            // one.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Like the other setters here, this throws InvalidCastException for anything but a boxed
        /// int.
        /// </summary>
        static void set_TitleID_1(ref object o, object v)
        {
            ((Server.Data.TitleTakeUseRsp)o).TitleID = (int)v;
        }
        static StackObject* AssignFromStack_TitleID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value is assigned to TitleID unchanged, without any range check.
            int @TitleID = ptr_of_this_method->Value;
            ((Server.Data.TitleTakeUseRsp)o).TitleID = @TitleID;
            return ptr_of_this_method;
        }

        static object get_OperateType_2(ref object o)
        {
            return ((Server.Data.TitleTakeUseRsp)o).OperateType;
        }
        static StackObject* CopyToStack_OperateType_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.TitleTakeUseRsp)o).OperateType;
            // OperateType follows the same single-slot Integer layout as the fields before it.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_OperateType_2(ref object o, object v)
        {
            ((Server.Data.TitleTakeUseRsp)o).OperateType = (int)v;
        }
        static StackObject* AssignFromStack_OperateType_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value is assigned to OperateType unchanged, and the pointer is returned
            // as passed in.
            int @OperateType = ptr_of_this_method->Value;
            ((Server.Data.TitleTakeUseRsp)o).OperateType = @OperateType;
            return ptr_of_this_method;
        }

        static object get_ChangedTitleID_3(ref object o)
        {
            return ((Server.Data.TitleTakeUseRsp)o).ChangedTitleID;
        }
        static StackObject* CopyToStack_ChangedTitleID_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // ChangedTitleID, the last field under suffix _3, is copied into one Integer slot like
            // the others.
            var result_of_this_method = ((Server.Data.TitleTakeUseRsp)o).ChangedTitleID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The (int) unbox here follows the same rule as the other three setters.
        /// </summary>
        static void set_ChangedTitleID_3(ref object o, object v)
        {
            ((Server.Data.TitleTakeUseRsp)o).ChangedTitleID = (int)v;
        }
        static StackObject* AssignFromStack_ChangedTitleID_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Assigns from the slot's raw Value and returns ptr_of_this_method, so the handler
            // pops nothing itself.
            int @ChangedTitleID = ptr_of_this_method->Value;
            ((Server.Data.TitleTakeUseRsp)o).ChangedTitleID = @ChangedTitleID;
            return ptr_of_this_method;
        }

    }
}
