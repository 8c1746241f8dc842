/*
 * Registers ILRuntime field accessors for the two Int32 fields of Server.Data.ResCostData,
 * moneyType and count, so interpreted code reads and writes them without reflection. Each field
 * gets a boxed getter and setter plus a stack pair that stores the value in place in a slot's int
 * Value. No constructor redirection is set up here, only field access.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_ResCostData_Binding
    {
        /// <summary>
        /// The field variable is reused for both lookups. DeclaredOnly limits the search to fields
        /// declared on ResCostData.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.ResCostData);
            field = type.GetField("moneyType", flag);
            app.RegisterCLRFieldGetter(field, get_moneyType_0);
            app.RegisterCLRFieldSetter(field, set_moneyType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_moneyType_0, AssignFromStack_moneyType_0);
            field = type.GetField("count", flag);
            app.RegisterCLRFieldGetter(field, get_count_1);
            app.RegisterCLRFieldSetter(field, set_count_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_count_1, AssignFromStack_count_1);


        }


        static object get_moneyType_0(ref object o)
        {
            return ((global::Server.Data.ResCostData)o).moneyType;
        }

        /// <summary>
        /// Tags the slot Integer and stores moneyType in place. For moneyType = 1 the slot becomes
        /// {Integer, 1} and __ret + 1 is returned.
        /// </summary>
        static StackObject* CopyToStack_moneyType_0(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ResCostData)o).moneyType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_moneyType_0(ref object o, object v)
        {
            ((global::Server.Data.ResCostData)o).moneyType = (System.Int32)v;
        }

        /// <summary>
        /// Reads Value without checking the slot's type, then returns the same pointer it was
        /// given.
        /// </summary>
        static StackObject* AssignFromStack_moneyType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @moneyType = ptr_of_this_method->Value;
            ((global::Server.Data.ResCostData)o).moneyType = @moneyType;
            return ptr_of_this_method;
        }
        static object get_count_1(ref object o)
        {
            return ((global::Server.Data.ResCostData)o).count;
        }

        /// <summary>
        /// count uses the same single-slot Integer write, advancing the pointer by one.
        /// </summary>
        static StackObject* CopyToStack_count_1(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ResCostData)o).count;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs an exact Int32 box, so a boxed long or short passed as v throws
        /// InvalidCastException.
        /// </summary>
        static void set_count_1(ref object o, object v)
        {
            ((global::Server.Data.ResCostData)o).count = (System.Int32)v;
        }

        /// <summary>
        /// Any int in the slot is stored as the count, with no check for negative values.
        /// </summary>
        static StackObject* AssignFromStack_count_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @count = ptr_of_this_method->Value;
            ((global::Server.Data.ResCostData)o).count = @count;
            return ptr_of_this_method;
        }
    }
}
