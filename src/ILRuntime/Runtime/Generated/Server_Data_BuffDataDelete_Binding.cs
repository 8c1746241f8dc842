/*
 * Lets ILRuntime-interpreted code read and write the two public fields of
 * Server.Data.BuffDataDelete, the long RID and the int ItemID. Register resolves each field once
 * by name and registers a boxed getter and setter plus a stack-level copy/assign pair with the
 * AppDomain. The int field moves straight through the StackObject slot. The long field goes out
 * through PushObject and comes in through ToObject and CheckCLRTypes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_BuffDataDelete_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.BuffDataDelete);
            // GetField yields null if RID is not a public field declared on BuffDataDelete itself,
            // for example if it were a property instead.
            field = type.GetField("RID", flag);
            app.RegisterCLRFieldGetter(field, get_RID_0);
            app.RegisterCLRFieldSetter(field, set_RID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RID_0, AssignFromStack_RID_0);
            field = type.GetField("ItemID", flag);
            app.RegisterCLRFieldGetter(field, get_ItemID_1);
            app.RegisterCLRFieldSetter(field, set_ItemID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ItemID_1, AssignFromStack_ItemID_1);
        }

        private static object get_RID_0(ref object o)
        {
            return ((global::Server.Data.BuffDataDelete)o).RID;
        }

        /// <summary>
        /// Unboxing to Int64 needs a boxed long; a boxed int holding the same number throws
        /// InvalidCastException.
        /// </summary>
        private static void set_RID_0(ref object o, object v)
        {
            ((global::Server.Data.BuffDataDelete)o).RID = (System.Int64)v;
        }
        private static object get_ItemID_1(ref object o)
        {
            return ((global::Server.Data.BuffDataDelete)o).ItemID;
        }
        /// <summary>
        /// Stores the value in the slot under the Integer tag and returns __ret + 1, the slot after
        /// it.
        /// </summary>
        static StackObject* CopyToStack_ItemID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BuffDataDelete)o).ItemID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        private static void set_ItemID_1(ref object o, object v)
        {
            ((global::Server.Data.BuffDataDelete)o).ItemID = (System.Int32)v;
        }
        /// <summary>
        /// Reads the slot's Value as the int without looking at its tag. The pointer passed in is
        /// returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_ItemID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @ItemID = ptr_of_this_method->Value;
            ((global::Server.Data.BuffDataDelete)o).ItemID = @ItemID;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Unlike ItemID, the long is not written into the slot by hand but handed to PushObject,
        /// which returns the pointer past it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BuffDataDelete)o).RID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The slot is converted back to an object and adapted to long before unboxing. The same
        /// slot pointer is then returned.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @RID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BuffDataDelete)o).RID = @RID;
            return ptr_of_this_method;
        }
    }
}
