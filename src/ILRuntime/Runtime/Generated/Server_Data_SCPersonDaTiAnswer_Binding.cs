/*
 * Exposes the three int fields QstID, IsRight and ErrorCode of Server.Data.SCPersonDaTiAnswer to
 * ILRuntime-interpreted code. Register reflects each field and wires four delegates to it: a
 * getter and setter that box and unbox through object, and a CopyToStack/AssignFromStack pair that
 * moves the value through StackObject slots. Since all three fields are int, every stack helper
 * here works on a slot's Value directly and never touches the managed stack list. Register must
 * run before scripts access these fields.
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
    unsafe class Server_Data_SCPersonDaTiAnswer_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The flags limit GetField to public members declared on SCPersonDaTiAnswer, covering
            // instance and static fields alike.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.SCPersonDaTiAnswer);

            // The numeric suffixes in the delegate names follow the order in which the fields are
            // registered: QstID 0, IsRight 1, ErrorCode 2.
            field = type.GetField("QstID", flag);
            app.RegisterCLRFieldGetter(field, get_QstID_0);
            app.RegisterCLRFieldSetter(field, set_QstID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_QstID_0, AssignFromStack_QstID_0);
            field = type.GetField("IsRight", flag);
            app.RegisterCLRFieldGetter(field, get_IsRight_1);
            app.RegisterCLRFieldSetter(field, set_IsRight_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsRight_1, AssignFromStack_IsRight_1);
            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_2);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_2, AssignFromStack_ErrorCode_2);


        }



        static object get_QstID_0(ref object o)
        {
            return ((Server.Data.SCPersonDaTiAnswer)o).QstID;
        }

        static StackObject* CopyToStack_QstID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCPersonDaTiAnswer)o).QstID;
            // QstID is written in place. A value of 12 gives an Integer slot with Value 12 at
            // __ret, and __ret + 1 is returned as the new top.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The cast unboxes, so v must be a boxed int; a boxed long throws InvalidCastException.
        /// </summary>
        static void set_QstID_0(ref object o, object v)
        {
            ((Server.Data.SCPersonDaTiAnswer)o).QstID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_QstID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read as an int without checking the slot's ObjectType, and the pointer is
            // returned unchanged.
            System.Int32 @QstID = (int)ptr_of_this_method->Value;
            ((Server.Data.SCPersonDaTiAnswer)o).QstID = @QstID;
            return ptr_of_this_method;
        }

        static object get_IsRight_1(ref object o)
        {
            return ((Server.Data.SCPersonDaTiAnswer)o).IsRight;
        }

        static StackObject* CopyToStack_IsRight_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCPersonDaTiAnswer)o).IsRight;
            // IsRight is an int, not a bool, so it is pushed as an Integer slot like the other two
            // fields.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_IsRight_1(ref object o, object v)
        {
            ((Server.Data.SCPersonDaTiAnswer)o).IsRight = (System.Int32)v;
        }

        static StackObject* AssignFromStack_IsRight_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @IsRight = (int)ptr_of_this_method->Value;
            ((Server.Data.SCPersonDaTiAnswer)o).IsRight = @IsRight;
            return ptr_of_this_method;
        }

        static object get_ErrorCode_2(ref object o)
        {
            return ((Server.Data.SCPersonDaTiAnswer)o).ErrorCode;
        }

        static StackObject* CopyToStack_ErrorCode_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCPersonDaTiAnswer)o).ErrorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ErrorCode_2(ref object o, object v)
        {
            ((Server.Data.SCPersonDaTiAnswer)o).ErrorCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ErrorCode_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // This is the same unchecked read as in the other assigners: the slot's int becomes
            // ErrorCode directly.
            System.Int32 @ErrorCode = (int)ptr_of_this_method->Value;
            ((Server.Data.SCPersonDaTiAnswer)o).ErrorCode = @ErrorCode;
            return ptr_of_this_method;
        }





    }
}
