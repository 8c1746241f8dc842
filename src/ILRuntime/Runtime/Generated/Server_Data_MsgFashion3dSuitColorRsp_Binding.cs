/*
 * Gives ILRuntime-interpreted code direct access to the two public fields of
 * Server.Data.MsgFashion3dSuitColorRsp. OperCode is an int exchanged through Integer StackObject
 * slots. F3dItemList is a List<MsgFashion3DItem> exchanged as an object held in __mStack. Register
 * must run on the AppDomain before interpreted code reads these fields, and unlike the request
 * bindings it registers no constructor.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgFashion3dSuitColorRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;

            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.MsgFashion3dSuitColorRsp);

            field = type.GetField("OperCode", flag);
            app.RegisterCLRFieldGetter(field, get_OperCode_0);
            app.RegisterCLRFieldSetter(field, set_OperCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OperCode_0, AssignFromStack_OperCode_0);

            // F3dItemList gets the same four delegates as OperCode, but its stack handlers go
            // through PushObject and ToObject.
            field = type.GetField("F3dItemList", flag);
            app.RegisterCLRFieldGetter(field, get_F3dItemList_1);
            app.RegisterCLRFieldSetter(field, set_F3dItemList_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_F3dItemList_1, AssignFromStack_F3dItemList_1);


        }



        static object get_OperCode_0(ref object o)
        {
            return ((Server.Data.MsgFashion3dSuitColorRsp)o).OperCode;
        }

        static StackObject* CopyToStack_OperCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3dSuitColorRsp)o).OperCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Example: OperCode 0 is pushed as Integer 0, and __ret + 1 becomes the next free
            // slot.
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast accepts only a boxed int; null throws NullReferenceException.
        /// </summary>
        static void set_OperCode_0(ref object o, object v)
        {
            ((Server.Data.MsgFashion3dSuitColorRsp)o).OperCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_OperCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value is taken as the int to store, without checking its ObjectType.
            System.Int32 @OperCode = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3dSuitColorRsp)o).OperCode = @OperCode;
            return ptr_of_this_method;
        }

        static object get_F3dItemList_1(ref object o)
        {
            return ((Server.Data.MsgFashion3dSuitColorRsp)o).F3dItemList;
        }

        static StackObject* CopyToStack_F3dItemList_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3dSuitColorRsp)o).F3dItemList;
            // The list reference goes into __mStack, and the returned pointer is the slot after
            // the one filled.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_F3dItemList_1(ref object o, object v)
        {
            ((Server.Data.MsgFashion3dSuitColorRsp)o).F3dItemList = (System.Collections.Generic.List<Server.Data.MsgFashion3DItem>)v;
        }

        static StackObject* AssignFromStack_F3dItemList_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the slot through __mStack and the domain, CheckCLRTypes adjusts
            // the value for List<MsgFashion3DItem>, and the explicit cast throws for any non-null
            // object of another type.
            System.Collections.Generic.List<Server.Data.MsgFashion3DItem> @F3dItemList = (System.Collections.Generic.List<Server.Data.MsgFashion3DItem>)typeof(System.Collections.Generic.List<Server.Data.MsgFashion3DItem>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.MsgFashion3dSuitColorRsp)o).F3dItemList = @F3dItemList;
            // The input pointer is returned as is, so this handler does not move the stack.
            return ptr_of_this_method;
        }



    }
}
