/*
 * Exposes the public instance fields Type (int) and condition (string) of ConditionGiftsVO to
 * interpreted scripts. Each field is registered with a boxed getter and setter, plus a stack-slot
 * pair used when the interpreter accesses the field directly. The int travels as a raw Integer
 * slot, while the string goes through the managed-object list `__mStack`.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_ConditionGiftsVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ConditionGiftsVO);

            // The lookup name is case-sensitive, so "Type" and "condition" must match the field
            // declarations exactly.
            field = type.GetField("Type", flag);
            app.RegisterCLRFieldGetter(field, get_Type_0);
            app.RegisterCLRFieldSetter(field, set_Type_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Type_0, AssignFromStack_Type_0);
            field = type.GetField("condition", flag);
            app.RegisterCLRFieldGetter(field, get_condition_1);
            app.RegisterCLRFieldSetter(field, set_condition_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_condition_1, AssignFromStack_condition_1);


        }

        /// <summary>
        /// Casts `o` to ConditionGiftsVO; passing any other object fails with InvalidCastException.
        /// </summary>
        static object get_Type_0(ref object o)
        {
            return ((AldaRix.GameLogic.ConditionGiftsVO)o).Type;
        }
        /// <summary>
        /// Places the int in the slot as Integer and returns __ret + 1, having used exactly one
        /// slot.
        /// </summary>
        static StackObject* CopyToStack_Type_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ConditionGiftsVO)o).Type;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing requires a boxed int; a boxed long or short fails the cast.
        /// </summary>
        static void set_Type_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ConditionGiftsVO)o).Type = (System.Int32)v;
        }
        /// <summary>
        /// The raw Value is taken as the int with no conversion. The pointer is returned unmoved,
        /// because the caller manages the stack.
        /// </summary>
        static StackObject* AssignFromStack_Type_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @_Type = ptr_of_this_method->Value;

            ((AldaRix.GameLogic.ConditionGiftsVO)o).Type = @_Type;
            return ptr_of_this_method;
        }

        static object get_condition_1(ref object o)
        {
            return ((AldaRix.GameLogic.ConditionGiftsVO)o).condition;
        }
        /// <summary>
        /// The string reference is pushed via PushObject, which stores it through `__mStack`
        /// instead of the slot's Value.
        /// </summary>
        static StackObject* CopyToStack_condition_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ConditionGiftsVO)o).condition;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_condition_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.ConditionGiftsVO)o).condition = (System.String)v;
        }
        /// <summary>
        /// A null slot produces a null string, and CheckCLRTypes converts other slot contents to
        /// string before the cast.
        /// </summary>
        static StackObject* AssignFromStack_condition_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @_condition = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.ConditionGiftsVO)o).condition = @_condition;
            return ptr_of_this_method;
        }


    }
}
