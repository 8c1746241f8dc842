/*
 * Exposes the OperCode int field and the MsgF3dItem object field of
 * Server.Data.MsgFashion3dColorRsp to the ILRuntime interpreter. Register finds each field by name
 * and gives it a boxed getter and setter plus a pair that move the value between the field and a
 * StackObject slot. OperCode is stored inside the slot itself, while the MsgFashion3DItem
 * reference goes through the managed object list __mStack. No constructor redirection is
 * registered here.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgFashion3dColorRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // With these flags, GetField matches only public static or instance fields declared on
            // this type, not inherited ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.MsgFashion3dColorRsp);
            field = type.GetField("OperCode", flag);
            app.RegisterCLRFieldGetter(field, get_OperCode_0);
            app.RegisterCLRFieldSetter(field, set_OperCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OperCode_0, AssignFromStack_OperCode_0);
            field = type.GetField("MsgF3dItem", flag);
            app.RegisterCLRFieldGetter(field, get_MsgF3dItem_1);
            app.RegisterCLRFieldSetter(field, set_MsgF3dItem_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_MsgF3dItem_1, AssignFromStack_MsgF3dItem_1);


        }



        static object get_OperCode_0(ref object o)
        {
            return ((global::Server.Data.MsgFashion3dColorRsp)o).OperCode;
        }

        /// <summary>
        /// The slot at __ret is marked Integer and holds OperCode directly. For example, an
        /// OperCode of 3 gives Integer/3, and __ret + 1 is returned as the next free slot.
        /// </summary>
        static StackObject* CopyToStack_OperCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3dColorRsp)o).OperCode;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The cast unboxes v, so it must be a boxed Int32. Null or a boxed value of another
        /// numeric type throws.
        /// </summary>
        static void set_OperCode_0(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3dColorRsp)o).OperCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_OperCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @OperCode = ptr_of_this_method->Value;

            ((global::Server.Data.MsgFashion3dColorRsp)o).OperCode = @OperCode;
            return ptr_of_this_method;
        }

        static object get_MsgF3dItem_1(ref object o)
        {
            return ((global::Server.Data.MsgFashion3dColorRsp)o).MsgF3dItem;
        }

        /// <summary>
        /// MsgF3dItem is a reference, so PushObject stores it by way of __mStack instead of writing
        /// it into the slot's Value.
        /// </summary>
        static StackObject* CopyToStack_MsgF3dItem_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3dColorRsp)o).MsgF3dItem;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Unlike the int setter, this is a reference cast, so null is accepted and leaves the
        /// field null. An object of an unrelated type throws InvalidCastException.
        /// </summary>
        static void set_MsgF3dItem_1(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3dColorRsp)o).MsgF3dItem = (global::Server.Data.MsgFashion3DItem)v;
        }

        static StackObject* AssignFromStack_MsgF3dItem_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the object that the slot refers to, and CheckCLRTypes fits it to
            // MsgFashion3DItem before the cast. The pointer is returned unchanged, so the slot
            // stays on the stack.
            var @MsgF3dItem = (global::Server.Data.MsgFashion3DItem)typeof(global::Server.Data.MsgFashion3DItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.MsgFashion3dColorRsp)o).MsgF3dItem = @MsgF3dItem;
            return ptr_of_this_method;
        }


    }

    
}
