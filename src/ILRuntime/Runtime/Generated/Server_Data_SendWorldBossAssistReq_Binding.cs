/*
 * Exposes SendWorldBossAssistReq to the ILRuntime interpreter: the Int64 fields mailID and roleID,
 * the string field message, and its parameterless constructor. Register fetches each field by name
 * and passes the AppDomain a boxed getter and setter plus a stack-level copy and assign pair, then
 * redirects the constructor to Ctor_0. The numeric suffixes 0, 1 and 2 tie each set of delegates
 * to its field. The stack pair for the two Int64 fields sits at the end of the class and uses
 * fully qualified names, but it follows the same pattern as the string pair. Every stack reader
 * returns the slot pointer it was given.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SendWorldBossAssistReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SendWorldBossAssistReq);

            // Each field is wired in three calls: getter, setter, then the stack binding. The
            // delegates passed for a field must all carry that field's suffix, or one field's
            // accessors would read or write another.
            field = type.GetField("mailID", flag);
            app.RegisterCLRFieldGetter(field, get_mailID_0);
            app.RegisterCLRFieldSetter(field, set_mailID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_mailID_0, AssignFromStack_mailID_0);
            field = type.GetField("roleID", flag);
            app.RegisterCLRFieldGetter(field, get_roleID_1);
            app.RegisterCLRFieldSetter(field, set_roleID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleID_1, AssignFromStack_roleID_1);
            field = type.GetField("message", flag);
            app.RegisterCLRFieldGetter(field, get_message_2);
            app.RegisterCLRFieldSetter(field, set_message_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_message_2, AssignFromStack_message_2);

            // An empty Type array makes GetConstructor pick the parameterless constructor, which
            // is the one Ctor_0 replaces.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        static object get_mailID_0(ref object o)
        {
            return ((global::Server.Data.SendWorldBossAssistReq)o).mailID;
        }
        /// <summary>
        /// (System.Int64)v is an unboxing cast, so v must be a boxed long; a boxed int, for
        /// example, throws InvalidCastException instead of widening.
        /// </summary>
        static void set_mailID_0(ref object o, object v)
        {
            ((global::Server.Data.SendWorldBossAssistReq)o).mailID = (System.Int64)v;
        }
        static object get_roleID_1(ref object o)
        {
            return ((global::Server.Data.SendWorldBossAssistReq)o).roleID;
        }
        /// <summary>
        /// Same unboxing rule as mailID: only a boxed Int64 is accepted.
        /// </summary>
        static void set_roleID_1(ref object o, object v)
        {
            ((global::Server.Data.SendWorldBossAssistReq)o).roleID = (System.Int64)v;
        }
        static object get_message_2(ref object o)
        {
            // Returning the string as object needs no boxing; the getter hands back the field's
            // reference as is.
            return ((global::Server.Data.SendWorldBossAssistReq)o).message;
        }
        /// <summary>
        /// The string reference goes through PushObject with the managed list __mStack rather than
        /// into the slot's numeric Value.
        /// </summary>
        static StackObject* CopyToStack_message_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SendWorldBossAssistReq)o).message;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_message_2(ref object o, object v)
        {
            ((global::Server.Data.SendWorldBossAssistReq)o).message = (System.String)v;
        }
        static StackObject* AssignFromStack_message_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot into an object and CheckCLRTypes adapts it to String before
            // it is stored in message.
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SendWorldBossAssistReq)o).message = value;
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            // Minus(__esp, 0) steps back zero slots because the constructor takes no arguments, so
            // the new object is placed at the current top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.SendWorldBossAssistReq();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// mailID is read as a long and handed to PushObject, which gets the value, the target slot
        /// and __mStack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_mailID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SendWorldBossAssistReq)o).mailID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_mailID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is first turned into an object by ToObject and coerced by CheckCLRTypes to
            // long; the explicit (long) cast then unboxes it before assignment.
            long @mailID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SendWorldBossAssistReq)o).mailID = @mailID;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_roleID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SendWorldBossAssistReq)o).roleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_roleID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same two-step read as mailID: ToObject, then CheckCLRTypes with typeof(long), then
            // an unboxing cast to long.
            long @roleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SendWorldBossAssistReq)o).roleID = @roleID;
            return ptr_of_this_method;
        }
    }
}
