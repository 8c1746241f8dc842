/*
 * Binds the OperateState and TitleID int fields of Server.Data.TitleTakeOffRsp for ILRuntime.
 * Register finds each public field declared on the type and registers a boxed getter, a boxed
 * setter and a pair of stack handlers with the AppDomain. No constructor redirection is
 * registered, so only field access goes through these delegates.
 */
using System;
using System.Collections.Generic;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Method;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_TitleTakeOffRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo field;
            Type __type = typeof(Server.Data.TitleTakeOffRsp);

            // The _0 and _1 suffixes pair each field with its own four handlers, and both fields
            // follow the same pattern.
            field = __type.GetField("OperateState", flag);
            app.RegisterCLRFieldGetter(field, get_OperateState_0);
            app.RegisterCLRFieldSetter(field, set_OperateState_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OperateState_0, AssignFromStack_OperateState_0);

            field = __type.GetField("TitleID", flag);
            app.RegisterCLRFieldGetter(field, get_TitleID_1);
            app.RegisterCLRFieldSetter(field, set_TitleID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TitleID_1, AssignFromStack_TitleID_1);

        }


        static object get_OperateState_0(ref object o)
        {
            // Boxes the int for callers that pass values around as object.
            return ((Server.Data.TitleTakeOffRsp)o).OperateState;
        }
        static StackObject* CopyToStack_OperateState_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.TitleTakeOffRsp)o).OperateState;
            // For example, OperateState 3 gives a slot with tag Integer and Value 3, and the
            // returned __ret + 1 is the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The (int) unbox needs a boxed int exactly; a boxed long or short passed as v throws
        /// InvalidCastException.
        /// </summary>
        static void set_OperateState_0(ref object o, object v)
        {
            ((Server.Data.TitleTakeOffRsp)o).OperateState = (int)v;
        }
        static StackObject* AssignFromStack_OperateState_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the slot's Value directly and returns the same pointer, so nothing is popped
            // here.
            int @OperateState = ptr_of_this_method->Value;
            ((Server.Data.TitleTakeOffRsp)o).OperateState = @OperateState;
            return ptr_of_this_method;
        }

        static object get_TitleID_1(ref object o)
        {
            return ((Server.Data.TitleTakeOffRsp)o).TitleID;
        }
        static StackObject* CopyToStack_TitleID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.TitleTakeOffRsp)o).TitleID;
            // TitleID uses the same single-slot Integer layout as OperateState.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_TitleID_1(ref object o, object v)
        {
            ((Server.Data.TitleTakeOffRsp)o).TitleID = (int)v;
        }
        static StackObject* AssignFromStack_TitleID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with OperateState, the int comes straight from the slot's Value with no type
            // conversion.
            int @TitleID = ptr_of_this_method->Value;
            ((Server.Data.TitleTakeOffRsp)o).TitleID = @TitleID;
            return ptr_of_this_method;
        }
    }
}
