/*
 * Lets interpreted ILRuntime code read and write the int fields FashionId and EquipType of
 * Server.Data.MsgFashion3DEquipReq, and create instances of it. For each field, Register installs
 * a boxed getter/setter pair and a pair that copy the value straight between the field and a
 * StackObject slot. It then redirects the public parameterless constructor to Ctor_0. The
 * delegates share no state: each one casts the object it is given to the message type, and the
 * numeric suffixes only keep the per-field method names apart.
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
    unsafe class Server_Data_MsgFashion3DEquipReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.MsgFashion3DEquipReq);
            field = type.GetField("FashionId", flag);
            app.RegisterCLRFieldGetter(field, get_FashionId_0);
            app.RegisterCLRFieldSetter(field, set_FashionId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FashionId_0, AssignFromStack_FashionId_0);
            field = type.GetField("EquipType", flag);
            app.RegisterCLRFieldGetter(field, get_EquipType_1);
            app.RegisterCLRFieldSetter(field, set_EquipType_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipType_1, AssignFromStack_EquipType_1);


            args = new Type[]{};
            // With an empty args array this finds the public parameterless constructor, which the
            // redirection then routes to Ctor_0.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        static object get_FashionId_0(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DEquipReq)o).FashionId;
        }

        /// <summary>
        /// An int fits in the slot itself, so the slot at __ret is marked Integer and given the
        /// value, and the pointer to the next slot is returned. For example, if FashionId is 12,
        /// the slot reads Integer/12 and __ret + 1 comes back.
        /// </summary>
        static StackObject* CopyToStack_FashionId_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DEquipReq)o).FashionId;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast needs v to be a boxed Int32 exactly. A boxed long or short throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        static void set_FashionId_0(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DEquipReq)o).FashionId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FashionId_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value already holds the int, so no type check or conversion is done. The pointer
            // comes back unchanged, which leaves the slot in place.
            var @FashionId = ptr_of_this_method->Value;

            ((global::Server.Data.MsgFashion3DEquipReq)o).FashionId = @FashionId;
            return ptr_of_this_method;
        }

        static object get_EquipType_1(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DEquipReq)o).EquipType;
        }

        /// <summary>
        /// This follows the same Integer-slot layout as FashionId. A negative EquipType such as -1
        /// is copied through as is.
        /// </summary>
        static StackObject* CopyToStack_EquipType_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DEquipReq)o).EquipType;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_EquipType_1(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DEquipReq)o).EquipType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_EquipType_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @EquipType = ptr_of_this_method->Value;

            ((global::Server.Data.MsgFashion3DEquipReq)o).EquipType = @EquipType;
            return ptr_of_this_method;
        }


        /// <summary>
        /// The constructor takes no arguments, so Minus(__esp, 0) leaves __ret equal to __esp and
        /// uses up no argument slots. The new instance is pushed there as an object reference.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.MsgFashion3DEquipReq();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }

    
}
