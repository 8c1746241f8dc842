/*
 * Lets interpreted ILRuntime code read and write the single Int32 field OperCode of
 * Server.Data.MsgFashion3dSavePinchDataRsp without reflection. Register installs a boxed getter
 * and setter and a stack copy/assign pair for it, and redirects no constructor.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgFashion3dSavePinchDataRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.MsgFashion3dSavePinchDataRsp);

            // Because of DeclaredOnly, OperCode must be declared on this type itself, not
            // inherited.
            field = type.GetField("OperCode", flag);
            app.RegisterCLRFieldGetter(field, get_OperCode_0);
            app.RegisterCLRFieldSetter(field, set_OperCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OperCode_0, AssignFromStack_OperCode_0);


        }



        static object get_OperCode_0(ref object o)
        {
            return ((global::Server.Data.MsgFashion3dSavePinchDataRsp)o).OperCode;
        }

        /// <summary>
        /// Writes OperCode into the slot at __ret, tagged Integer, and returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_OperCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3dSavePinchDataRsp)o).OperCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32, or the unbox throws InvalidCastException.
        /// </summary>
        static void set_OperCode_0(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3dSavePinchDataRsp)o).OperCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_OperCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes the slot's Value as Int32 without checking its type tag, and leaves the stack
            // pointer unchanged.
            var @OperCode = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.MsgFashion3dSavePinchDataRsp)o).OperCode = @OperCode;
            return ptr_of_this_method;
        }


    }
}
