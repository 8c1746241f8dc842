/*
 * Lets the ILRuntime interpreter read and write the buffID and buffLevel int fields of
 * Server.Data.MonsterHurtProtectAddBuffData. Register looks both fields up and gives the AppDomain
 * boxed getter and setter delegates plus stack bindings for each. No constructor or method is
 * registered here, so creating the object is left to other code. The stack bindings keep the ints
 * inline in StackObject slots.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Collections.Generic;
    using ILRuntime.CLR.TypeSystem;
    using ILRuntime.CLR.Method;
    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.Utils;
    internal class Server_Data_MonsterHurtProtectAddBuffData_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly with Instance, Static and Public restricts GetField to public fields
            // declared on this type, not inherited ones.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::Server.Data.MonsterHurtProtectAddBuffData);
            field = type.GetField("buffID", flag);
            // Each field gets boxed accessors for reflection-style use and a stack binding pair
            // for direct interpreter access.
            app.RegisterCLRFieldGetter(field, get_buffID_0);
            app.RegisterCLRFieldSetter(field, set_buffID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_buffID_0, AssignFromStack_buffID_0);
            field = type.GetField("buffLevel", flag);
            app.RegisterCLRFieldGetter(field, get_buffLevel_1);
            app.RegisterCLRFieldSetter(field, set_buffLevel_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_buffLevel_1, AssignFromStack_buffLevel_1);
        }


        static object get_buffID_0(ref object o)
        {
            return ((global::Server.Data.MonsterHurtProtectAddBuffData)o).buffID;
        }

        static unsafe StackObject* CopyToStack_buffID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MonsterHurtProtectAddBuffData)o).buffID;
            // The int is stored inline. For example, a buffID of 3 leaves the slot tagged Integer
            // with Value 3, and the next slot is returned.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32: null throws NullReferenceException on unboxing, and a boxed
        /// value of another type throws InvalidCastException.
        /// </summary>
        static void set_buffID_0(ref object o, object v)
        {
            ((global::Server.Data.MonsterHurtProtectAddBuffData)o).buffID = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_buffID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int comes straight from the slot's Value, and the pointer is returned as given,
            // so the slot is not popped.
            System.Int32 @buffID = ptr_of_this_method->Value;
            ((global::Server.Data.MonsterHurtProtectAddBuffData)o).buffID = @buffID;
            return ptr_of_this_method;
        }


        static object get_buffLevel_1(ref object o)
        {
            return ((global::Server.Data.MonsterHurtProtectAddBuffData)o).buffLevel;
        }

        static unsafe StackObject* CopyToStack_buffLevel_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MonsterHurtProtectAddBuffData)o).buffLevel;
            // buffLevel uses the same inline Integer layout as buffID, advancing the pointer by
            // one slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_buffLevel_1(ref object o, object v)
        {
            ((global::Server.Data.MonsterHurtProtectAddBuffData)o).buffLevel = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_buffLevel_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value is read from the slot with no conversion and written to the instance that
            // o references.
            System.Int32 @buffLevel = ptr_of_this_method->Value;
            ((global::Server.Data.MonsterHurtProtectAddBuffData)o).buffLevel = @buffLevel;
            return ptr_of_this_method;
        }


    }
}
