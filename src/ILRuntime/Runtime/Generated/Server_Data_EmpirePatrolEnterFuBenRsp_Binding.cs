/*
 * Lets interpreted code read and write the public int field ErrorCode of
 * Server.Data.EmpirePatrolEnterFuBenRsp. It registers a boxed getter and setter, plus a pair of
 * delegates that copy the field to or from an interpreter stack slot.
 */
#region using

using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

#endregion

namespace ILRuntime.Runtime.Generated
{
    internal class Server_Data_EmpirePatrolEnterFuBenRsp_Binding
    {
        public static unsafe void Register(AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type type = typeof(Server.Data.EmpirePatrolEnterFuBenRsp);

            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, new CLRFieldGetterDelegate(get_ErrorCode_0));
            app.RegisterCLRFieldSetter(field, new CLRFieldSetterDelegate(set_ErrorCode_0));
            app.RegisterCLRFieldBinding(field, new CLRFieldBindingDelegate(CopyToStack_ErrorCode_0), new CLRFieldBindingDelegate(AssignFromStack_ErrorCode_0));
        }

        private static object get_ErrorCode_0(ref object o)
        {
            return ((Server.Data.EmpirePatrolEnterFuBenRsp)o).ErrorCode;
        }

        /// <summary>
        /// Marks the slot as Integer and stores the code in it. The caller continues at the
        /// returned pointer, one slot past the value.
        /// </summary>
        private static unsafe StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result = ((Server.Data.EmpirePatrolEnterFuBenRsp)o).ErrorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }

        /// <summary>
        /// The object must be a boxed int. Unboxing null or a boxed long throws instead of
        /// converting.
        /// </summary>
        private static void set_ErrorCode_0(ref object o, object v)
        {
            ((Server.Data.EmpirePatrolEnterFuBenRsp)o).ErrorCode = (int)v;
        }

        /// <summary>
        /// Uses the slot's Value as the new ErrorCode and hands back the unchanged pointer, so no
        /// extra slot is used.
        /// </summary>
        private static unsafe StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            int value = ptr_of_this_method->Value;
            ((Server.Data.EmpirePatrolEnterFuBenRsp)o).ErrorCode = value;
            return ptr_of_this_method;
        }
    }
}
