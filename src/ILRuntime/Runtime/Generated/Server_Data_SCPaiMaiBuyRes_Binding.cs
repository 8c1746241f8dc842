/*
 * Gives ILRuntime scripts field access to Server.Data.SCPaiMaiBuyRes, through its int Ret and its
 * BangHuiPaiMaiItemUIInfo ItemInfo. Register must run on the AppDomain before scripts use the
 * type. It looks up each field and registers boxed getter and setter delegates alongside stack
 * copy and assign delegates. The int travels in a slot's Value, and the reference travels through
 * the managed stack list.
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
    unsafe class Server_Data_SCPaiMaiBuyRes_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.SCPaiMaiBuyRes);

            // Ret must be a public field declared directly on SCPaiMaiBuyRes, because the flags
            // skip inherited members.
            field = type.GetField("Ret", flag);
            app.RegisterCLRFieldGetter(field, get_Ret_0);
            app.RegisterCLRFieldSetter(field, set_Ret_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Ret_0, AssignFromStack_Ret_0);
            field = type.GetField("ItemInfo", flag);
            app.RegisterCLRFieldGetter(field, get_ItemInfo_1);
            app.RegisterCLRFieldSetter(field, set_ItemInfo_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ItemInfo_1, AssignFromStack_ItemInfo_1);



        }


        static object get_Ret_0(ref object o)
        {
            return ((Server.Data.SCPaiMaiBuyRes)o).Ret;
        }

        static StackObject* CopyToStack_Ret_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCPaiMaiBuyRes)o).Ret;
            // Marks the slot as Integer and stores Ret in it, then returns __ret + 1 so the caller
            // sees one value pushed.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Ret_0(ref object o, object v)
        {
            ((Server.Data.SCPaiMaiBuyRes)o).Ret = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Ret_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Casting Value to int reads the slot as an integer without checking ObjectType. The
            // pointer is returned as it was given.
            System.Int32 @Ret = (int)ptr_of_this_method->Value;
            ((Server.Data.SCPaiMaiBuyRes)o).Ret = @Ret;
            return ptr_of_this_method;
        }

        static object get_ItemInfo_1(ref object o)
        {
            return ((Server.Data.SCPaiMaiBuyRes)o).ItemInfo;
        }

        static StackObject* CopyToStack_ItemInfo_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCPaiMaiBuyRes)o).ItemInfo;
            // ItemInfo is a reference, so PushObject is used instead of a raw Value write.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ItemInfo_1(ref object o, object v)
        {
            ((Server.Data.SCPaiMaiBuyRes)o).ItemInfo = (Server.Data.BangHuiPaiMaiItemUIInfo)v;
        }

        static StackObject* AssignFromStack_ItemInfo_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the slot into an object, and CheckCLRTypes adapts it to
            // BangHuiPaiMaiItemUIInfo before it is cast and stored.
            Server.Data.BangHuiPaiMaiItemUIInfo @ItemInfo = (Server.Data.BangHuiPaiMaiItemUIInfo)typeof(Server.Data.BangHuiPaiMaiItemUIInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.SCPaiMaiBuyRes)o).ItemInfo = @ItemInfo;
            return ptr_of_this_method;
        }






    }
}
