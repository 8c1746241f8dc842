/*
 * Lets interpreted code read and write two public instance fields of Server.Data.SCEquipLevelUp:
 * the Int64 target_dbid and the Int32 errorCode. Register binds a getter, a setter and a stack
 * copy/assign pair to each field on the AppDomain. errorCode travels in a stack slot's Value word
 * tagged Integer, while target_dbid is boxed and moved through PushObject and ToObject with
 * CheckCLRTypes.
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
    unsafe partial class Server_Data_SCEquipLevelUp_Binding
    {
        /// <summary>
        /// target_dbid's stack pair is declared at the end of the class but registered first; names
        /// are matched exactly.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public fields declared on SCEquipLevelUp itself are found, so an inherited or
            // misspelt field yields a null FieldInfo.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCEquipLevelUp);
            field = type.GetField("target_dbid", flag);
            app.RegisterCLRFieldGetter(field, get_target_dbid_0);
            app.RegisterCLRFieldSetter(field, set_target_dbid_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_target_dbid_0, AssignFromStack_target_dbid_0);
            field = type.GetField("errorCode", flag);
            app.RegisterCLRFieldGetter(field, get_errorCode_1);
            app.RegisterCLRFieldSetter(field, set_errorCode_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_errorCode_1, AssignFromStack_errorCode_1);

        }



        static object get_target_dbid_0(ref object o)
        {
            return ((global::Server.Data.SCEquipLevelUp)o).target_dbid;
        }

        /// <summary>
        /// v must be a boxed Int64; a boxed Int32 throws InvalidCastException rather than widening.
        /// </summary>
        static void set_target_dbid_0(ref object o, object v)
        {
            ((global::Server.Data.SCEquipLevelUp)o).target_dbid = (System.Int64)v;
        }

        static object get_errorCode_1(ref object o)
        {
            return ((global::Server.Data.SCEquipLevelUp)o).errorCode;
        }

        /// <summary>
        /// No boxing: for errorCode = -1 the slot gets ObjectType Integer and Value -1, and the
        /// returned pointer is one slot past __ret.
        /// </summary>
        static StackObject* CopyToStack_errorCode_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCEquipLevelUp)o).errorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32; a null v throws NullReferenceException on unboxing.
        /// </summary>
        static void set_errorCode_1(ref object o, object v)
        {
            ((global::Server.Data.SCEquipLevelUp)o).errorCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_errorCode_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes Value without checking the slot's ObjectType and leaves the slot pointer
            // unmoved.
            System.Int32 @errorCode = ptr_of_this_method->Value;
            ((global::Server.Data.SCEquipLevelUp)o).errorCode = errorCode;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Boxes the Int64 for PushObject; the result is the pointer PushObject returns.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_target_dbid_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCEquipLevelUp)o).target_dbid;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_target_dbid_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Anything but a boxed Int64 coming out of CheckCLRTypes fails the (long) cast with
            // InvalidCastException.
            long @target_dbid = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCEquipLevelUp)o).target_dbid = @target_dbid;
            return ptr_of_this_method;
        }
    }
}
