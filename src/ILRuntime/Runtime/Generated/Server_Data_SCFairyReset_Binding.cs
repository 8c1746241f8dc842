/*
 * Connects the public fields of Server.Data.SCFairyReset to an ILRuntime AppDomain so interpreted
 * code can read and write them without general reflection. Register looks up each field by name
 * and gives the AppDomain two kinds of accessor: a boxed getter and setter working on object
 * values, and a CopyToStack/AssignFromStack pair working directly on interpreter StackObject
 * slots. The four int fields travel through a slot's Value under the Integer tag. The long field
 * Exp goes through the interpreter's general object push and conversion helpers instead. Nothing
 * is kept between calls, and every accessor casts the passed object to SCFairyReset each time it
 * runs.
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
    unsafe partial class Server_Data_SCFairyReset_Binding
    {
        /// <summary>
        /// Each field is registered three times in the same order: getter, setter, then the stack
        /// pair. The numeric suffix on each accessor name ties that delegate to its field.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on SCFairyReset itself, so a field
            // inherited from a base type is not found and GetField returns null for it.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFairyReset);

            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);
            field = type.GetField("FairyID", flag);
            app.RegisterCLRFieldGetter(field, get_FairyID_1);
            app.RegisterCLRFieldSetter(field, set_FairyID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyID_1, AssignFromStack_FairyID_1);
            // Exp is the one long field here, so its stack pair is defined at the end of the class
            // and takes the object-based path instead of the Integer slot path.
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
        /// Returns the field boxed as an object. A receiver of another type throws
        /// InvalidCastException, and a null receiver throws NullReferenceException.
        /// </summary>
        static object get_ErrorCode_0(ref object o)
        {
            return ((global::Server.Data.SCFairyReset)o).ErrorCode;
        }

        /// <summary>
        /// Pushes the field onto the interpreter stack: the slot at __ret is tagged Integer and
        /// given the int value.
        /// </summary>
        static StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyReset)o).ErrorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // The pointer advances by exactly one StackObject because the int fits in that single
            // slot; a call given slot n returns slot n + 1 as the next free position.
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs a boxed int exactly, so a boxed long or short throws InvalidCastException
        /// rather than being converted.
        /// </summary>
        static void set_ErrorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCFairyReset)o).ErrorCode = (System.Int32)v;
        }

        /// <summary>
        /// Reads the new value from the slot at ptr_of_this_method, stores it in the field, and
        /// returns the pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read into an int with no cast, so a slot's Value carries at most 32 bits,
            // which is enough for the int fields.
            System.Int32 @ErrorCode = ptr_of_this_method->Value;
            ((global::Server.Data.SCFairyReset)o).ErrorCode = @ErrorCode;
            return ptr_of_this_method;
        }

        static object get_FairyID_1(ref object o)
        {
            return ((global::Server.Data.SCFairyReset)o).FairyID;
        }

        static StackObject* CopyToStack_FairyID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyReset)o).FairyID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_FairyID_1(ref object o, object v)
        {
            ((global::Server.Data.SCFairyReset)o).FairyID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FairyID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @FairyID = ptr_of_this_method->Value;
            ((global::Server.Data.SCFairyReset)o).FairyID = @FairyID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the long Exp, so a caller must unbox the result as long, not int.
        /// </summary>
        static object get_Exp_2(ref object o)
        {
            return ((global::Server.Data.SCFairyReset)o).Exp;
        }

        /// <summary>
        /// Exp is Int64, so v must be a boxed long. A boxed int 5 throws InvalidCastException,
        /// while a boxed 5L is accepted.
        /// </summary>
        static void set_Exp_2(ref object o, object v)
        {
            ((global::Server.Data.SCFairyReset)o).Exp = (System.Int64)v;
        }

        static object get_Level_3(ref object o)
        {
            return ((global::Server.Data.SCFairyReset)o).Level;
        }

        static StackObject* CopyToStack_Level_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyReset)o).Level;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Level_3(ref object o, object v)
        {
            ((global::Server.Data.SCFairyReset)o).Level = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Level_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Level = ptr_of_this_method->Value;
            ((global::Server.Data.SCFairyReset)o).Level = @Level;
            return ptr_of_this_method;
        }

        static object get_Combat_4(ref object o)
        {
            return ((global::Server.Data.SCFairyReset)o).Combat;
        }

        static StackObject* CopyToStack_Combat_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyReset)o).Combat;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Combat_4(ref object o, object v)
        {
            ((global::Server.Data.SCFairyReset)o).Combat = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Combat_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Combat = ptr_of_this_method->Value;
            ((global::Server.Data.SCFairyReset)o).Combat = @Combat;
            return ptr_of_this_method;
        }

        /// <summary>
        /// A long does not fit the 32-bit Value used by the int fields, so the value is handed to
        /// ILIntepreter.PushObject together with __mStack. The slot pointer that PushObject returns
        /// is passed back as is.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Exp_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyReset)o).Exp;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Exp_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // StackObject.ToObject first turns the slot into an object, CheckCLRTypes then adapts
            // it to long, and the final cast unboxes it. The field is written only after all three
            // steps succeed.
            long @Exp = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCFairyReset)o).Exp = @Exp;
            return ptr_of_this_method;
        }
    }
}
