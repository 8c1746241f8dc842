/*
 * Gives interpreted code direct access to the public int field finishedTaskNum of
 * Server.Data.SchoolUpTaskNotify. Register looks it up once and registers a boxed getter and
 * setter plus a stack pair. The stack pair writes the value into a StackObject slot as an Integer
 * and reads it back from the slot's Value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SchoolUpTaskNotify_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SchoolUpTaskNotify);
            field = type.GetField("finishedTaskNum", flag);
            app.RegisterCLRFieldGetter(field, get_finishedTaskNum_0);
            app.RegisterCLRFieldSetter(field, set_finishedTaskNum_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_finishedTaskNum_0, AssignFromStack_finishedTaskNum_0);
        }

        /// <summary>
        /// Returns the int boxed as object.
        /// </summary>
        static object get_finishedTaskNum_0(ref object o)
        {
            return ((global::Server.Data.SchoolUpTaskNotify)o).finishedTaskNum;
        }

        /// <summary>
        /// finishedTaskNum 4 gives Integer/4 at __ret, and __ret + 1 is returned as the next free
        /// slot.
        /// </summary>
        static StackObject* CopyToStack_finishedTaskNum_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SchoolUpTaskNotify)o).finishedTaskNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must box an Int32; any other boxed type throws on unboxing.
        /// </summary>
        static void set_finishedTaskNum_0(ref object o, object v)
        {
            ((global::Server.Data.SchoolUpTaskNotify)o).finishedTaskNum = (System.Int32)v;
        }

        /// <summary>
        /// Reads Value as the int and returns ptr_of_this_method unchanged, consuming no slot.
        /// </summary>
        static StackObject* AssignFromStack_finishedTaskNum_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @finishedTaskNum = ptr_of_this_method->Value;
            ((global::Server.Data.SchoolUpTaskNotify)o).finishedTaskNum = @finishedTaskNum;
            return ptr_of_this_method;
        }


    }
}
