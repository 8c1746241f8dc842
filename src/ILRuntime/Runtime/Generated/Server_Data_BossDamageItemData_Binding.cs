/*
 * Binds the two public fields of Server.Data.BossDamageItemData, the Int64 damage and the String
 * roleName, for ILRuntime script access. Register looks each one up by name and registers a boxed
 * getter and setter plus a stack pair for each field. damage leaves through PushObject and comes
 * back in through StackObject.ToObject with CheckCLRTypes. roleName takes the same object path
 * with a string reference.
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
    unsafe partial class Server_Data_BossDamageItemData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.BossDamageItemData);
            // Fields are matched by exact, case-sensitive name among the public members declared
            // on BossDamageItemData itself.
            field = type.GetField("damage", flag);
            app.RegisterCLRFieldGetter(field, get_damage_0);
            app.RegisterCLRFieldSetter(field, set_damage_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_damage_0, AssignFromStack_damage_0);
            field = type.GetField("roleName", flag);
            app.RegisterCLRFieldGetter(field, get_roleName_1);
            app.RegisterCLRFieldSetter(field, set_roleName_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleName_1, AssignFromStack_roleName_1);
        }
        static object get_damage_0(ref object o)
        {
            return ((global::Server.Data.BossDamageItemData)o).damage;
        }
        /// <summary>
        /// v must be a boxed long. A boxed int throws InvalidCastException, and null throws
        /// NullReferenceException.
        /// </summary>
        static void set_damage_0(ref object o, object v)
        {
            ((global::Server.Data.BossDamageItemData)o).damage = (System.Int64)v;
        }
        static object get_roleName_1(ref object o)
        {
            return ((global::Server.Data.BossDamageItemData)o).roleName;
        }
        /// <summary>
        /// Strings are immutable, so pushing the reference gives script code no way to change
        /// roleName in place; only the setter or AssignFromStack replaces it.
        /// </summary>
        static StackObject* CopyToStack_roleName_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BossDamageItemData)o).roleName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, isBox: false);
        }
        static void set_roleName_1(ref object o, object v)
        {
            ((global::Server.Data.BossDamageItemData)o).roleName = (System.String)v;
        }
        static StackObject* AssignFromStack_roleName_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot value is converted to an object and checked against String before the cast.
            // A non-string result throws InvalidCastException, while null is stored as null.
            System.String @roleName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BossDamageItemData)o).roleName = @roleName;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The long damage is boxed as it is passed to PushObject, and PushObject's return value is
        /// handed back as the new stack position.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_damage_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BossDamageItemData)o).damage;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_damage_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes is called with typeof(long) before the unbox, so the slot's object
            // must come out as a boxed long or the cast throws InvalidCastException. The slot
            // pointer is then returned as it came in.
            long @damage = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BossDamageItemData)o).damage = @damage;
            return ptr_of_this_method;
        }
    }
}
