/*
 * Lets ILRuntime-interpreted code read and write the ErrorCode int and the SingleData FairyData
 * fields of Server.Data.SCFairyExchange. Register gives the AppDomain a boxed getter and setter
 * for each field, along with a stack pair that copies the field onto the interpreter stack or
 * assigns it from a stack slot. ErrorCode takes one raw Integer slot, while SingleData is passed
 * by reference through the managed stack list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCFairyExchange_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFairyExchange);

            // GetField here, using public, instance-or-static and declared-only flags, resolves
            // ErrorCode on SCFairyExchange; the three registrations that follow all share that
            // FieldInfo.
            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);
            field = type.GetField("SingleData", flag);
            app.RegisterCLRFieldGetter(field, get_SingleData_1);
            app.RegisterCLRFieldSetter(field, set_SingleData_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_SingleData_1, AssignFromStack_SingleData_1);


        }



        static object get_ErrorCode_0(ref object o)
        {
            return ((global::Server.Data.SCFairyExchange)o).ErrorCode;
        }
        static StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The int and its type tag are stored in the slot itself, and the returned pointer
            // sits one slot higher.
            int result_of_this_method = ((global::Server.Data.SCFairyExchange)o).ErrorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v has to be a boxed int for the unboxing cast; any other boxed numeric type throws
        /// instead of being converted.
        /// </summary>
        static void set_ErrorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCFairyExchange)o).ErrorCode = (int)v;
        }
        static StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @value = ptr_of_this_method->Value;

            ((global::Server.Data.SCFairyExchange)o).ErrorCode = value;
            return ptr_of_this_method;
        }

        static object get_SingleData_1(ref object o)
        {
            return ((global::Server.Data.SCFairyExchange)o).SingleData;
        }
        static StackObject* CopyToStack_SingleData_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // FairyData goes through PushObject, which keeps the reference in __mStack and moves
            // on to the next slot.
            global::Server.Data.FairyData result_of_this_method = ((global::Server.Data.SCFairyExchange)o).SingleData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// An explicit cast of a reference type lets null through, so SingleData can be cleared,
        /// but an object that is not a FairyData throws InvalidCastException.
        /// </summary>
        static void set_SingleData_1(ref object o, object v)
        {
            ((global::Server.Data.SCFairyExchange)o).SingleData = (global::Server.Data.FairyData)v;
        }
        static StackObject* AssignFromStack_SingleData_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject recovers the object from the slot using the domain and managed stack, and
            // CheckCLRTypes adjusts it toward FairyData before the cast and the write; the pointer
            // is returned unmoved.
            global::Server.Data.FairyData @value = (global::Server.Data.FairyData)typeof(global::Server.Data.FairyData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.SCFairyExchange)o).SingleData = @value;
            return ptr_of_this_method;
        }


    }
}
