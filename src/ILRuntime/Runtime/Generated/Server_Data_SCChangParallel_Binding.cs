/*
 * Binds the two int fields ErrorCode and EnterPVPLineTimes of Server.Data.SCChangParallel to the
 * interpreter. Register looks up each field by name. For each one it gives the app domain two
 * pairs of delegates: a boxed getter and setter, and a copy and assign pair that moves the value
 * directly between the object and one interpreter stack slot. These bindings take effect only on a
 * domain where Register has been called.
 */
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCChangParallel_Binding
    {
       public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The flags match only public fields declared on SCChangParallel itself, and the name
            // match is case-sensitive. If a field is renamed or inherited, field is null for the
            // registrations that follow.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCChangParallel);
            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);
            field = type.GetField("EnterPVPLineTimes", flag);
            app.RegisterCLRFieldGetter(field, get_EnterPVPLineTimes_1);
            app.RegisterCLRFieldSetter(field, set_EnterPVPLineTimes_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_EnterPVPLineTimes_1, AssignFromStack_EnterPVPLineTimes_1);


        }


        static object get_ErrorCode_0(ref object o)
        {
            return ((global::Server.Data.SCChangParallel)o).ErrorCode;
        }

        /// <summary>
        /// Writes the int straight into the slot at __ret and returns the next slot. For example,
        /// ErrorCode 7 leaves the slot as type Integer, value 7, and the method returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             int result_of_this_method = ((global::Server.Data.SCChangParallel)o).ErrorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v with an exact Int32 cast. A boxed long or short throws InvalidCastException
        /// instead of converting.
        /// </summary>
        static void set_ErrorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCChangParallel)o).ErrorCode = (System.Int32)v;
        }

        /// <summary>
        /// Takes the int from the slot's Value field and returns the same pointer it received,
        /// without advancing it.
        /// </summary>
        static StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @ErrorCode = ptr_of_this_method->Value;
            ((global::Server.Data.SCChangParallel)o).ErrorCode = @ErrorCode;
            return ptr_of_this_method;
        }

        static object get_EnterPVPLineTimes_1(ref object o)
        {
            return ((global::Server.Data.SCChangParallel)o).EnterPVPLineTimes;
        }

        /// <summary>
        /// Uses the same one-slot Integer write as the ErrorCode copy, so the returned pointer
        /// moves on by exactly one.
        /// </summary>
        static StackObject* CopyToStack_EnterPVPLineTimes_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             int result_of_this_method = ((global::Server.Data.SCChangParallel)o).EnterPVPLineTimes;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_EnterPVPLineTimes_1(ref object o, object v)
        {
            ((global::Server.Data.SCChangParallel)o).EnterPVPLineTimes = (System.Int32)v;
        }

        static StackObject* AssignFromStack_EnterPVPLineTimes_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @EnterPVPLineTimes = ptr_of_this_method->Value;
            ((global::Server.Data.SCChangParallel)o).EnterPVPLineTimes = @EnterPVPLineTimes;
            return ptr_of_this_method;
        }




        
    }
}
