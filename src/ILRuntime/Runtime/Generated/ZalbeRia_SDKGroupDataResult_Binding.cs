/*
 * Exposes the retCode and status fields of ZalbeRia.SDKGroupDataResult to ILRuntime through
 * registered getter, setter and stack-binding delegates. Register must be called on the AppDomain
 * before interpreted code uses these fields. Both fields are Int32. Every stack transfer therefore
 * writes or reads the value inline in a slot's Value with ObjectType Integer and never touches the
 * managed object list. The boxed getter and setter serve callers that work with objects and not
 * stack slots.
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
    unsafe class ZalbeRia_SDKGroupDataResult_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means only fields declared on SDKGroupDataResult itself are found, so
            // both names must be declared on that type.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly | BindingFlags.Instance;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::ZalbeRia.SDKGroupDataResult);

            field = type.GetField("retCode", flag);
            app.RegisterCLRFieldGetter(field, get_retCode_0);
            app.RegisterCLRFieldSetter(field, set_retCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_retCode_0, AssignFromStack_retCode_0);
            field = type.GetField("status", flag);
            app.RegisterCLRFieldGetter(field, get_status_1);
            app.RegisterCLRFieldSetter(field, set_status_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_status_1, AssignFromStack_status_1);


        }



        static object get_retCode_0(ref object o)
        {
            return ((global::ZalbeRia.SDKGroupDataResult)o).retCode;
        }

        /// <summary>
        /// Fills one slot at __ret and returns the pointer past it; for example, retCode -1 yields
        /// Value -1 with ObjectType Integer.
        /// </summary>
        static unsafe StackObject* CopyToStack_retCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.SDKGroupDataResult)o).retCode;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs a boxed Int32 exactly; any other boxed numeric type or null throws.
        /// </summary>
        static void set_retCode_0(ref object o, object v)
        {
            ((global::ZalbeRia.SDKGroupDataResult)o).retCode = (System.Int32)v;
        }

        /// <summary>
        /// The value is taken inline from the slot and the same pointer is returned, so this method
        /// moves no stack position.
        /// </summary>
        static unsafe StackObject* AssignFromStack_retCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int v = ptr_of_this_method->Value;
            ((global::ZalbeRia.SDKGroupDataResult)o).retCode = (System.Int32)v;
            return ptr_of_this_method;
        }

        static object get_status_1(ref object o)
        {
            return ((global::ZalbeRia.SDKGroupDataResult)o).status;
        }

        /// <summary>
        /// Same layout as the retCode copy: one Integer slot is written and the stack grows by one.
        /// </summary>
        static unsafe StackObject* CopyToStack_status_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::ZalbeRia.SDKGroupDataResult)o).status;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// As with retCode, v must be a boxed Int32 or the unboxing throws.
        /// </summary>
        static void set_status_1(ref object o, object v)
        {
            ((global::ZalbeRia.SDKGroupDataResult)o).status = (System.Int32)v;
        }

        /// <summary>
        /// Assigns status from the slot's inline int without popping it.
        /// </summary>
        static unsafe StackObject* AssignFromStack_status_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int v = ptr_of_this_method->Value;
            ((global::ZalbeRia.SDKGroupDataResult)o).status = (System.Int32)v;
            return ptr_of_this_method;
        }


    }

}
