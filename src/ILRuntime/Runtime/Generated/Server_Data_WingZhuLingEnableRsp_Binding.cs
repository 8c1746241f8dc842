/*
 * Lets interpreted script code read and write the ErrorCode and ZhuLingData fields of
 * Server.Data.WingZhuLingEnableRsp through registered delegates. The handlers take effect once
 * Register has run on the AppDomain; it looks up each public field and attaches four handlers to
 * it. The boxed getter and setter work on plain objects, while CopyToStack and AssignFromStack
 * move the value between the field and the interpreter's evaluation stack. ErrorCode is an int and
 * is written straight into a stack slot, while ZhuLingData is an object and goes through
 * PushObject and StackObject.ToObject.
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
    unsafe class Server_Data_WingZhuLingEnableRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on WingZhuLingEnableRsp itself, so
            // a same-named field inherited from a base type is not matched; Instance plus Static
            // covers both kinds of public field.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.WingZhuLingEnableRsp);

            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            // The stack pair lets the interpreter move the value directly between the field and
            // its evaluation stack, while the getter and setter above deal in boxed objects.
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);
            field = type.GetField("ZhuLingData", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuLingData_1);
            app.RegisterCLRFieldSetter(field, set_ZhuLingData_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuLingData_1, AssignFromStack_ZhuLingData_1);


        }



        static object get_ErrorCode_0(ref object o)
        {
            return ((global::Server.Data.WingZhuLingEnableRsp)o).ErrorCode;
        }

        /// <summary>
        /// Writes the int into the slot at __ret, tagged Integer, and returns __ret + 1, the next
        /// free slot, so the stack grows by exactly one entry.
        /// </summary>
        static StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.WingZhuLingEnableRsp)o).ErrorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ErrorCode_0(ref object o, object v)
        {
            ((global::Server.Data.WingZhuLingEnableRsp)o).ErrorCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ErrorCode = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.WingZhuLingEnableRsp)o).ErrorCode = @ErrorCode;
            return ptr_of_this_method;
        }

        static object get_ZhuLingData_1(ref object o)
        {
            return ((global::Server.Data.WingZhuLingEnableRsp)o).ZhuLingData;
        }

        static StackObject* CopyToStack_ZhuLingData_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.WingZhuLingEnableRsp)o).ZhuLingData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ZhuLingData_1(ref object o, object v)
        {
            ((global::Server.Data.WingZhuLingEnableRsp)o).ZhuLingData = (global::Server.Data.WingZhuLingData)v;
        }

        static StackObject* AssignFromStack_ZhuLingData_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot into an object, CheckCLRTypes adapts it to the CLR type
            // WingZhuLingData, and only then is it cast and stored in the field.
            global::Server.Data.WingZhuLingData @ZhuLingData = (global::Server.Data.WingZhuLingData)typeof(global::Server.Data.WingZhuLingData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.WingZhuLingEnableRsp)o).ZhuLingData = @ZhuLingData;
            return ptr_of_this_method;
        }



    }
}
