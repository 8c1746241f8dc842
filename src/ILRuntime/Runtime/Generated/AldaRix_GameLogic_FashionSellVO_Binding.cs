/*
 * Exposes FashionSellVO's two integer fields, CoinType and CoinNum, to code run by ILRuntime.
 * Register must run on the AppDomain before script code uses these fields. For each field it
 * records a getter and a setter on boxed objects, plus a pair that copies the int straight to or
 * from an interpreter stack slot. Both fields use handlers of the same shape; only the field they
 * touch differs.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_FashionSellVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.FashionSellVO);

            // With these flags, the lookup by name finds only public fields declared on
            // FashionSellVO. The suffixes _0 and _1 keep the two fields' handlers apart.
            field = type.GetField("CoinType", flag);
            app.RegisterCLRFieldGetter(field, get_CoinType_0);
            app.RegisterCLRFieldSetter(field, set_CoinType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_CoinType_0, AssignFromStack_CoinType_0);
            field = type.GetField("CoinNum", flag);
            app.RegisterCLRFieldGetter(field, get_CoinNum_1);
            app.RegisterCLRFieldSetter(field, set_CoinNum_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_CoinNum_1, AssignFromStack_CoinNum_1);


        }



        static object get_CoinType_0(ref object o)
        {
            // Returns the int boxed as an object, for callers that work through object values
            // rather than stack slots.
            return ((AldaRix.GameLogic.FashionSellVO)o).CoinType;
        }

        static StackObject* CopyToStack_CoinType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.FashionSellVO)o).CoinType;
            // The int goes into the slot itself rather than onto the managed stack, so exactly one
            // slot is used and the next one is returned.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast requires v to be a boxed int; any other boxed type throws
        /// InvalidCastException.
        /// </summary>
        static void set_CoinType_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.FashionSellVO)o).CoinType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_CoinType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // The slot's Value becomes the new field value; the pointer goes back as it came in.
            System.Int32 v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.FashionSellVO)o).CoinType = v;
            return ptr_of_this_method;
        }

        static object get_CoinNum_1(ref object o)
        {
            return ((AldaRix.GameLogic.FashionSellVO)o).CoinNum;
        }

        static StackObject* CopyToStack_CoinNum_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.FashionSellVO)o).CoinNum;
            // The slot is handled the same way as CoinType: it is tagged Integer and holds the raw
            // int.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// A boxed value that is not an int fails the unboxing cast here, just as it does in
        /// set_CoinType_0.
        /// </summary>
        static void set_CoinNum_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.FashionSellVO)o).CoinNum = (System.Int32)v;
        }

        static StackObject* AssignFromStack_CoinNum_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.FashionSellVO)o).CoinNum = v;
            return ptr_of_this_method;
        }

    }
}
