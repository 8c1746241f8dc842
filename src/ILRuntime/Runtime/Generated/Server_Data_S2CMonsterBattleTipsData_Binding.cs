/*
 * Lets the interpreter read and write two public fields of S2CMonsterBattleTipsData without
 * reflection: the int msgID and the string args. Register finds both fields by name and gives the
 * AppDomain a boxed getter and setter and a stack-slot pair for each. msgID is written to and read
 * from a slot's Value directly. args, being a string reference, passes through PushObject and
 * ToObject. No constructor is redirected here.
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
    unsafe class Server_Data_S2CMonsterBattleTipsData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Lookup covers only public members declared on S2CMonsterBattleTipsData itself, and
            // the names must match exactly.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.S2CMonsterBattleTipsData);
            field = type.GetField("msgID", flag);
            app.RegisterCLRFieldGetter(field, get_msgID_0);
            app.RegisterCLRFieldSetter(field, set_msgID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_msgID_0, AssignFromStack_msgID_0);
            field = type.GetField("args", flag);
            app.RegisterCLRFieldGetter(field, get_args_1);
            app.RegisterCLRFieldSetter(field, set_args_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_args_1, AssignFromStack_args_1);


        }

        static object get_msgID_0(ref object o)
        {
            return ((global::Server.Data.S2CMonsterBattleTipsData)o).msgID;
        }
        static StackObject* CopyToStack_msgID_0(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.S2CMonsterBattleTipsData)o).msgID;
            // For example, msgID 1001 produces a slot tagged Integer with Value 1001, and the
            // caller continues at __ret + 1.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unbox cast accepts only a boxed int; any other boxed numeric type throws
        /// InvalidCastException.
        /// </summary>
        static void set_msgID_0(ref object o, object v)
        {
            ((global::Server.Data.S2CMonsterBattleTipsData)o).msgID = (System.Int32)v;
        }
        static StackObject* AssignFromStack_msgID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is expected to hold an integer; its Value is stored with no conversion or
            // type check.
            System.Int32 @msgID = ptr_of_this_method->Value;
            ((global::Server.Data.S2CMonsterBattleTipsData)o).msgID = @msgID;
            return ptr_of_this_method;
        }

        static object get_args_1(ref object o)
        {
            return ((global::Server.Data.S2CMonsterBattleTipsData)o).args;
        }
        static StackObject* CopyToStack_args_1(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.S2CMonsterBattleTipsData)o).args;
            // A null args is pushed as null; a non-null string goes to PushObject as a reference.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Casting to string lets null through, and any non-string object throws
        /// InvalidCastException.
        /// </summary>
        static void set_args_1(ref object o, object v)
        {
            ((global::Server.Data.S2CMonsterBattleTipsData)o).args = (System.String)v;
        }
        static StackObject* AssignFromStack_args_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The object is recovered from the slot through __domain and __mStack and run through
            // CheckCLRTypes for string before the cast; the pointer is returned unchanged.
            System.String @args = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.S2CMonsterBattleTipsData)o).args = @args;
            return ptr_of_this_method;
        }
    }
}
