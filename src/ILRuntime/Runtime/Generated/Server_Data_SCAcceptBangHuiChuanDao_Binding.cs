/*
 * Exposes the two public fields of Server.Data.SCAcceptBangHuiChuanDao to ILRuntime-interpreted
 * code, so that reads and writes reach the host object through these static methods rather than
 * through reflection on each access. Register looks each field up once. It then gives the
 * AppDomain four delegates per field: a boxed getter and setter, and a pair that moves the value
 * directly between the object and an interpreter stack slot. The int field ErrCode is written into
 * its slot inline, while the long field RoleId goes out through PushObject and comes back in
 * through ToObject.
 */
using System;
using System.Collections.Generic;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCAcceptBangHuiChuanDao_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // These flags restrict GetField to public fields declared on this exact type, so a
            // field inherited from a base class would not be found by name.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(global::Server.Data.SCAcceptBangHuiChuanDao);
            field = type.GetField("ErrCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrCode_0, AssignFromStack_ErrCode_0);
            field = type.GetField("RoleId", flag);
            app.RegisterCLRFieldGetter(field, get_RoleId_1);
            app.RegisterCLRFieldSetter(field, set_RoleId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleId_1, AssignFromStack_RoleId_1);


        }


        static object get_ErrCode_0(ref object o)
        {
            return ((global::Server.Data.SCAcceptBangHuiChuanDao)o).ErrCode;
        }
        static StackObject* CopyToStack_ErrCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCAcceptBangHuiChuanDao)o).ErrCode;
            // Tags the slot as Integer and puts the int in Value. If ErrCode is 5, the slot holds
            // 5, and the returned __ret + 1 is where the next pushed value will go.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The cast unboxes, so v must be a boxed int exactly; a boxed long or short throws
        /// InvalidCastException even when its value would fit.
        /// </summary>
        static void set_ErrCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCAcceptBangHuiChuanDao)o).ErrCode = (System.Int32)v;
        }
        static StackObject* AssignFromStack_ErrCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is read straight from the slot's Value. The pointer is handed back unchanged
            // because this method only writes the field.
            System.Int32 @ErrCode = ptr_of_this_method->Value;
            ((global::Server.Data.SCAcceptBangHuiChuanDao)o).ErrCode = @ErrCode;
            return ptr_of_this_method;
        }

        static object get_RoleId_1(ref object o)
        {
            return ((global::Server.Data.SCAcceptBangHuiChuanDao)o).RoleId;
        }
        static void set_RoleId_1(ref object o, object v)
        {
            ((global::Server.Data.SCAcceptBangHuiChuanDao)o).RoleId = (System.Int64)v;
        }


        /// <summary>
        /// RoleId is a long, but the slot's Value takes an int. A role id of 5,000,000,000 is
        /// larger than 2,147,483,647, so the value is passed to PushObject, and whatever pointer
        /// PushObject returns becomes this method's result.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleId_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCAcceptBangHuiChuanDao)o).RoleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleId_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject rebuilds an object from the slot, and CheckCLRTypes is asked to fit it to
            // long before the unboxing cast. That cast would throw if the result were not exactly
            // a boxed long.
            long @RoleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCAcceptBangHuiChuanDao)o).RoleId = @RoleId;
            return ptr_of_this_method;
        }
    }
}
