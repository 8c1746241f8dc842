/*
 * Binds the three int fields FashionId, PrimaryColorId and SecondColorId of
 * Server.Data.MsgFashion3dColorReq, together with its parameterless constructor, for the ILRuntime
 * interpreter. Register looks up each field by name and registers a boxed getter and setter for
 * it, plus CopyToStack and AssignFromStack delegates that work on raw StackObject slots. Last, it
 * redirects the constructor to Ctor_0. Each delegate casts the object it receives to the message
 * type, and the delegates keep no shared state.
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
    unsafe class Server_Data_MsgFashion3dColorReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly together with Public means that only public fields written on this
            // class are matched, and not fields from a base class.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.MsgFashion3dColorReq);
            // Each field is looked up on its own, so a name that matches no public declared field
            // makes GetField return null for that field alone.
            field = type.GetField("FashionId", flag);
            app.RegisterCLRFieldGetter(field, get_FashionId_0);
            app.RegisterCLRFieldSetter(field, set_FashionId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FashionId_0, AssignFromStack_FashionId_0);
            field = type.GetField("PrimaryColorId", flag);
            app.RegisterCLRFieldGetter(field, get_PrimaryColorId_1);
            app.RegisterCLRFieldSetter(field, set_PrimaryColorId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_PrimaryColorId_1, AssignFromStack_PrimaryColorId_1);
            field = type.GetField("SecondColorId", flag);
            app.RegisterCLRFieldGetter(field, get_SecondColorId_2);
            app.RegisterCLRFieldSetter(field, set_SecondColorId_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_SecondColorId_2, AssignFromStack_SecondColorId_2);


            // The empty args array selects the public constructor that takes no parameters.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        static object get_FashionId_0(ref object o)
        {
            return ((global::Server.Data.MsgFashion3dColorReq)o).FashionId;
        }

        /// <summary>
        /// The int goes straight into the slot at __ret, marked Integer, and __ret + 1 is returned
        /// as the new top. A FashionId of 5 leaves Integer/5 in that slot.
        /// </summary>
        static StackObject* CopyToStack_FashionId_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3dColorReq)o).FashionId;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The (System.Int32) cast unboxes, so v has to be a boxed int. Any other boxed numeric
        /// type throws InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        static void set_FashionId_0(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3dColorReq)o).FashionId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FashionId_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is taken directly from the slot's Value with no type check, and
            // ptr_of_this_method is returned unchanged rather than advanced.
            var @FashionId = ptr_of_this_method->Value;

            ((global::Server.Data.MsgFashion3dColorReq)o).FashionId = @FashionId;
            return ptr_of_this_method;
        }

        static object get_PrimaryColorId_1(ref object o)
        {
            return ((global::Server.Data.MsgFashion3dColorReq)o).PrimaryColorId;
        }

        static StackObject* CopyToStack_PrimaryColorId_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // PrimaryColorId is read from the cast object and then written into the slot the same
            // way FashionId is, as an Integer.
            var result_of_this_method = ((global::Server.Data.MsgFashion3dColorReq)o).PrimaryColorId;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_PrimaryColorId_1(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3dColorReq)o).PrimaryColorId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_PrimaryColorId_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Any int in the slot, including 0 or a negative number, is stored into PrimaryColorId
            // without a range check.
            var @PrimaryColorId = ptr_of_this_method->Value;

            ((global::Server.Data.MsgFashion3dColorReq)o).PrimaryColorId = @PrimaryColorId;
            return ptr_of_this_method;
        }

        static object get_SecondColorId_2(ref object o)
        {
            return ((global::Server.Data.MsgFashion3dColorReq)o).SecondColorId;
        }

        static StackObject* CopyToStack_SecondColorId_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // After writing SecondColorId, the returned __ret + 1 is where the interpreter puts
            // its next value.
            var result_of_this_method = ((global::Server.Data.MsgFashion3dColorReq)o).SecondColorId;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SecondColorId_2(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3dColorReq)o).SecondColorId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_SecondColorId_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with the other int fields, the value comes from Value and the same pointer is
            // handed back.
            var @SecondColorId = ptr_of_this_method->Value;

            ((global::Server.Data.MsgFashion3dColorReq)o).SecondColorId = @SecondColorId;
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Because no argument slots are taken, __ret is the current stack top, and the new
            // object is pushed there.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.MsgFashion3dColorReq();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }

    
}
