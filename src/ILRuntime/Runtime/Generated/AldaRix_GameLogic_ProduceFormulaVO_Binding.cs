/*
 * Exposes the ItemsID field of ProduceFormulaVO, a List<int>, to interpreted code. Register sets
 * up boxed getter and setter functions and direct stack copy and assign functions for it. Because
 * the field holds a reference, the stack functions pass the list through the interpreter's managed
 * object list rather than writing it into a slot's value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Method;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_ProduceFormulaVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.ProduceFormulaVO);

            // The name is matched exactly, and only on ProduceFormulaVO itself because of
            // DeclaredOnly.
            field = type.GetField("ItemsID", flag);
            app.RegisterCLRFieldGetter(field, get_ItemsID_0);
            app.RegisterCLRFieldSetter(field, set_ItemsID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ItemsID_0, AssignFromStack_ItemsID_0);


        }



        static object get_ItemsID_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.ProduceFormulaVO)o).ItemsID;
        }

        /// <summary>
        /// PushObject places the list, which may be null, on the stack at __ret and returns the
        /// slot after the pushed value.
        /// </summary>
        static StackObject* CopyToStack_ItemsID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::AldaRix.GameLogic.ProduceFormulaVO)o).ItemsID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or any List&lt;int&gt;. An object of another type throws
        /// InvalidCastException.
        /// </summary>
        static void set_ItemsID_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ProduceFormulaVO)o).ItemsID = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_ItemsID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the object that the slot refers to from __mStack. It is passed
            // through CheckCLRTypes for List<int> before the cast.
            System.Collections.Generic.List<System.Int32> @ItemsID = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ProduceFormulaVO)o).ItemsID = @ItemsID;
            return ptr_of_this_method;
        }



    }
}
