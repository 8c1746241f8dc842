/*
 * Binds five public instance fields of Server.Data.SCEquipStarUp for interpreted code: four Int32
 * fields (errorCode, afterStar, ExclusiveId, beforeStar) and one Int64 field, dbid. Register
 * attaches a getter, a setter and a copy/assign stack pair to each, keyed by the FieldInfo. The
 * Int32 callbacks read and write a slot's 32-bit Value word directly and tag pushed slots as
 * Integer. dbid is boxed and goes through PushObject and through ToObject with CheckCLRTypes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCEquipStarUp_Binding
    {
        /// <summary>
        /// Five blocks, one per field, in the order errorCode, dbid, afterStar, ExclusiveId,
        /// beforeStar. dbid's stack pair is declared at the end of the class.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public fields declared on SCEquipStarUp itself are found; a misspelt or
            // inherited field makes GetField return null.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCEquipStarUp);
            field = type.GetField("errorCode", flag);
            app.RegisterCLRFieldGetter(field, get_errorCode_0);
            app.RegisterCLRFieldSetter(field, set_errorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_errorCode_0, AssignFromStack_errorCode_0);
            field = type.GetField("dbid", flag);
            app.RegisterCLRFieldGetter(field, get_dbid_1);
            app.RegisterCLRFieldSetter(field, set_dbid_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_dbid_1, AssignFromStack_dbid_1);
            field = type.GetField("afterStar", flag);
            app.RegisterCLRFieldGetter(field, get_afterStar_2);
            app.RegisterCLRFieldSetter(field, set_afterStar_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_afterStar_2, AssignFromStack_afterStar_2);
            field = type.GetField("ExclusiveId", flag);
            app.RegisterCLRFieldGetter(field, get_ExclusiveId_3);
            app.RegisterCLRFieldSetter(field, set_ExclusiveId_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExclusiveId_3, AssignFromStack_ExclusiveId_3);
            field = type.GetField("beforeStar", flag);
            app.RegisterCLRFieldGetter(field, get_beforeStar_4);
            app.RegisterCLRFieldSetter(field, set_beforeStar_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_beforeStar_4, AssignFromStack_beforeStar_4);

        }



        /// <summary>
        /// Boxes errorCode; o must be an SCEquipStarUp or the cast throws InvalidCastException.
        /// </summary>
        static object get_errorCode_0(ref object o)
        {
            return ((global::Server.Data.SCEquipStarUp)o).errorCode;
        }

        /// <summary>
        /// Writes errorCode into the slot unboxed: errorCode = 0 gives ObjectType Integer and Value
        /// 0, and __ret + 1 comes back as the next free slot.
        /// </summary>
        static StackObject* CopyToStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCEquipStarUp)o).errorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs a boxed Int32 exactly; a boxed long throws InvalidCastException and null
        /// throws NullReferenceException.
        /// </summary>
        static void set_errorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCEquipStarUp)o).errorCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read as the Int32 without checking ObjectType; the slot pointer is returned
            // as is.
            System.Int32 @errorCode = ptr_of_this_method->Value;
            ((global::Server.Data.SCEquipStarUp)o).errorCode = errorCode;
            return ptr_of_this_method;
        }

        static object get_dbid_1(ref object o)
        {
            return ((global::Server.Data.SCEquipStarUp)o).dbid;
        }

        /// <summary>
        /// v must be a boxed Int64; a boxed Int32 is not widened and throws InvalidCastException.
        /// </summary>
        static void set_dbid_1(ref object o, object v)
        {
            ((global::Server.Data.SCEquipStarUp)o).dbid = (System.Int64)v;
        }

        static object get_afterStar_2(ref object o)
        {
            return ((global::Server.Data.SCEquipStarUp)o).afterStar;
        }

        /// <summary>
        /// Same unboxed write as errorCode: afterStar = 5 leaves Value 5 tagged Integer and moves
        /// on one slot.
        /// </summary>
        static StackObject* CopyToStack_afterStar_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCEquipStarUp)o).afterStar;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Only a boxed Int32 is accepted; other numeric boxes throw InvalidCastException.
        /// </summary>
        static void set_afterStar_2(ref object o, object v)
        {
            ((global::Server.Data.SCEquipStarUp)o).afterStar = (System.Int32)v;
        }

        static StackObject* AssignFromStack_afterStar_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // afterStar is set from Value as is; nothing here bounds it or compares it with
            // beforeStar.
            System.Int32 @afterStar = ptr_of_this_method->Value;
            ((global::Server.Data.SCEquipStarUp)o).afterStar = afterStar;
            return ptr_of_this_method;
        }

        static object get_ExclusiveId_3(ref object o)
        {
            return ((global::Server.Data.SCEquipStarUp)o).ExclusiveId;
        }

        /// <summary>
        /// ExclusiveId = 12 is pushed as ObjectType Integer with Value 12, and one slot is used.
        /// </summary>
        static StackObject* CopyToStack_ExclusiveId_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCEquipStarUp)o).ExclusiveId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The cast needs a boxed Int32; null throws NullReferenceException.
        /// </summary>
        static void set_ExclusiveId_3(ref object o, object v)
        {
            ((global::Server.Data.SCEquipStarUp)o).ExclusiveId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ExclusiveId_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads Value directly and leaves ptr_of_this_method where it was.
            System.Int32 @ExclusiveId = ptr_of_this_method->Value;
            ((global::Server.Data.SCEquipStarUp)o).ExclusiveId = ExclusiveId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes beforeStar, so each call allocates a new box.
        /// </summary>
        static object get_beforeStar_4(ref object o)
        {
            return ((global::Server.Data.SCEquipStarUp)o).beforeStar;
        }

        /// <summary>
        /// beforeStar = 4 gives a slot with ObjectType Integer and Value 4, and the pointer just
        /// past it is returned.
        /// </summary>
        static StackObject* CopyToStack_beforeStar_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCEquipStarUp)o).beforeStar;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// A boxed Int64 such as 4L fails this unboxing with InvalidCastException.
        /// </summary>
        static void set_beforeStar_4(ref object o, object v)
        {
            ((global::Server.Data.SCEquipStarUp)o).beforeStar = (System.Int32)v;
        }

        static StackObject* AssignFromStack_beforeStar_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // beforeStar is assigned from Value on its own; no relation to afterStar is enforced
            // here.
            System.Int32 @beforeStar = ptr_of_this_method->Value;
            ((global::Server.Data.SCEquipStarUp)o).beforeStar = beforeStar;
            return ptr_of_this_method;
        }



        /// <summary>
        /// dbid is Int64, wider than the 32-bit Value word the other fields use, so it is boxed and
        /// written by PushObject, whose returned pointer is passed back.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_dbid_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCEquipStarUp)o).dbid;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_dbid_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes adjusts the slot's object toward long and the cast unboxes it, so
            // anything but a boxed Int64 throws InvalidCastException. The slot pointer is returned
            // unchanged.
            long @dbid = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCEquipStarUp)o).dbid = @dbid;
            return ptr_of_this_method;
        }
    }
}
