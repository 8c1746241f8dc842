/*
 * Exposes the two int fields ErrorCode and isSaoDang of Server.Data.SCOnekeyAnswer to ILRuntime
 * scripts. Register looks up each field by reflection and attaches four delegates to it: a boxed
 * getter and setter for object-based access, and a copy-to-stack and assign-from-stack pair that
 * moves the value through StackObject slots without boxing. Register has to run on the AppDomain
 * before interpreted code reads or writes these fields.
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
    unsafe class Server_Data_SCOnekeyAnswer_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.SCOnekeyAnswer);

            // Each name must match a public field declared on the type, since the flags exclude
            // inherited and non-public members.
            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);
            field = type.GetField("isSaoDang", flag);
            app.RegisterCLRFieldGetter(field, get_isSaoDang_1);
            app.RegisterCLRFieldSetter(field, set_isSaoDang_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_isSaoDang_1, AssignFromStack_isSaoDang_1);


        }



        static object get_ErrorCode_0(ref object o)
        {
            return ((Server.Data.SCOnekeyAnswer)o).ErrorCode;
        }

        static StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCOnekeyAnswer)o).ErrorCode;
            // The int fits in the slot's Value directly, so no managed-stack entry is needed.
            // Returning __ret + 1 marks one slot as used.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing succeeds only when v is a boxed int.
        /// </summary>
        static void set_ErrorCode_0(ref object o, object v)
        {
            ((Server.Data.SCOnekeyAnswer)o).ErrorCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes Value as it is without checking ObjectType, and returns the pointer without
            // moving it.
            System.Int32 @ErrorCode = (int)ptr_of_this_method->Value;
            ((Server.Data.SCOnekeyAnswer)o).ErrorCode = @ErrorCode;
            return ptr_of_this_method;
        }

        static object get_isSaoDang_1(ref object o)
        {
            return ((Server.Data.SCOnekeyAnswer)o).isSaoDang;
        }

        static StackObject* CopyToStack_isSaoDang_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCOnekeyAnswer)o).isSaoDang;
            // This is the same raw Integer write as for ErrorCode, because isSaoDang is an int.
            // For example, 1 is stored as Value 1 in the slot at __ret.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_isSaoDang_1(ref object o, object v)
        {
            ((Server.Data.SCOnekeyAnswer)o).isSaoDang = (System.Int32)v;
        }

        static StackObject* AssignFromStack_isSaoDang_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @isSaoDang = (int)ptr_of_this_method->Value;
            ((Server.Data.SCOnekeyAnswer)o).isSaoDang = @isSaoDang;
            return ptr_of_this_method;
        }






    }
}
