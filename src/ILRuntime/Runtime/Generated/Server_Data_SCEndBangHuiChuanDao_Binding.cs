/*
 * Lets interpreted script code read and write the four public instance fields of
 * Server.Data.SCEndBangHuiChuanDao. Register looks each field up by name and attaches four
 * callbacks to the AppDomain: a getter and a setter that work on boxed objects, and a
 * CopyToStack/AssignFromStack pair that work on interpreter stack slots. The Int32 fields ChuanDao
 * and AddFriend move through a slot's Value word directly. The string OtherName and the Int64
 * OtherRoleId go out through PushObject and come back in through ToObject with CheckCLRTypes.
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
    unsafe partial class Server_Data_SCEndBangHuiChuanDao_Binding
    {
        /// <summary>
        /// Field names are matched exactly and case-sensitively, so renaming a field on
        /// SCEndBangHuiChuanDao makes GetField return null for that block. The numeric suffix on
        /// each callback ties it to one field.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly with Public finds only public fields declared on SCEndBangHuiChuanDao
            // itself, not inherited ones. Static is allowed by the flags, yet every callback casts
            // o to the instance type.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCEndBangHuiChuanDao);
            field = type.GetField("ChuanDao", flag);
            app.RegisterCLRFieldGetter(field, get_ChuanDao_0);
            app.RegisterCLRFieldSetter(field, set_ChuanDao_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ChuanDao_0, AssignFromStack_ChuanDao_0);
            field = type.GetField("OtherName", flag);
            app.RegisterCLRFieldGetter(field, get_OtherName_1);
            app.RegisterCLRFieldSetter(field, set_OtherName_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_OtherName_1, AssignFromStack_OtherName_1);
            field = type.GetField("AddFriend", flag);
            app.RegisterCLRFieldGetter(field, get_AddFriend_2);
            app.RegisterCLRFieldSetter(field, set_AddFriend_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_AddFriend_2, AssignFromStack_AddFriend_2);
            field = type.GetField("OtherRoleId", flag);
            app.RegisterCLRFieldGetter(field, get_OtherRoleId_3);
            app.RegisterCLRFieldSetter(field, set_OtherRoleId_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_OtherRoleId_3, AssignFromStack_OtherRoleId_3);

        }



        static object get_ChuanDao_0(ref object o)
        {
            return ((global::Server.Data.SCEndBangHuiChuanDao)o).ChuanDao;
        }

        /// <summary>
        /// Writes the field into the slot at __ret without boxing. For ChuanDao = 7 the slot
        /// becomes ObjectType Integer with Value 7, and __ret + 1 is returned so the next value
        /// lands in the following slot.
        /// </summary>
        static StackObject* CopyToStack_ChuanDao_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCEndBangHuiChuanDao)o).ChuanDao;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs v to be a boxed Int32 exactly: a boxed long or short throws
        /// InvalidCastException, and a null v throws NullReferenceException.
        /// </summary>
        static void set_ChuanDao_0(ref object o, object v)
        {
            ((global::Server.Data.SCEndBangHuiChuanDao)o).ChuanDao = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ChuanDao_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is taken as the Int32 with no check of the slot's ObjectType. The method then
            // returns ptr_of_this_method unchanged rather than moving past the slot.
            System.Int32 @ChuanDao = ptr_of_this_method->Value;
            ((global::Server.Data.SCEndBangHuiChuanDao)o).ChuanDao = ChuanDao;
            return ptr_of_this_method;
        }

        static object get_OtherName_1(ref object o)
        {
            return ((global::Server.Data.SCEndBangHuiChuanDao)o).OtherName;
        }

        /// <summary>
        /// A string cannot live in the Value word, so the reference goes to ILIntepreter.PushObject
        /// with __mStack, and the pointer it returns is passed back as the next free slot.
        /// </summary>
        static StackObject* CopyToStack_OtherName_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCEndBangHuiChuanDao)o).OtherName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast lets null through, so OtherName can be set to null; any non-string object
        /// throws InvalidCastException.
        /// </summary>
        static void set_OtherName_1(ref object o, object v)
        {
            ((global::Server.Data.SCEndBangHuiChuanDao)o).OtherName = (System.String)v;
        }

        static StackObject* AssignFromStack_OtherName_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject rebuilds an object from the slot using the domain and __mStack, and
            // CheckCLRTypes adjusts it toward System.String before the cast.
            System.String @OtherName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCEndBangHuiChuanDao)o).OtherName = OtherName;
            return ptr_of_this_method;
        }

        static object get_AddFriend_2(ref object o)
        {
            return ((global::Server.Data.SCEndBangHuiChuanDao)o).AddFriend;
        }

        static StackObject* CopyToStack_AddFriend_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCEndBangHuiChuanDao)o).AddFriend;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_AddFriend_2(ref object o, object v)
        {
            ((global::Server.Data.SCEndBangHuiChuanDao)o).AddFriend = (System.Int32)v;
        }

        static StackObject* AssignFromStack_AddFriend_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @AddFriend = ptr_of_this_method->Value;
            ((global::Server.Data.SCEndBangHuiChuanDao)o).AddFriend = AddFriend;
            return ptr_of_this_method;
        }

        static object get_OtherRoleId_3(ref object o)
        {
            return ((global::Server.Data.SCEndBangHuiChuanDao)o).OtherRoleId;
        }

        /// <summary>
        /// v must be a boxed Int64: a boxed Int32 such as 5 is not widened and throws
        /// InvalidCastException.
        /// </summary>
        static void set_OtherRoleId_3(ref object o, object v)
        {
            ((global::Server.Data.SCEndBangHuiChuanDao)o).OtherRoleId = (System.Int64)v;
        }



        /// <summary>
        /// The Int32 callbacks read Value straight into an Int32, so a slot's Value holds 32 bits.
        /// An id such as 5,000,000,000 exceeds that, so the long is boxed and pushed through
        /// PushObject instead.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_OtherRoleId_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCEndBangHuiChuanDao)o).OtherRoleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_OtherRoleId_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The (long) cast unboxes what CheckCLRTypes returns, so the slot must yield a boxed
            // Int64. Like the other assign callbacks, it returns the slot pointer unchanged.
            long @OtherRoleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCEndBangHuiChuanDao)o).OtherRoleId = @OtherRoleId;
            return ptr_of_this_method;
        }
    }
}
