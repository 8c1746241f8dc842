/*
 * Binds the two static int fields StartTask and EndTask of DailyTask, so reads and writes from
 * ILRuntime scripts reach the CLR values. Register must be called on the AppDomain first. It sets
 * up a boxed getter and setter, plus a stack copy and assign pair, for each field. Because the
 * fields are static, every delegate ignores the object reference o it receives. A write through
 * any of these paths is therefore seen by all callers.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    internal class AldaRix_GameLogic_DailyTask_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Including Static in the flags is what lets GetField find these static fields.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.DailyTask);
            field = type.GetField("StartTask", flag);
            app.RegisterCLRFieldGetter(field, get_StartTask_0);
            app.RegisterCLRFieldSetter(field, set_StartTask_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_StartTask_0, AssignFromStack_StartTask_0);
            field = type.GetField("EndTask", flag);
            app.RegisterCLRFieldGetter(field, get_EndTask_1);
            app.RegisterCLRFieldSetter(field, set_EndTask_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_EndTask_1, AssignFromStack_EndTask_1);


        }
        /// <summary>
        /// o is not read here, because the field belongs to the type itself. The value is returned
        /// boxed.
        /// </summary>
        static object get_StartTask_0(ref object o)
        {
            return global::AldaRix.GameLogic.DailyTask.StartTask;
        }

        /// <summary>
        /// Writes the value as an Integer slot and returns the next slot. For example, a StartTask
        /// of 3 gives {Integer, 3} and returns __ret + 1.
        /// </summary>
        static unsafe StackObject* CopyToStack_StartTask_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.DailyTask.StartTask;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast requires a boxed Int32. Any other type, or null, throws.
        /// </summary>
        static void set_StartTask_0(ref object o, object v)
        {
            global::AldaRix.GameLogic.DailyTask.StartTask = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int directly from the slot and returns the same pointer without moving the
        /// stack.
        /// </summary>
        static unsafe StackObject* AssignFromStack_StartTask_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @StartTask = ptr_of_this_method->Value;

            global::AldaRix.GameLogic.DailyTask.StartTask = @StartTask;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Same pattern for EndTask, with suffix 1.
        /// </summary>
        static object get_EndTask_1(ref object o)
        {
            return global::AldaRix.GameLogic.DailyTask.EndTask;
        }

        static unsafe StackObject* CopyToStack_EndTask_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.DailyTask.EndTask;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_EndTask_1(ref object o, object v)
        {
            global::AldaRix.GameLogic.DailyTask.EndTask = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_EndTask_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @EndTask = ptr_of_this_method->Value;

            global::AldaRix.GameLogic.DailyTask.EndTask = @EndTask;
            return ptr_of_this_method;
        }



    }
}
