/*
 * Binds the single int field activityid of Server.Data.SCActivitySignUp to an ILRuntime AppDomain.
 * Interpreted code can then read and write it through boxed delegates, or copy it directly between
 * the object and a stack slot.
 */
using System;
using System.Collections.Generic;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCActivitySignUp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(global::Server.Data.SCActivitySignUp);
            field = type.GetField("activityid", flag);
            app.RegisterCLRFieldGetter(field, get_activityid_0);
            app.RegisterCLRFieldSetter(field, set_activityid_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_activityid_0, AssignFromStack_activityid_0);


        }


        static object get_activityid_0(ref object o)
        {
            return ((global::Server.Data.SCActivitySignUp)o).activityid;
        }
        static StackObject* CopyToStack_activityid_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCActivitySignUp)o).activityid;
            // The value goes into the slot inline. For activityid 12, the slot becomes Integer
            // with Value 12, and __ret + 1 marks where the next value lands.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing with (System.Int32) needs a boxed int; any other boxed numeric type throws.
        /// </summary>
        static void set_activityid_0(ref object o, object v)
        {
            ((global::Server.Data.SCActivitySignUp)o).activityid = (System.Int32)v;
        }
        static StackObject* AssignFromStack_activityid_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes the int directly from Value and returns the same pointer, since only the field
            // is written.
            System.Int32 @activityid = ptr_of_this_method->Value;
            ((global::Server.Data.SCActivitySignUp)o).activityid = @activityid;
            return ptr_of_this_method;
        }



    }
}
