/*
 * Gives the ILRuntime interpreter access to the single public int field EmpirePatrolTimes of
 * Server.Data.EmpirePatrolTimeChangeData. Register adds a boxed getter and setter for it, plus a
 * copy-to-stack and assign-from-stack pair that exchange the count with an interpreter stack slot
 * as a plain Integer.
 */
#region using

using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

#endregion

namespace ILRuntime.Runtime.Generated
{
    internal class Server_Data_EmpirePatrolTimeChangeData_Binding
    {
        public static unsafe void Register(AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type type = typeof(Server.Data.EmpirePatrolTimeChangeData);

            field = type.GetField("EmpirePatrolTimes", flag);
            app.RegisterCLRFieldGetter(field, new CLRFieldGetterDelegate(get_EmpirePatrolTimes_0));
            app.RegisterCLRFieldSetter(field, new CLRFieldSetterDelegate(set_EmpirePatrolTimes_0));
            app.RegisterCLRFieldBinding(field, new CLRFieldBindingDelegate(CopyToStack_EmpirePatrolTimes_0), new CLRFieldBindingDelegate(AssignFromStack_EmpirePatrolTimes_0));
        }

        /// <summary>
        /// Returns the count boxed as an object. The stack delegates below avoid this boxing.
        /// </summary>
        private static object get_EmpirePatrolTimes_0(ref object o)
        {
            return ((Server.Data.EmpirePatrolTimeChangeData)o).EmpirePatrolTimes;
        }

        /// <summary>
        /// With EmpirePatrolTimes = 2, the slot at __ret becomes Integer/2 and __ret + 1 is
        /// returned as the next free slot.
        /// </summary>
        private static unsafe StackObject* CopyToStack_EmpirePatrolTimes_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result = ((Server.Data.EmpirePatrolTimeChangeData)o).EmpirePatrolTimes;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }

        /// <summary>
        /// Only a boxed int unboxes here. Any other boxed numeric type or null throws.
        /// </summary>
        private static void set_EmpirePatrolTimes_0(ref object o, object v)
        {
            ((Server.Data.EmpirePatrolTimeChangeData)o).EmpirePatrolTimes = (int)v;
        }

        /// <summary>
        /// Copies the slot's Value into the field and returns the same pointer, since assigning
        /// uses up no new slot.
        /// </summary>
        private static unsafe StackObject* AssignFromStack_EmpirePatrolTimes_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            int value = ptr_of_this_method->Value;
            ((Server.Data.EmpirePatrolTimeChangeData)o).EmpirePatrolTimes = value;
            return ptr_of_this_method;
        }
    }
}
