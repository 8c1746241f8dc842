/*
 * Exposes the public fields EmpirePatrolTimes and GotEmpirePatrolTurnAwards of
 * Server.Data.EmpirePatrolData to the ILRuntime interpreter. Register looks up each field by
 * reflection and gives the AppDomain four delegates for it: a boxed getter and setter, and a pair
 * that moves the value directly between the field and an interpreter stack slot. The int travels
 * as a raw Integer slot, while the List<int> goes through the managed object list that goes with
 * the stack.
 */
#region using

using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

#endregion

namespace ILRuntime.Runtime.Generated
{
    internal class Server_Data_EmpirePatrolData_Binding
    {
        public static unsafe void Register(AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on EmpirePatrolData itself, so a
            // same-named public field inherited from a base type would not be matched.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type type = typeof(Server.Data.EmpirePatrolData);

            field = type.GetField("EmpirePatrolTimes", flag);
            app.RegisterCLRFieldGetter(field, new CLRFieldGetterDelegate(get_EmpirePatrolTimes_0));
            app.RegisterCLRFieldSetter(field, new CLRFieldSetterDelegate(set_EmpirePatrolTimes_0));
            // Both stack delegates are registered in one call. The first writes the field into a
            // slot, and the second writes a slot's content into the field.
            app.RegisterCLRFieldBinding(field, new CLRFieldBindingDelegate(CopyToStack_EmpirePatrolTimes_0), new CLRFieldBindingDelegate(AssignFromStack_EmpirePatrolTimes_0));

            field = type.GetField("GotEmpirePatrolTurnAwards", flag);
            app.RegisterCLRFieldGetter(field, new CLRFieldGetterDelegate(get_GotEmpirePatrolTurnAwards_1));
            app.RegisterCLRFieldSetter(field, new CLRFieldSetterDelegate(set_GotEmpirePatrolTurnAwards_1));
            app.RegisterCLRFieldBinding(field, new CLRFieldBindingDelegate(CopyToStack_GotEmpirePatrolTurnAwards_1), new CLRFieldBindingDelegate(AssignFromStack_GotEmpirePatrolTurnAwards_1));
        }

        private static object get_EmpirePatrolTimes_0(ref object o)
        {
            return ((Server.Data.EmpirePatrolData)o).EmpirePatrolTimes;
        }

        /// <summary>
        /// The int goes straight into the slot at __ret, and the returned pointer is the next free
        /// slot. For example, EmpirePatrolTimes = 3 gives an Integer slot holding 3, and the caller
        /// carries on at __ret + 1.
        /// </summary>
        private static unsafe StackObject* CopyToStack_EmpirePatrolTimes_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result = ((Server.Data.EmpirePatrolData)o).EmpirePatrolTimes;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }

        private static void set_EmpirePatrolTimes_0(ref object o, object v)
        {
            ((Server.Data.EmpirePatrolData)o).EmpirePatrolTimes = (int)v;
        }

        /// <summary>
        /// Takes the slot's Value as an int without checking its ObjectType, and returns the same
        /// pointer because no new slot is used.
        /// </summary>
        private static unsafe StackObject* AssignFromStack_EmpirePatrolTimes_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            int value = ptr_of_this_method->Value;
            ((Server.Data.EmpirePatrolData)o).EmpirePatrolTimes = value;
            return ptr_of_this_method;
        }

        private static object get_GotEmpirePatrolTurnAwards_1(ref object o)
        {
            return ((Server.Data.EmpirePatrolData)o).GotEmpirePatrolTurnAwards;
        }

        private static unsafe StackObject* CopyToStack_GotEmpirePatrolTurnAwards_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            List<int> result = ((Server.Data.EmpirePatrolData)o).GotEmpirePatrolTurnAwards;
            // A list reference cannot be held in a slot's Value, so it is pushed through the
            // managed list __mStack.
            return ILIntepreter.PushObject(__ret, __mStack, result, false);
        }

        private static void set_GotEmpirePatrolTurnAwards_1(ref object o, object v)
        {
            ((Server.Data.EmpirePatrolData)o).GotEmpirePatrolTurnAwards = (List<int>)v;
        }

        private static unsafe StackObject* AssignFromStack_GotEmpirePatrolTurnAwards_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain domain = __intp.AppDomain;
            // The slot is turned back into an object with the domain and __mStack, then passed
            // through CheckCLRTypes for List<int> before the cast. A non-null object of another
            // type makes the cast throw.
            List<int> value = (List<int>)Extensions.CheckCLRTypes(typeof(List<int>), StackObject.ToObject(ptr_of_this_method, domain, __mStack));
            ((Server.Data.EmpirePatrolData)o).GotEmpirePatrolTurnAwards = value;
            return ptr_of_this_method;
        }
    }
}
