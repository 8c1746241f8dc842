/*
 * Exposes two public instance fields of StoreData to interpreted code. Register gives each field a
 * boxed getter and setter and a pair of stack-level accessors. The stack accessors move the raw
 * value straight into or out of a StackObject slot. The int selectedItemCount is stored as-is,
 * while the bool neverShowAgainDoubleDiamond is stored as the integer 1 or 0.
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
    unsafe class AldaRix_GameLogic_StoreData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.StoreData);
            FieldInfo field;
            // The names passed to GetField must match the field names on StoreData exactly, along
            // with the flags.
            field = type.GetField("selectedItemCount", flag);
            app.RegisterCLRFieldGetter(field, get_selectedItemCount_0);
            app.RegisterCLRFieldSetter(field, set_selectedItemCount_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_selectedItemCount_0, AssignFromStack_selectedItemCount_0);
            field = type.GetField("neverShowAgainDoubleDiamond", flag);
            app.RegisterCLRFieldGetter(field, get_neverShowAgainDoubleDiamond_1);
            app.RegisterCLRFieldSetter(field, set_neverShowAgainDoubleDiamond_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_neverShowAgainDoubleDiamond_1, AssignFromStack_neverShowAgainDoubleDiamond_1);


        }


        static object get_selectedItemCount_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.StoreData)o).selectedItemCount;
        }

        /// <summary>
        /// Writes the value into the slot at __ret and returns the slot after it. The caller's
        /// stack then sits one past the pushed value.
        /// </summary>
        static StackObject* CopyToStack_selectedItemCount_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.StoreData)o).selectedItemCount;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The boxed value must be a boxed int. Unboxing any other type, even a long, throws
        /// InvalidCastException.
        /// </summary>
        static void set_selectedItemCount_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.StoreData)o).selectedItemCount = (System.Int32)v;
        }

        /// <summary>
        /// Reads the new value from the slot at ptr_of_this_method and returns that same pointer.
        /// The slot is left as it is here.
        /// </summary>
        static StackObject* AssignFromStack_selectedItemCount_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @selectedItemCount = (System.Int32)ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.StoreData)o).selectedItemCount = @selectedItemCount;
            return ptr_of_this_method;
        }

        static object get_neverShowAgainDoubleDiamond_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.StoreData)o).neverShowAgainDoubleDiamond;
        }

        static StackObject* CopyToStack_neverShowAgainDoubleDiamond_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.StoreData)o).neverShowAgainDoubleDiamond;
            __ret->ObjectType = ObjectTypes.Integer;
            // A bool has no slot type of its own here, so it is stored as Integer: true becomes 1
            // and false becomes 0.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// The boxed value must be a bool; any other boxed type throws on unboxing.
        /// </summary>
        static void set_neverShowAgainDoubleDiamond_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.StoreData)o).neverShowAgainDoubleDiamond = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_neverShowAgainDoubleDiamond_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a stored 1 reads back as true. Any other value, such as 0 or 2, becomes false.
            System.Boolean @neverShowAgainDoubleDiamond = ptr_of_this_method->Value == 1;
            ((global::AldaRix.GameLogic.StoreData)o).neverShowAgainDoubleDiamond = @neverShowAgainDoubleDiamond;
            return ptr_of_this_method;
        }


    }
}
