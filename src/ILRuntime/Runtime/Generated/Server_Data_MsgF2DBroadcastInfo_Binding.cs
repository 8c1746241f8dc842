/*
 * Exposes the five public fields of Server.Data.MsgF2DBroadcastInfo to ILRuntime-interpreted code,
 * so script reads and writes use compiled delegates instead of reflection. Register must run on
 * the AppDomain before script code touches these fields. For each field it looks up the FieldInfo
 * and registers two pairs of accessors. The get_/set_ pair works on boxed objects, and the
 * CopyToStack_/AssignFromStack_ pair moves the value directly between the field and an interpreter
 * stack slot. The four Int32 fields are written straight into an Integer slot, while the Int64
 * RoleId goes through the interpreter's general PushObject and ToObject helpers.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_MsgF2DBroadcastInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means GetField finds no field inherited from a base class. Including
            // both Instance and Static lets a public field of either kind match.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.MsgF2DBroadcastInfo);

            // Every field follows the same three registrations. The numeric suffix on the helper
            // names only keeps them distinct per field, so adding a field takes its four helpers
            // plus three calls here.
            field = type.GetField("RoleId", flag);
            app.RegisterCLRFieldGetter(field, get_RoleId_0);
            app.RegisterCLRFieldSetter(field, set_RoleId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleId_0, AssignFromStack_RoleId_0);
            field = type.GetField("HeadIcon", flag);
            app.RegisterCLRFieldGetter(field, get_HeadIcon_1);
            app.RegisterCLRFieldSetter(field, set_HeadIcon_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_HeadIcon_1, AssignFromStack_HeadIcon_1);
            field = type.GetField("HeadBack", flag);
            app.RegisterCLRFieldGetter(field, get_HeadBack_2);
            app.RegisterCLRFieldSetter(field, set_HeadBack_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_HeadBack_2, AssignFromStack_HeadBack_2);
            field = type.GetField("PopBack", flag);
            app.RegisterCLRFieldGetter(field, get_PopBack_3);
            app.RegisterCLRFieldSetter(field, set_PopBack_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_PopBack_3, AssignFromStack_PopBack_3);
            field = type.GetField("Symbol", flag);
            app.RegisterCLRFieldGetter(field, get_Symbol_4);
            app.RegisterCLRFieldSetter(field, set_Symbol_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_Symbol_4, AssignFromStack_Symbol_4);

        }


        /// <summary>
        /// Boxed getter, which returns a boxed Int64. The cast throws InvalidCastException if o is
        /// not a MsgF2DBroadcastInfo.
        /// </summary>
        static object get_RoleId_0(ref object o)
        {
            return ((Server.Data.MsgF2DBroadcastInfo)o).RoleId;
        }

        /// <summary>
        /// v must be a boxed Int64 exactly. Unboxing a boxed Int32 as Int64 throws
        /// InvalidCastException rather than widening.
        /// </summary>
        static void set_RoleId_0(ref object o, object v)
        {
            ((Server.Data.MsgF2DBroadcastInfo)o).RoleId = (System.Int64)v;
        }

        static object get_HeadIcon_1(ref object o)
        {
            return ((Server.Data.MsgF2DBroadcastInfo)o).HeadIcon;
        }

        /// <summary>
        /// Tags the slot at __ret as Integer, stores the Int32 in Value, and returns __ret + 1 so
        /// the caller's stack top sits just past the one slot filled. For example, HeadIcon 7
        /// leaves the slot as Integer/7 and moves the top up by one.
        /// </summary>
        static StackObject* CopyToStack_HeadIcon_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgF2DBroadcastInfo)o).HeadIcon;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_HeadIcon_1(ref object o, object v)
        {
            ((Server.Data.MsgF2DBroadcastInfo)o).HeadIcon = (System.Int32)v;
        }

        /// <summary>
        /// Reads the Int32 straight from the slot's Value without checking ObjectType, so the slot
        /// is expected to already hold an integer. The pointer is returned unchanged, leaving any
        /// popping to the caller.
        /// </summary>
        static StackObject* AssignFromStack_HeadIcon_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @HeadIcon = (int)ptr_of_this_method->Value;
            ((Server.Data.MsgF2DBroadcastInfo)o).HeadIcon = @HeadIcon;
            return ptr_of_this_method;
        }

        static object get_HeadBack_2(ref object o)
        {
            return ((Server.Data.MsgF2DBroadcastInfo)o).HeadBack;
        }

        /// <summary>
        /// Same single Integer-slot write as CopyToStack_HeadIcon_1, applied to HeadBack.
        /// </summary>
        static StackObject* CopyToStack_HeadBack_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgF2DBroadcastInfo)o).HeadBack;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_HeadBack_2(ref object o, object v)
        {
            ((Server.Data.MsgF2DBroadcastInfo)o).HeadBack = (System.Int32)v;
        }

        /// <summary>
        /// Mirrors AssignFromStack_HeadIcon_1: raw Int32 read, with the pointer returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_HeadBack_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @HeadBack = (int)ptr_of_this_method->Value;
            ((Server.Data.MsgF2DBroadcastInfo)o).HeadBack = @HeadBack;
            return ptr_of_this_method;
        }

        static object get_PopBack_3(ref object o)
        {
            return ((Server.Data.MsgF2DBroadcastInfo)o).PopBack;
        }

        /// <summary>
        /// Same Integer-slot write, applied to PopBack.
        /// </summary>
        static StackObject* CopyToStack_PopBack_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgF2DBroadcastInfo)o).PopBack;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_PopBack_3(ref object o, object v)
        {
            ((Server.Data.MsgF2DBroadcastInfo)o).PopBack = (System.Int32)v;
        }

        static StackObject* AssignFromStack_PopBack_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @PopBack = (int)ptr_of_this_method->Value;
            ((Server.Data.MsgF2DBroadcastInfo)o).PopBack = @PopBack;
            return ptr_of_this_method;
        }

        static object get_Symbol_4(ref object o)
        {
            return ((Server.Data.MsgF2DBroadcastInfo)o).Symbol;
        }

        /// <summary>
        /// Same Integer-slot write, applied to Symbol.
        /// </summary>
        static StackObject* CopyToStack_Symbol_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgF2DBroadcastInfo)o).Symbol;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Symbol_4(ref object o, object v)
        {
            ((Server.Data.MsgF2DBroadcastInfo)o).Symbol = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Symbol_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Symbol = (int)ptr_of_this_method->Value;
            ((Server.Data.MsgF2DBroadcastInfo)o).Symbol = @Symbol;
            return ptr_of_this_method;
        }



        /// <summary>
        /// RoleId is Int64, so it is handed to ILIntepreter.PushObject instead of the direct
        /// Integer write used for the Int32 fields. The pointer PushObject returns becomes the new
        /// stack top.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgF2DBroadcastInfo)o).RoleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Counterpart of the PushObject route: StackObject.ToObject rebuilds an object from
            // the slot, CheckCLRTypes checks it against long, and only then is it unboxed into the
            // field.
            long @RoleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgF2DBroadcastInfo)o).RoleId = @RoleId;
            return ptr_of_this_method;
        }
    }
}
