/*
 * Binds the public ErrorCode field of Server.Data.SCFashon3DSplit so interpreted scripts reach it
 * without reflection at run time. Register resolves the field once by its case-sensitive name and
 * installs a boxed getter and setter together with a stack pair. The stack pair moves the int
 * between the field and an interpreter slot as an Integer value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCFashon3DSplit_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFashon3DSplit);

            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0); 


        }



        static object get_ErrorCode_0(ref object o)
        {
            return ((global::Server.Data.SCFashon3DSplit)o).ErrorCode;
        }

        /// <summary>
        /// Copies ErrorCode into the slot at __ret, tagged Integer; a value of 2 gives (Integer,
        /// 2). The pointer one past that slot is returned as the new top.
        /// </summary>
        static StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCFashon3DSplit)o).ErrorCode;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32; any other boxed type or null throws InvalidCastException on the
        /// unbox.
        /// </summary>
        static void set_ErrorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCFashon3DSplit)o).ErrorCode = (System.Int32)v;
        }

        /// <summary>
        /// Writes the slot's raw Value into ErrorCode without looking at its tag, and gives back
        /// the unchanged pointer, so the slot is not released here.
        /// </summary>
        static StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ErrorCode = ptr_of_this_method->Value;
            ((global::Server.Data.SCFashon3DSplit)o).ErrorCode = @ErrorCode;
            return ptr_of_this_method;
        }


    }
}
