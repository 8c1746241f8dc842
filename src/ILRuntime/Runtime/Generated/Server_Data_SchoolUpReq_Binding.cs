/*
 * Binds the two public fields of Server.Data.SchoolUpReq and its parameterless constructor for
 * interpreted code. Register gives the app domain a boxed getter and setter plus a stack-level
 * pair for each field, and a redirection for the constructor. nextSchoolId moves through a slot as
 * a plain Integer value. roleId, a long, is pushed with PushObject and read back through ToObject
 * and CheckCLRTypes.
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
    unsafe partial class Server_Data_SchoolUpReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SchoolUpReq);
            field = type.GetField("roleId", flag);
            app.RegisterCLRFieldGetter(field, get_roleId_0);
            app.RegisterCLRFieldSetter(field, set_roleId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleId_0, AssignFromStack_roleId_0);
            field = type.GetField("nextSchoolId", flag);
            app.RegisterCLRFieldGetter(field, get_nextSchoolId_1);
            app.RegisterCLRFieldSetter(field, set_nextSchoolId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_nextSchoolId_1, AssignFromStack_nextSchoolId_1);
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        static object get_roleId_0(ref object o)
        {
            return ((global::Server.Data.SchoolUpReq)o).roleId;
        }

        /// <summary>
        /// v must box a long; a boxed int would fail this unboxing cast with InvalidCastException.
        /// </summary>
        static void set_roleId_0(ref object o, object v)
        {
            ((global::Server.Data.SchoolUpReq)o).roleId = (System.Int64)v;
        }

        static object get_nextSchoolId_1(ref object o)
        {
            return ((global::Server.Data.SchoolUpReq)o).nextSchoolId;
        }

        /// <summary>
        /// Writes the int with an Integer tag and returns the next slot; e.g. nextSchoolId 3 leaves
        /// Integer/3 at __ret and returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_nextSchoolId_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SchoolUpReq)o).nextSchoolId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_nextSchoolId_1(ref object o, object v)
        {
            ((global::Server.Data.SchoolUpReq)o).nextSchoolId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_nextSchoolId_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Taken as is from Value, so the slot is expected to hold an Integer; the pointer
            // comes back unchanged.
            System.Int32 @nextSchoolId = ptr_of_this_method->Value;
            ((global::Server.Data.SchoolUpReq)o).nextSchoolId = @nextSchoolId;
            return ptr_of_this_method;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // No constructor arguments, so nothing is popped; the new SchoolUpReq is pushed at the
            // current top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.SchoolUpReq();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        /// <summary>
        /// The long is handed to PushObject instead of being written into Value as the int fields
        /// are; PushObject lays out the slot, and the pointer it returns is where the caller
        /// continues.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_roleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SchoolUpReq)o).roleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_roleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot back into an object and CheckCLRTypes converts it to long
            // before unboxing; if the result is not a boxed long, the cast throws.
            long @roleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SchoolUpReq)o).roleId = @roleId;
            return ptr_of_this_method;
        }
    }
}
