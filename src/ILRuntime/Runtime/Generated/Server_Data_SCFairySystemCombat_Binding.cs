/*
 * Registers accessors with an ILRuntime AppDomain for the three public fields of
 * Server.Data.SCFairySystemCombat. Each field gets a boxed getter and setter, plus a pair that
 * reads and writes interpreter StackObject slots directly. FairyId and IsShow are int and travel
 * through a slot's Value under the Integer tag. Combat is a long, so it leaves through PushObject
 * and comes in through ToObject and CheckCLRTypes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Generated;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCFairySystemCombat_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means only fields declared on SCFairySystemCombat itself are found by
            // the names below.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFairySystemCombat);

            field = type.GetField("FairyId", flag);
            app.RegisterCLRFieldGetter(field, get_FairyId_0);
            app.RegisterCLRFieldSetter(field, set_FairyId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyId_0, AssignFromStack_FairyId_0);
            field = type.GetField("IsShow", flag);
            app.RegisterCLRFieldGetter(field, get_IsShow_1);
            app.RegisterCLRFieldSetter(field, set_IsShow_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsShow_1, AssignFromStack_IsShow_1);
            // Combat here is long, unlike the int Combat fields of SCFairyReset and SCFairyStarUp.
            // Its stack pair therefore uses the object-based path defined at the end of the class.
            field = type.GetField("Combat", flag);
            app.RegisterCLRFieldGetter(field, get_Combat_2);
            app.RegisterCLRFieldSetter(field, set_Combat_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Combat_2, AssignFromStack_Combat_2);
        }



        static object get_FairyId_0(ref object o)
        {
            return ((global::Server.Data.SCFairySystemCombat)o).FairyId;
        }

        /// <summary>
        /// Writes FairyId into the slot at __ret as an Integer and returns the next slot.
        /// </summary>
        static StackObject* CopyToStack_FairyId_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairySystemCombat)o).FairyId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_FairyId_0(ref object o, object v)
        {
            ((global::Server.Data.SCFairySystemCombat)o).FairyId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FairyId_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @FairyId = ptr_of_this_method->Value;
            ((global::Server.Data.SCFairySystemCombat)o).FairyId = @FairyId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// IsShow is an int, not a bool, so the getter boxes an int and a caller must unbox it as
        /// int.
        /// </summary>
        static object get_IsShow_1(ref object o)
        {
            return ((global::Server.Data.SCFairySystemCombat)o).IsShow;
        }

        /// <summary>
        /// Any int, not just 0 or 1, is copied into the slot unchanged under the Integer tag.
        /// </summary>
        static StackObject* CopyToStack_IsShow_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairySystemCombat)o).IsShow;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_IsShow_1(ref object o, object v)
        {
            ((global::Server.Data.SCFairySystemCombat)o).IsShow = (System.Int32)v;
        }

        /// <summary>
        /// A slot whose Value is 2 stores 2 in IsShow, because nothing limits the value to 0 or 1.
        /// </summary>
        static StackObject* AssignFromStack_IsShow_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @IsShow = ptr_of_this_method->Value;
            ((global::Server.Data.SCFairySystemCombat)o).IsShow = @IsShow;
            return ptr_of_this_method;
        }

        static object get_Combat_2(ref object o)
        {
            return ((global::Server.Data.SCFairySystemCombat)o).Combat;
        }

        /// <summary>
        /// Combat is Int64, so v must be a boxed long. A boxed int 100 throws InvalidCastException,
        /// while a boxed 100L is stored.
        /// </summary>
        static void set_Combat_2(ref object o, object v)
        {
            ((global::Server.Data.SCFairySystemCombat)o).Combat = (System.Int64)v;
        }

        /// <summary>
        /// The long cannot go into the 32-bit Value, so PushObject with __mStack does the push, and
        /// its returned pointer is passed back.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Combat_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairySystemCombat)o).Combat;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Combat_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot becomes an object through ToObject, CheckCLRTypes adapts it to long, and
            // the cast unboxes it before the field is assigned.
            long @Combat = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCFairySystemCombat)o).Combat = @Combat;
            return ptr_of_this_method;
        }
    }
}
