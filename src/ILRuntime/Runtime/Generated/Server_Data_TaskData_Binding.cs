/*
 * Binds the three int fields DoingTaskVal1, TaskID and DoingTaskVal2 of Server.Data.TaskData for
 * interpreted ILRuntime code; no constructor redirection is registered. For each field, Register
 * gives the app domain a boxed getter and setter for general access and a copy and assign pair
 * that works on interpreter stack slots. All three fields are ints, so every stack routine reads
 * or writes the slot's Value directly with the Integer type and does no boxing on that path.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_TaskData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts GetField to fields declared on TaskData itself.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.TaskData);
            field = type.GetField("DoingTaskVal1", flag);
            app.RegisterCLRFieldGetter(field, get_DoingTaskVal1_0);
            app.RegisterCLRFieldSetter(field, set_DoingTaskVal1_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_DoingTaskVal1_0, AssignFromStack_DoingTaskVal1_0);
            field = type.GetField("TaskID", flag);
            app.RegisterCLRFieldGetter(field, get_TaskID_1);
            app.RegisterCLRFieldSetter(field, set_TaskID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TaskID_1, AssignFromStack_TaskID_1);
            field = type.GetField("DoingTaskVal2", flag);
            app.RegisterCLRFieldGetter(field, get_DoingTaskVal2_2);
            app.RegisterCLRFieldSetter(field, set_DoingTaskVal2_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_DoingTaskVal2_2, AssignFromStack_DoingTaskVal2_2);


        }



        /// <summary>
        /// Returns the int boxed; the cast throws InvalidCastException if o holds another type.
        /// </summary>
        static object get_DoingTaskVal1_0(ref object o)
        {
            return ((global::Server.Data.TaskData)o).DoingTaskVal1;
        }
        /// <summary>
        /// Fills one Integer slot and returns __ret + 1, which is where the next value goes.
        /// </summary>
        static StackObject* CopyToStack_DoingTaskVal1_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.TaskData)o).DoingTaskVal1;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing needs a boxed int exactly; a boxed long such as 1L would throw.
        /// </summary>
        static void set_DoingTaskVal1_0(ref object o, object v)
        {
            ((global::Server.Data.TaskData)o).DoingTaskVal1 = (System.Int32)v;
        }
        static StackObject* AssignFromStack_DoingTaskVal1_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Copies the slot's raw Value with no conversion, so the slot must hold a 32-bit
            // integer. The same pointer is returned.
            System.Int32 @DoingTaskVal1 = ptr_of_this_method->Value;
            ((global::Server.Data.TaskData)o).DoingTaskVal1 = @DoingTaskVal1;
            return ptr_of_this_method;
        }
        static object get_TaskID_1(ref object o)
        {
            return ((global::Server.Data.TaskData)o).TaskID;
        }
        /// <summary>
        /// Same one-slot Integer write as DoingTaskVal1.
        /// </summary>
        static StackObject* CopyToStack_TaskID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.TaskData)o).TaskID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Same exact-int unboxing rule as the other setters.
        /// </summary>
        static void set_TaskID_1(ref object o, object v)
        {
            ((global::Server.Data.TaskData)o).TaskID = (System.Int32)v;
        }
        static StackObject* AssignFromStack_TaskID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // TaskID is read from the slot without conversion.
            System.Int32 @TaskID = ptr_of_this_method->Value;
            ((global::Server.Data.TaskData)o).TaskID = @TaskID;
            return ptr_of_this_method;
        }
        static object get_DoingTaskVal2_2(ref object o)
        {
            return ((global::Server.Data.TaskData)o).DoingTaskVal2;
        }
        /// <summary>
        /// Same single-slot Integer write for DoingTaskVal2.
        /// </summary>
        static StackObject* CopyToStack_DoingTaskVal2_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.TaskData)o).DoingTaskVal2;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// A boxed int is required exactly.
        /// </summary>
        static void set_DoingTaskVal2_2(ref object o, object v)
        {
            ((global::Server.Data.TaskData)o).DoingTaskVal2 = (System.Int32)v;
        }
        static StackObject* AssignFromStack_DoingTaskVal2_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the int directly from the slot.
            System.Int32 @DoingTaskVal2 = ptr_of_this_method->Value;
            ((global::Server.Data.TaskData)o).DoingTaskVal2 = @DoingTaskVal2;
            return ptr_of_this_method;
        }


    }
}
