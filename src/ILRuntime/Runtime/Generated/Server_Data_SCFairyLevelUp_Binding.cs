/*
 * Binds the five public fields of global::Server.Data.SCFairyLevelUp for interpreted script code.
 * Four of them, ErrorCode, FairyID, Level and Combat, are ints and move through interpreter stack
 * slots directly as Integer values. Exp is a long and takes a different route: its CopyToStack and
 * AssignFromStack, declared at the end of the class, go through PushObject and
 * StackObject.ToObject instead of touching Value themselves. Register wires each field to a boxed
 * getter/setter pair plus a stack pair, so all four delegates must exist for every field it names.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCFairyLevelUp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means only fields declared on SCFairyLevelUp itself are matched;
            // Instance and Static together cover both kinds of public field.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFairyLevelUp);

            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);
            field = type.GetField("FairyID", flag);
            app.RegisterCLRFieldGetter(field, get_FairyID_1);
            app.RegisterCLRFieldSetter(field, set_FairyID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyID_1, AssignFromStack_FairyID_1);
            // Exp is registered like the others, but its stack pair is the object-based one near
            // the end of the class because the field is a long rather than an int.
            field = type.GetField("Exp", flag);
            app.RegisterCLRFieldGetter(field, get_Exp_2);
            app.RegisterCLRFieldSetter(field, set_Exp_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Exp_2, AssignFromStack_Exp_2);
            field = type.GetField("Level", flag);
            app.RegisterCLRFieldGetter(field, get_Level_3);
            app.RegisterCLRFieldSetter(field, set_Level_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Level_3, AssignFromStack_Level_3);
            field = type.GetField("Combat", flag);
            app.RegisterCLRFieldGetter(field, get_Combat_4);
            app.RegisterCLRFieldSetter(field, set_Combat_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_Combat_4, AssignFromStack_Combat_4);


        }



        /// <summary>
        /// Returns ErrorCode boxed as object; o must be an SCFairyLevelUp or the cast throws.
        /// </summary>
        static object get_ErrorCode_0(ref object o)
        {
            return ((global::Server.Data.SCFairyLevelUp)o).ErrorCode;
        }
        static StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyLevelUp)o).ErrorCode;
            // An ErrorCode of 0 leaves one slot tagged Integer with Value 0; __ret + 1 is returned
            // so the caller knows where the next value goes.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed int; null or any other boxed type fails to unbox and throws.
        /// </summary>
        static void set_ErrorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCFairyLevelUp)o).ErrorCode = (System.Int32)v;
        }
        /// <summary>
        /// Reads the int out of the slot's Value without checking its ObjectType, stores it in the
        /// field, and returns the pointer it was given.
        /// </summary>
        static StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ErrorCode = (int)ptr_of_this_method->Value;

            ((global::Server.Data.SCFairyLevelUp)o).ErrorCode = @ErrorCode;
            return ptr_of_this_method;
        }

        static object get_FairyID_1(ref object o)
        {
            return ((global::Server.Data.SCFairyLevelUp)o).FairyID;
        }
        /// <summary>
        /// FairyID follows the ErrorCode pattern exactly: the int goes straight into Value under
        /// the Integer tag.
        /// </summary>
        static StackObject* CopyToStack_FairyID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyLevelUp)o).FairyID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_FairyID_1(ref object o, object v)
        {
            ((global::Server.Data.SCFairyLevelUp)o).FairyID = (System.Int32)v;
        }
        static StackObject* AssignFromStack_FairyID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @FairyID = (int)ptr_of_this_method->Value;

            ((global::Server.Data.SCFairyLevelUp)o).FairyID = @FairyID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the long, so callers of this getter receive an object holding an Int64.
        /// </summary>
        static object get_Exp_2(ref object o)
        {
            return ((global::Server.Data.SCFairyLevelUp)o).Exp;
        }

        /// <summary>
        /// v must be a boxed long; a boxed int fails to unbox here and throws, even though its
        /// value would fit.
        /// </summary>
        static void set_Exp_2(ref object o, object v)
        {
            ((global::Server.Data.SCFairyLevelUp)o).Exp = (System.Int64)v;
        }

        static object get_Level_3(ref object o)
        {
            return ((global::Server.Data.SCFairyLevelUp)o).Level;
        }
        static StackObject* CopyToStack_Level_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyLevelUp)o).Level;
            // A Level of 12 produces one Integer slot with Value 12, and the slot past it is
            // returned.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Level_3(ref object o, object v)
        {
            ((global::Server.Data.SCFairyLevelUp)o).Level = (System.Int32)v;
        }
        static StackObject* AssignFromStack_Level_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @Level = (int)ptr_of_this_method->Value;

            ((global::Server.Data.SCFairyLevelUp)o).Level = @Level;
            return ptr_of_this_method;
        }

        static object get_Combat_4(ref object o)
        {
            return ((global::Server.Data.SCFairyLevelUp)o).Combat;
        }
        /// <summary>
        /// Combat uses the same direct int path as Level.
        /// </summary>
        static StackObject* CopyToStack_Combat_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyLevelUp)o).Combat;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Combat_4(ref object o, object v)
        {
            ((global::Server.Data.SCFairyLevelUp)o).Combat = (System.Int32)v;
        }
        static StackObject* AssignFromStack_Combat_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @Combat = (int)ptr_of_this_method->Value;

            ((global::Server.Data.SCFairyLevelUp)o).Combat = @Combat;
            return ptr_of_this_method;
        }







        /// <summary>
        /// The long is passed to PushObject, which writes it at __ret and returns the next free
        /// slot, the same contract the int versions meet by returning __ret + 1.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Exp_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyLevelUp)o).Exp;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Exp_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot back into an object, and CheckCLRTypes converts it to the
            // CLR long type before the unboxing cast, so the field receives a plain Int64.
            long @Exp = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCFairyLevelUp)o).Exp = @Exp;
            return ptr_of_this_method;
        }
    }
}
