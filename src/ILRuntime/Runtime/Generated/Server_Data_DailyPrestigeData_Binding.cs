/*
 * Binds the two int fields of DailyPrestigeData, resettimes and taskprogress, into an ILRuntime
 * AppDomain. Register gives each field a boxed getter and setter plus a stack-level copy and
 * assign pair; it registers no constructor or method redirection. Both fields are int, so the
 * stack pair reads and writes a slot's Value directly with an Integer tag.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using Server.Data;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    internal class Server_Data_DailyPrestigeData_Binding
    {
        public static unsafe void Register(AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type type = typeof(DailyPrestigeData);

            field = type.GetField("resettimes", flag);
            app.RegisterCLRFieldGetter(field, get_resettimes_0);
            app.RegisterCLRFieldSetter(field, set_resettimes_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_resettimes_0, AssignFromStack_resettimes_0);

            field = type.GetField("taskprogress", flag);
            app.RegisterCLRFieldGetter(field, get_taskprogress_1);
            app.RegisterCLRFieldSetter(field, set_taskprogress_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_taskprogress_1, AssignFromStack_taskprogress_1);
        }

        private static object get_resettimes_0(ref object o)
        {
            return ((DailyPrestigeData)o).resettimes;
        }

        /// <summary>
        /// For resettimes 5, the slot at __ret gets type Integer and Value 5, and __ret + 1 is
        /// returned as the new top.
        /// </summary>
        private static unsafe StackObject* CopyToStack_resettimes_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result = ((DailyPrestigeData)o).resettimes;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing to int fails with InvalidCastException if v holds any other boxed type, such as
        /// a long.
        /// </summary>
        private static void set_resettimes_0(ref object o, object v)
        {
            ((DailyPrestigeData)o).resettimes = (int)v;
        }

        /// <summary>
        /// Takes Value as the new resettimes and returns the same pointer without popping the slot.
        /// </summary>
        private static unsafe StackObject* AssignFromStack_resettimes_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            int value = ptr_of_this_method->Value;
            ((DailyPrestigeData)o).resettimes = value;
            return ptr_of_this_method;
        }

        private static object get_taskprogress_1(ref object o)
        {
            return ((DailyPrestigeData)o).taskprogress;
        }

        /// <summary>
        /// Same Integer-tagged write as resettimes, advancing the returned pointer by one slot.
        /// </summary>
        private static unsafe StackObject* CopyToStack_taskprogress_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result = ((DailyPrestigeData)o).taskprogress;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }

        private static void set_taskprogress_1(ref object o, object v)
        {
            ((DailyPrestigeData)o).taskprogress = (int)v;
        }

        /// <summary>
        /// Assigns taskprogress from the slot's int Value; the pointer is handed back unchanged.
        /// </summary>
        private static unsafe StackObject* AssignFromStack_taskprogress_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            int value = ptr_of_this_method->Value;
            ((DailyPrestigeData)o).taskprogress = value;
            return ptr_of_this_method;
        }
    }
}
