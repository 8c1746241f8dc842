/*
 * Binds the fields of Server.Data.SCPaiMaiBiddingRes for ILRuntime scripts: Ret, an int, and
 * ItemInfo, a Server.Data.BangHuiPaiMaiItemUIInfo reference. Register finds each public declared
 * field by reflection and installs an object-based getter and setter plus a stack copy and assign
 * pair. Ret moves through a slot's integer Value directly, while ItemInfo is pushed and read back
 * through the managed object list, so the two fields take different stack paths.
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
    unsafe class Server_Data_SCPaiMaiBiddingRes_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.SCPaiMaiBiddingRes);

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
            return ((Server.Data.SCPaiMaiBiddingRes)o).Ret;
        }

        static StackObject* CopyToStack_Ret_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCPaiMaiBiddingRes)o).Ret;
            // A Ret of -1, for example, is written as an Integer slot with Value -1 at __ret, and
            // __ret + 1 becomes the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs v to be a boxed int; any other boxed numeric type throws
        /// InvalidCastException.
        /// </summary>
        static void set_Ret_0(ref object o, object v)
        {
            ((Server.Data.SCPaiMaiBiddingRes)o).Ret = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Ret_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's type is not checked: it is read as an int whatever it holds, and the
            // pointer comes back unchanged.
            System.Int32 @Ret = (int)ptr_of_this_method->Value;
            ((Server.Data.SCPaiMaiBiddingRes)o).Ret = @Ret;
            return ptr_of_this_method;
        }

        static object get_ItemInfo_1(ref object o)
        {
            return ((Server.Data.SCPaiMaiBiddingRes)o).ItemInfo;
        }

        static StackObject* CopyToStack_ItemInfo_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCPaiMaiBiddingRes)o).ItemInfo;
            // PushObject records the ItemInfo reference through __mStack and returns the next
            // slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ItemInfo_1(ref object o, object v)
        {
            ((Server.Data.SCPaiMaiBiddingRes)o).ItemInfo = (Server.Data.BangHuiPaiMaiItemUIInfo)v;
        }

        static StackObject* AssignFromStack_ItemInfo_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is turned back into an object, and CheckCLRTypes adapts it to
            // BangHuiPaiMaiItemUIInfo before the cast. A value of an unrelated type makes the cast
            // throw.
            Server.Data.BangHuiPaiMaiItemUIInfo @ItemInfo = (Server.Data.BangHuiPaiMaiItemUIInfo)typeof(Server.Data.BangHuiPaiMaiItemUIInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.SCPaiMaiBiddingRes)o).ItemInfo = @ItemInfo;
            return ptr_of_this_method;
        }






    }
}
