/*
 * Binds the two int fields ErrorCode and PhotoID of Server.Data.TakePhotoRsp for interpreted
 * ILRuntime code. For each field, Register supplies boxed get and set delegates plus a pair of
 * stack routines that read or write the int directly through a slot's Value. No constructor
 * redirection is registered here, so only field access is bound.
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
    unsafe class Server_Data_TakePhotoRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means GetField finds only fields declared on TakePhotoRsp itself, not
            // inherited ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.TakePhotoRsp);
            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);
            field = type.GetField("PhotoID", flag);
            app.RegisterCLRFieldGetter(field, get_PhotoID_1);
            app.RegisterCLRFieldSetter(field, set_PhotoID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_PhotoID_1, AssignFromStack_PhotoID_1);


        }



        static object get_ErrorCode_0(ref object o)
        {
            return ((global::Server.Data.TakePhotoRsp)o).ErrorCode;
        }
        /// <summary>
        /// Marks the slot as Integer, stores the value, and returns the slot after it for the next
        /// push.
        /// </summary>
        static StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.TakePhotoRsp)o).ErrorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing needs a boxed int exactly; a boxed short such as 7 throws
        /// InvalidCastException.
        /// </summary>
        static void set_ErrorCode_0(ref object o, object v)
        {
            ((global::Server.Data.TakePhotoRsp)o).ErrorCode = (System.Int32)v;
        }
        static StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read without conversion, so the slot must already hold a 32-bit integer.
            // The pointer is returned as given.
            System.Int32 @ErrorCode = ptr_of_this_method->Value;
            ((global::Server.Data.TakePhotoRsp)o).ErrorCode = @ErrorCode;
            return ptr_of_this_method;
        }
        static object get_PhotoID_1(ref object o)
        {
            return ((global::Server.Data.TakePhotoRsp)o).PhotoID;
        }
        /// <summary>
        /// Same pattern as ErrorCode: one Integer slot is written and the pointer moves on by one.
        /// </summary>
        static StackObject* CopyToStack_PhotoID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.TakePhotoRsp)o).PhotoID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Same exact-int unboxing rule as the ErrorCode setter.
        /// </summary>
        static void set_PhotoID_1(ref object o, object v)
        {
            ((global::Server.Data.TakePhotoRsp)o).PhotoID = (System.Int32)v;
        }
        static StackObject* AssignFromStack_PhotoID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the int from the slot without converting it.
            System.Int32 @PhotoID = ptr_of_this_method->Value;
            ((global::Server.Data.TakePhotoRsp)o).PhotoID = @PhotoID;
            return ptr_of_this_method;
        }


    }
}
