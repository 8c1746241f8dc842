/*
 * Lets ILRuntime scripts construct Server.Data.MsgF3dSuitColorItem and access its three Int32
 * fields without reflection. For each public field, Register adds a boxed get_/set_ pair and a
 * CopyToStack_/AssignFromStack_ pair that moves the Int32 between the field and a single Integer
 * stack slot. It also looks up the parameterless constructor and redirects it to Ctor_0, so a
 * script's new MsgF3dSuitColorItem() runs that method. All accessors cast o to
 * MsgF3dSuitColorItem, so they depend on the interpreter passing an instance of that type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgF3dSuitColorItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.MsgF3dSuitColorItem);

            // Each field gets a getter, a setter and a stack binding, in the same order as in the
            // other bindings.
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


            // An empty Type array selects the constructor with no parameters. The null binder and
            // null modifiers keep the default matching rules.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            // From here on, the interpreter calls Ctor_0 whenever script code invokes this exact
            // ConstructorInfo.
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_FashionId_0(ref object o)
        {
            return ((Server.Data.MsgF3dSuitColorItem)o).FashionId;
        }

        /// <summary>
        /// With FashionId 5, the slot at __ret ends as ObjectType Integer with Value 5. The
        /// returned pointer is one slot higher and becomes the new stack top.
        /// </summary>
        static StackObject* CopyToStack_FashionId_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgF3dSuitColorItem)o).FashionId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32 exactly. A boxed long or short throws InvalidCastException on
        /// unboxing.
        /// </summary>
        static void set_FashionId_0(ref object o, object v)
        {
            ((Server.Data.MsgF3dSuitColorItem)o).FashionId = (System.Int32)v;
        }

        /// <summary>
        /// Takes the slot's Value as the Int32 without a type check, and returns the pointer
        /// unchanged for the caller to pop.
        /// </summary>
        static StackObject* AssignFromStack_FashionId_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @FashionId = (int)ptr_of_this_method->Value;
            ((Server.Data.MsgF3dSuitColorItem)o).FashionId = @FashionId;
            return ptr_of_this_method;
        }

        static object get_PrimaryColorId_1(ref object o)
        {
            return ((Server.Data.MsgF3dSuitColorItem)o).PrimaryColorId;
        }

        /// <summary>
        /// Same Integer-slot write as FashionId, applied to PrimaryColorId.
        /// </summary>
        static StackObject* CopyToStack_PrimaryColorId_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgF3dSuitColorItem)o).PrimaryColorId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_PrimaryColorId_1(ref object o, object v)
        {
            ((Server.Data.MsgF3dSuitColorItem)o).PrimaryColorId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_PrimaryColorId_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @PrimaryColorId = (int)ptr_of_this_method->Value;
            ((Server.Data.MsgF3dSuitColorItem)o).PrimaryColorId = @PrimaryColorId;
            return ptr_of_this_method;
        }

        static object get_SecondColorId_2(ref object o)
        {
            return ((Server.Data.MsgF3dSuitColorItem)o).SecondColorId;
        }

        /// <summary>
        /// Same Integer-slot write, applied to SecondColorId.
        /// </summary>
        static StackObject* CopyToStack_SecondColorId_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgF3dSuitColorItem)o).SecondColorId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SecondColorId_2(ref object o, object v)
        {
            ((Server.Data.MsgF3dSuitColorItem)o).SecondColorId = (System.Int32)v;
        }

        /// <summary>
        /// Mirrors AssignFromStack_FashionId_0 for SecondColorId.
        /// </summary>
        static StackObject* AssignFromStack_SecondColorId_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SecondColorId = (int)ptr_of_this_method->Value;
            ((Server.Data.MsgF3dSuitColorItem)o).SecondColorId = @SecondColorId;
            return ptr_of_this_method;
        }


        /// <summary>
        /// The constructor has no arguments, so Minus(__esp, 0) leaves __ret at the current top
        /// with nothing to pop. A fresh object is built on each call and pushed there, and the slot
        /// after it is returned as the new top.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new Server.Data.MsgF3dSuitColorItem();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
