/*
 * Registers interpreter access to the public int field ErrorCode of
 * Server.Data.EmpirePatrolGetTaskRsp. The AppDomain gets a boxed getter and setter, and a pair of
 * delegates that move the code straight between the field and a stack slot without boxing.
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
    internal class Server_Data_EmpirePatrolGetTaskRsp_Binding
    {
        public static unsafe void Register(AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type type = typeof(Server.Data.EmpirePatrolGetTaskRsp);

            // The name must match the declared field exactly, including case, for GetField to find
            // it.
            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, new CLRFieldGetterDelegate(get_ErrorCode_0));
            app.RegisterCLRFieldSetter(field, new CLRFieldSetterDelegate(set_ErrorCode_0));
            app.RegisterCLRFieldBinding(field, new CLRFieldBindingDelegate(CopyToStack_ErrorCode_0), new CLRFieldBindingDelegate(AssignFromStack_ErrorCode_0));
        }

        private static object get_ErrorCode_0(ref object o)
        {
            return ((Server.Data.EmpirePatrolGetTaskRsp)o).ErrorCode;
        }

        /// <summary>
        /// For example, ErrorCode = 5 leaves the slot at __ret as Integer/5 and returns __ret + 1
        /// as the next write position.
        /// </summary>
        private static unsafe StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result = ((Server.Data.EmpirePatrolGetTaskRsp)o).ErrorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }

        private static void set_ErrorCode_0(ref object o, object v)
        {
            ((Server.Data.EmpirePatrolGetTaskRsp)o).ErrorCode = (int)v;
        }

        /// <summary>
        /// The slot's ObjectType is not checked, so the raw Value is taken as the code. The pointer
        /// comes back unchanged.
        /// </summary>
        private static unsafe StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            int value = ptr_of_this_method->Value;
            ((Server.Data.EmpirePatrolGetTaskRsp)o).ErrorCode = value;
            return ptr_of_this_method;
        }
    }
}
