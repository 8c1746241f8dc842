/*
 * Gives interpreted ILRuntime code reflection-free access to
 * Server.Data.MsgFashion3DSlotExtPropReq: its three Int32 fields SlotId, OperType and FashionId,
 * plus its parameterless constructor. Register resolves each field once, installs a boxed getter
 * and setter and a stack-based copy/assign pair, and then redirects the constructor to Ctor_0. The
 * stack accessors move values through the Value of a StackObject tagged Integer, while the object
 * accessors box and unbox Int32.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgFashion3DSlotExtPropReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.MsgFashion3DSlotExtPropReq);

            // GetField returns null when no public field by this name is declared on the type
            // itself, because DeclaredOnly excludes inherited members.
            field = type.GetField("SlotId", flag);
            app.RegisterCLRFieldGetter(field, get_SlotId_0);
            app.RegisterCLRFieldSetter(field, set_SlotId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SlotId_0, AssignFromStack_SlotId_0);

            field = type.GetField("OperType", flag);
            app.RegisterCLRFieldGetter(field, get_OperType_1);
            app.RegisterCLRFieldSetter(field, set_OperType_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_OperType_1, AssignFromStack_OperType_1);
            field = type.GetField("FashionId", flag);
            app.RegisterCLRFieldGetter(field, get_FashionId_2);
            app.RegisterCLRFieldSetter(field, set_FashionId_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_FashionId_2, AssignFromStack_FashionId_2);

            // The empty Type array picks the public constructor with no parameters, so only a
            // no-argument new of this type is redirected.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }



        /// <summary>
        /// o must be a MsgFashion3DSlotExtPropReq, and the Int32 comes back boxed.
        /// </summary>
        static object get_SlotId_0(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DSlotExtPropReq)o).SlotId;
        }

        /// <summary>
        /// Fills one slot and returns the next one, so the caller continues at __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_SlotId_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DSlotExtPropReq)o).SlotId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unbox needs exactly a boxed Int32; any other boxed numeric type throws
        /// InvalidCastException.
        /// </summary>
        static void set_SlotId_0(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DSlotExtPropReq)o).SlotId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_SlotId_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value is cast to Int32 and stored; the slot's ObjectType is not checked
            // first.
            var @SlotId = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.MsgFashion3DSlotExtPropReq)o).SlotId = @SlotId;
            // The same pointer is returned because nothing is pushed.
            return ptr_of_this_method;
        }



        static object get_OperType_1(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DSlotExtPropReq)o).OperType;
        }

        static StackObject* CopyToStack_OperType_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DSlotExtPropReq)o).OperType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_OperType_1(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DSlotExtPropReq)o).OperType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_OperType_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @OperType = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.MsgFashion3DSlotExtPropReq)o).OperType = @OperType;
            return ptr_of_this_method;
        }



        static object get_FashionId_2(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DSlotExtPropReq)o).FashionId;
        }

        static StackObject* CopyToStack_FashionId_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DSlotExtPropReq)o).FashionId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_FashionId_2(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DSlotExtPropReq)o).FashionId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FashionId_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @FashionId = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.MsgFashion3DSlotExtPropReq)o).FashionId = @FashionId;
            return ptr_of_this_method;
        }




        /// <summary>
        /// The constructor has no parameters, so nothing is popped and Minus(__esp, 0) equals
        /// __esp. PushObject writes the new message into that slot and returns the pointer just
        /// past it.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.MsgFashion3DSlotExtPropReq();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
