/*
 * Gives interpreted code direct access to StoreGoodsItemIndexData. Register binds the public int
 * field targetGoodsId through boxed and stack-level accessors, and sends the public parameterless
 * constructor through Ctor_0. The stack accessors copy the int into or out of a StackObject slot's
 * Value, tagged as Integer. Ctor_0 builds the object as a host instance and pushes it onto the
 * interpreter stack.
 */
using AldaRix;
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_StoreGoodsItemIndexData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.StoreGoodsItemIndexData);
            // GetField finds the field only if this name matches the declared field and the flags
            // allow it.
            field = type.GetField("targetGoodsId", flag);
            app.RegisterCLRFieldGetter(field, get_targetGoodsId_0);
            app.RegisterCLRFieldSetter(field, set_targetGoodsId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_targetGoodsId_0, AssignFromStack_targetGoodsId_0);

            // An empty type array selects the constructor with no parameters.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        static object get_targetGoodsId_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.StoreGoodsItemIndexData)o).targetGoodsId;
        }

        static StackObject* CopyToStack_targetGoodsId_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.StoreGoodsItemIndexData)o).targetGoodsId;
            __ret->ObjectType = ObjectTypes.Integer;
            // The int is stored unchanged. For example, 42 becomes Value 42 with ObjectType
            // Integer.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Only a boxed int is accepted. Other boxed numeric types throw on unboxing.
        /// </summary>
        static void set_targetGoodsId_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.StoreGoodsItemIndexData)o).targetGoodsId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_targetGoodsId_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read as-is, and the slot's ObjectType is not checked first.
            System.Int32 @targetGoodsId = (System.Int32)ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.StoreGoodsItemIndexData)o).targetGoodsId = @targetGoodsId;
            return ptr_of_this_method;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments on the stack, the result slot is __esp itself, so the new object
            // is pushed on top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::AldaRix.GameLogic.StoreGoodsItemIndexData();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
