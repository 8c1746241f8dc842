/*
 * Exposes the public fields of Server.Data.SCFairyStarUp to an ILRuntime AppDomain, giving
 * interpreted code accessors that avoid general reflection. Register finds each of the five fields
 * by name. For each one it attaches a boxed getter and setter, plus a CopyToStack/AssignFromStack
 * pair that reads or writes interpreter StackObject slots directly. All five fields are int, so
 * every stack pair follows one pattern: tag the slot Integer and move the value through its Value.
 * The accessors hold no state, and each one casts the passed object to SCFairyStarUp when it runs.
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
    /// <summary>
    /// Unlike the other two binding classes this one is not partial, so all of its members must be
    /// declared in this file.
    /// </summary>
    unsafe class Server_Data_SCFairyStarUp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public covers static and instance fields alike, but DeclaredOnly skips inherited
            // ones, so each name below must be declared on SCFairyStarUp itself.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFairyStarUp);

            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);
            field = type.GetField("FairyID", flag);
            app.RegisterCLRFieldGetter(field, get_FairyID_1);
            app.RegisterCLRFieldSetter(field, set_FairyID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyID_1, AssignFromStack_FairyID_1);
            // Star and StarProgress are both int, so they use the same Integer slot accessors as
            // ErrorCode and FairyID.
            field = type.GetField("Star", flag);
            app.RegisterCLRFieldGetter(field, get_Star_2);
            app.RegisterCLRFieldSetter(field, set_Star_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Star_2, AssignFromStack_Star_2);
            field = type.GetField("StarProgress", flag);
            app.RegisterCLRFieldGetter(field, get_StarProgress_3);
            app.RegisterCLRFieldSetter(field, set_StarProgress_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_StarProgress_3, AssignFromStack_StarProgress_3);
            field = type.GetField("Combat", flag);
            app.RegisterCLRFieldGetter(field, get_Combat_4);
            app.RegisterCLRFieldSetter(field, set_Combat_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_Combat_4, AssignFromStack_Combat_4);
        }



        /// <summary>
        /// Returns ErrorCode boxed as an int. A receiver that is not an SCFairyStarUp throws
        /// InvalidCastException.
        /// </summary>
        static object get_ErrorCode_0(ref object o)
        {
            return ((global::Server.Data.SCFairyStarUp)o).ErrorCode;
        }

        /// <summary>
        /// Writes the int into the slot at __ret with the Integer tag and returns __ret + 1, so
        /// exactly one value counts as pushed.
        /// </summary>
        static StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyStarUp)o).ErrorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Requires a boxed int exactly, so a boxed long holding the same number still throws
        /// InvalidCastException.
        /// </summary>
        static void set_ErrorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCFairyStarUp)o).ErrorCode = (System.Int32)v;
        }

        /// <summary>
        /// Takes the new value from the slot's Value as a plain int and leaves the pointer where it
        /// was.
        /// </summary>
        static StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ErrorCode = ptr_of_this_method->Value;
            ((global::Server.Data.SCFairyStarUp)o).ErrorCode = @ErrorCode;
            return ptr_of_this_method;
        }

        static object get_FairyID_1(ref object o)
        {
            return ((global::Server.Data.SCFairyStarUp)o).FairyID;
        }

        static StackObject* CopyToStack_FairyID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyStarUp)o).FairyID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_FairyID_1(ref object o, object v)
        {
            ((global::Server.Data.SCFairyStarUp)o).FairyID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FairyID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @FairyID = ptr_of_this_method->Value;
            ((global::Server.Data.SCFairyStarUp)o).FairyID = @FairyID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes Star: a field value of 3 comes back as a boxed int 3, which unboxes only as int.
        /// </summary>
        static object get_Star_2(ref object o)
        {
            return ((global::Server.Data.SCFairyStarUp)o).Star;
        }

        static StackObject* CopyToStack_Star_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyStarUp)o).Star;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Star_2(ref object o, object v)
        {
            ((global::Server.Data.SCFairyStarUp)o).Star = (System.Int32)v;
        }

        /// <summary>
        /// The slot is read as is, with no check of its ObjectType tag before Value is taken.
        /// </summary>
        static StackObject* AssignFromStack_Star_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Star = ptr_of_this_method->Value;
            ((global::Server.Data.SCFairyStarUp)o).Star = @Star;
            return ptr_of_this_method;
        }

        static object get_StarProgress_3(ref object o)
        {
            return ((global::Server.Data.SCFairyStarUp)o).StarProgress;
        }

        static StackObject* CopyToStack_StarProgress_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyStarUp)o).StarProgress;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_StarProgress_3(ref object o, object v)
        {
            ((global::Server.Data.SCFairyStarUp)o).StarProgress = (System.Int32)v;
        }

        /// <summary>
        /// A slot whose Value is 40 sets StarProgress to 40. No range check is made, so a negative
        /// or any other int value is stored unchanged.
        /// </summary>
        static StackObject* AssignFromStack_StarProgress_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @StarProgress = ptr_of_this_method->Value;
            ((global::Server.Data.SCFairyStarUp)o).StarProgress = @StarProgress;
            return ptr_of_this_method;
        }

        static object get_Combat_4(ref object o)
        {
            return ((global::Server.Data.SCFairyStarUp)o).Combat;
        }

        /// <summary>
        /// Combat is int in this type, so it goes through the Integer slot path just like the other
        /// four fields.
        /// </summary>
        static StackObject* CopyToStack_Combat_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyStarUp)o).Combat;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed int here, because this Combat is Int32; a boxed long throws
        /// InvalidCastException.
        /// </summary>
        static void set_Combat_4(ref object o, object v)
        {
            ((global::Server.Data.SCFairyStarUp)o).Combat = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's 32-bit Value into Combat and returns the same pointer, matching the
        /// other int fields of this class.
        /// </summary>
        static StackObject* AssignFromStack_Combat_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Combat = ptr_of_this_method->Value;
            ((global::Server.Data.SCFairyStarUp)o).Combat = @Combat;
            return ptr_of_this_method;
        }
    }
}
