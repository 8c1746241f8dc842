/*
 * Lets interpreted code read and write the public int field ErrorCode of
 * Server.Data.SCLevelLimitAward. Register looks the field up by reflection and registers a boxed
 * getter and setter, plus a pair that copies the value into an interpreter stack slot as an
 * Integer and assigns it back from one.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCLevelLimitAward_Binding
    {
        /// <summary>
        /// Only ErrorCode is bound, and DeclaredOnly means a field of that name inherited from a
        /// base type would not be found.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.SCLevelLimitAward);

            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);

        }


        static object get_ErrorCode_0(ref object o)
        {
            return ((Server.Data.SCLevelLimitAward)o).ErrorCode;
        }
        /// <summary>
        /// Returns __ret + 1 so the caller's stack top moves past the slot just filled; with __ret
        /// at slot 0, slot 1 comes back.
        /// </summary>
        static unsafe StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCLevelLimitAward)o).ErrorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_ErrorCode_0(ref object o, object v)
        {
            ((Server.Data.SCLevelLimitAward)o).ErrorCode = (System.Int32)v;
        }
        /// <summary>
        /// Reads the slot's Value into the field and returns the pointer it was given, so releasing
        /// the slot is left to the caller.
        /// </summary>
        static unsafe StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ErrorCode = (int)ptr_of_this_method->Value;
            ((Server.Data.SCLevelLimitAward)o).ErrorCode = ErrorCode;
            return ptr_of_this_method;
        }


    }
}
