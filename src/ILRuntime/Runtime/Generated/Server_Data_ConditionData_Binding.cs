/*
 * Exposes the three public fields of Server.Data.ConditionData (a byte named state and two ints
 * named value and id) to ILRuntime-interpreted code. Register looks up each field by name and
 * gives the AppDomain four static functions for it. Two of them move the value as a boxed object.
 * The other two copy it straight between the object and an interpreter StackObject slot. Register
 * has to run on the AppDomain before these bindings can take effect.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_ConditionData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on ConditionData itself, so a
            // field inherited from a base type would not be found and GetField would return null.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.ConditionData);

            field = type.GetField("state", flag);
            app.RegisterCLRFieldGetter(field, get_state_0);
            app.RegisterCLRFieldSetter(field, set_state_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_state_0, AssignFromStack_state_0);

            field = type.GetField("value", flag);
            app.RegisterCLRFieldGetter(field, get_value_1);
            app.RegisterCLRFieldSetter(field, set_value_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_value_1, AssignFromStack_value_1);

            field = type.GetField("id", flag);
            app.RegisterCLRFieldGetter(field, get_id_2);
            app.RegisterCLRFieldSetter(field, set_id_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_id_2, AssignFromStack_id_2);


        }

        /// <summary>
        /// Returns the byte field boxed as object, for callers that use the boxed getter path.
        /// </summary>
        static object get_state_0(ref object o)
        {
            return ((global::Server.Data.ConditionData)o).state;
        }

        static ILRuntime.Runtime.Stack.StackObject* CopyToStack_state_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ConditionData)o).state;
            // The byte is widened to int and tagged Integer because the stack slot keeps its
            // payload in an int Value. For example, a state of 200 is stored as Value 200.
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Advances one slot past the value it has just written.
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs the boxed value to be exactly a byte, so a boxed int here throws
        /// InvalidCastException.
        /// </summary>
        static void set_state_0(ref object o, object v)
        {
            ((global::Server.Data.ConditionData)o).state = (System.Byte)v;
        }

        static StackObject* AssignFromStack_state_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Narrows the slot's int to byte, and only the low 8 bits survive unless checked
            // arithmetic is on. For example, 300 becomes 44.
            System.Byte @state = (byte)ptr_of_this_method->Value;
            ((global::Server.Data.ConditionData)o).state = state;
            // Returns the pointer unchanged instead of moving past the slot it read.
            return ptr_of_this_method;
        }

        static object get_value_1(ref object o)
        {
            return ((global::Server.Data.ConditionData)o).value;
        }

        static ILRuntime.Runtime.Stack.StackObject* CopyToStack_value_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ConditionData)o).value;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Same exact-type unboxing rule as set_state_0, but the boxed value must be an int.
        /// </summary>
        static void set_value_1(ref object o, object v)
        {
            ((global::Server.Data.ConditionData)o).value = (System.Int32)v;
        }

        static StackObject* AssignFromStack_value_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The field and Value are both int, so the value is copied with no narrowing.
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.ConditionData)o).value = value;
            return ptr_of_this_method;
        }

        static object get_id_2(ref object o)
        {
            return ((global::Server.Data.ConditionData)o).id;
        }

        static ILRuntime.Runtime.Stack.StackObject* CopyToStack_id_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ConditionData)o).id;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The boxed value must be exactly an int, or the unboxing cast throws.
        /// </summary>
        static void set_id_2(ref object o, object v)
        {
            ((global::Server.Data.ConditionData)o).id = (System.Int32)v;
        }

        /// <summary>
        /// Mirrors AssignFromStack_value_1 for id, reading one int slot without moving the pointer.
        /// </summary>
        static StackObject* AssignFromStack_id_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @id = ptr_of_this_method->Value;
            ((global::Server.Data.ConditionData)o).id = id;
            return ptr_of_this_method;
        }


    }
}
