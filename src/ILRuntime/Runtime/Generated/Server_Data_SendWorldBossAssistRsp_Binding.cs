/*
 * Exposes the Int32 field errorCode of SendWorldBossAssistRsp to the ILRuntime interpreter.
 * Register binds no constructor, only the field's boxed getter and setter and its stack pair. The
 * stack pair writes and reads the slot's Value directly instead of going through PushObject or
 * ToObject.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SendWorldBossAssistRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            FieldInfo field;
            Type type = typeof(global::Server.Data.SendWorldBossAssistRsp);

            field = type.GetField("errorCode", flag);
            app.RegisterCLRFieldGetter(field, get_errorCode_0);
            app.RegisterCLRFieldSetter(field, set_errorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_errorCode_0, AssignFromStack_errorCode_0);


        }


        static object get_errorCode_0(ref object o)
        {
            return ((global::Server.Data.SendWorldBossAssistRsp)o).errorCode;
        }
        static StackObject* CopyToStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SendWorldBossAssistRsp)o).errorCode;
            // The slot is tagged Integer and its Value set in place; with errorCode 5 the slot
            // becomes Integer/5 and the next slot, __ret + 1, is returned.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_errorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SendWorldBossAssistRsp)o).errorCode = (System.Int32)v;
        }
        static StackObject* AssignFromStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read with no check of the slot's ObjectType, so the caller must leave an
            // integer in this slot.
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.SendWorldBossAssistRsp)o).errorCode = value;
            return ptr_of_this_method;
        }



    }
}
