/*
 * Gives ILRuntime-interpreted code delegate-based access to four public fields of
 * Server.Data.EquipPropsData. Register binds each field to a boxed getter and setter plus a
 * CopyToStack/AssignFromStack pair for the interpreter stack. Only the int field CombatForce is
 * written directly into a stack slot as ObjectTypes.Integer. The double GenieAttack, the long
 * RoleID and the dictionary DicProperty go out through PushObject and come in through
 * StackObject.ToObject with CheckCLRTypes. The class is partial, and the stack delegates for
 * GenieAttack and RoleID sit at its end with fully qualified names but are registered the same
 * way.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Collections;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;
using Server.Data;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_EquipPropsData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public fields declared on EquipPropsData itself match these flags; inherited
            // fields are not found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.EquipPropsData);
            // Each GetField result feeds the three calls after it, before the next lookup
            // overwrites field, so the groups must stay in this order.
            field = type.GetField("GenieAttack", flag);
            app.RegisterCLRFieldGetter(field, get_GenieAttack_0);
            app.RegisterCLRFieldSetter(field, set_GenieAttack_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_GenieAttack_0, AssignFromStack_GenieAttack_0);
            field = type.GetField("RoleID", flag);
            app.RegisterCLRFieldGetter(field, get_RoleID_1);
            app.RegisterCLRFieldSetter(field, set_RoleID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_1, AssignFromStack_RoleID_1);
            field = type.GetField("CombatForce", flag);
            app.RegisterCLRFieldGetter(field, get_CombatForce_2);
            app.RegisterCLRFieldSetter(field, set_CombatForce_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_CombatForce_2, AssignFromStack_CombatForce_2);
            field = type.GetField("DicProperty", flag);
            app.RegisterCLRFieldGetter(field, get_DicProperty_3);
            app.RegisterCLRFieldSetter(field, set_DicProperty_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_DicProperty_3, AssignFromStack_DicProperty_3);


        }



        static object get_GenieAttack_0(ref object o)
        {
            return ((Server.Data.EquipPropsData)o).GenieAttack;
        }

        /// <summary>
        /// Needs v to be a boxed double exactly; a boxed int or float throws InvalidCastException
        /// on unboxing, even for a value like 5.
        /// </summary>
        static void set_GenieAttack_0(ref object o, object v)
        {
            ((Server.Data.EquipPropsData)o).GenieAttack = (System.Double)v;
        }

        static object get_RoleID_1(ref object o)
        {
            return ((Server.Data.EquipPropsData)o).RoleID;
        }

        /// <summary>
        /// Same exact-type rule: v must be a boxed long, so a boxed int such as 42 fails the cast.
        /// </summary>
        static void set_RoleID_1(ref object o, object v)
        {
            ((Server.Data.EquipPropsData)o).RoleID = (System.Int64)v;
        }

        static object get_CombatForce_2(ref object o)
        {
            return ((Server.Data.EquipPropsData)o).CombatForce;
        }

        /// <summary>
        /// An int fits in the slot's Value, so it is tagged Integer and stored in place. The
        /// returned __ret + 1 marks the next free slot.
        /// </summary>
        static StackObject* CopyToStack_CombatForce_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.EquipPropsData)o).CombatForce;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_CombatForce_2(ref object o, object v)
        {
            ((Server.Data.EquipPropsData)o).CombatForce = (System.Int32)v;
        }

        static StackObject* AssignFromStack_CombatForce_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes Value as it stands; nothing here checks that the slot's ObjectType is Integer.
            System.Int32 @CombatForce = (Int32)ptr_of_this_method->Value;
            ((Server.Data.EquipPropsData)o).CombatForce = @CombatForce;
            return ptr_of_this_method;
        }

        static object get_DicProperty_3(ref object o)
        {
            return ((Server.Data.EquipPropsData)o).DicProperty;
        }

        static StackObject* CopyToStack_DicProperty_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.EquipPropsData)o).DicProperty;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_DicProperty_3(ref object o, object v)
        {
            ((Server.Data.EquipPropsData)o).DicProperty = (System.Collections.Generic.Dictionary<System.Int32, System.Double>)v;
        }

        /// <summary>
        /// The dictionary is resolved from the slot through ToObject and CheckCLRTypes, then cast;
        /// a resolved object of any other type makes the cast throw before the field is set.
        /// </summary>
        static StackObject* AssignFromStack_DicProperty_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, System.Double> @DicProperty = (System.Collections.Generic.Dictionary<System.Int32, System.Double>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Double>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.EquipPropsData)o).DicProperty = @DicProperty;
            return ptr_of_this_method;
        }



        /// <summary>
        /// The double is boxed when passed to PushObject as object, and PushObject returns the
        /// pointer past the slot it used. Unlike CombatForce, no Integer tag is set here.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_GenieAttack_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.EquipPropsData)o).GenieAttack;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_GenieAttack_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The result of CheckCLRTypes is unboxed with (double), so it must come back as a
            // boxed double or the cast throws before GenieAttack changes.
            double @GenieAttack = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.EquipPropsData)o).GenieAttack = @GenieAttack;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.EquipPropsData)o).RoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same as GenieAttack but for a 64-bit long: CheckCLRTypes must yield a boxed long for
            // the (long) cast to succeed, and ptr_of_this_method is returned unchanged.
            long @RoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.EquipPropsData)o).RoleID = @RoleID;
            return ptr_of_this_method;
        }
    }
}
