/*
 * Binds the two long fields DayEarnExp and ExpLimit of Server.Data.SCDayExpLimitData to the
 * interpreter. Register resolves each field by name and registers a boxed getter and setter. It
 * also registers a copy and assign pair that goes through the interpreter's object push and CLR
 * type conversion, because a 64-bit value does not fit a slot's int Value. Each accessor casts its
 * target to SCDayExpLimitData, so passing any other type throws InvalidCastException.
 */
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCDayExpLimitData_Binding
    {
       public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public fields declared directly on SCDayExpLimitData match. If a name differs,
            // even in case, field is null when passed on.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCDayExpLimitData);
            field = type.GetField("DayEarnExp", flag);
            app.RegisterCLRFieldGetter(field, get_DayEarnExp_0);
            app.RegisterCLRFieldSetter(field, set_DayEarnExp_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_DayEarnExp_0, AssignFromStack_DayEarnExp_0);
            field = type.GetField("ExpLimit", flag);
            app.RegisterCLRFieldGetter(field, get_ExpLimit_1);
            app.RegisterCLRFieldSetter(field, set_ExpLimit_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExpLimit_1, AssignFromStack_ExpLimit_1);


        }


        static object get_DayEarnExp_0(ref object o)
        {
            return ((global::Server.Data.SCDayExpLimitData)o).DayEarnExp;
        }

        /// <summary>
        /// Unboxes with an exact Int64 cast. A boxed int of 100 throws rather than becoming 100L.
        /// </summary>
        static void set_DayEarnExp_0(ref object o, object v)
        {
            ((global::Server.Data.SCDayExpLimitData)o).DayEarnExp = (System.Int64)v;
        }

        static object get_ExpLimit_1(ref object o)
        {
            return ((global::Server.Data.SCDayExpLimitData)o).ExpLimit;
        }

        /// <summary>
        /// Follows the same exact Int64 unbox rule as set_DayEarnExp_0.
        /// </summary>
        static void set_ExpLimit_1(ref object o, object v)
        {
            ((global::Server.Data.SCDayExpLimitData)o).ExpLimit = (System.Int64)v;
        }




        

        /// <summary>
        /// Pushes DayEarnExp through PushObject rather than writing the int Value directly, and
        /// returns the pointer PushObject gives back.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_DayEarnExp_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCDayExpLimitData)o).DayEarnExp;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_DayEarnExp_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot as an object, CheckCLRTypes converts it toward long, and the
            // cast unboxes it for the store.
            long @DayEarnExp = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCDayExpLimitData)o).DayEarnExp = @DayEarnExp;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Uses the same PushObject path as DayEarnExp, since ExpLimit is also a long.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ExpLimit_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCDayExpLimitData)o).ExpLimit;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ExpLimit_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the slot to long in the same way as AssignFromStack_DayEarnExp_0, and
            // returns the original pointer unadvanced.
            long @ExpLimit = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCDayExpLimitData)o).ExpLimit = @ExpLimit;
            return ptr_of_this_method;
        }
    }
}
