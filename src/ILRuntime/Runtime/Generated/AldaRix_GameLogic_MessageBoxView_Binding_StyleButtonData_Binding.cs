/*
 * Lets ILRuntime-interpreted code read, write and construct the nested type StyleButtonData, which
 * holds a string, an Action<MessageBoxView> and a bool. Register binds each of the three public
 * fields to an object-level getter and setter and to a stack-level copy and assign pair, then
 * redirects the parameterless constructor to Ctor_0. buttonText and onClick pass through __mStack,
 * while Enabled is kept in a slot's Value as 1 or 0.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_MessageBoxView_Binding_StyleButtonData_Binding
    {
        /// <summary>
        /// GetField uses the exact names below; because of DeclaredOnly, a field inherited from a
        /// base type of StyleButtonData would not be found.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.MessageBoxView.StyleButtonData);
            field = type.GetField("buttonText", flag);
            app.RegisterCLRFieldGetter(field, get_buttonText_0);
            app.RegisterCLRFieldSetter(field, set_buttonText_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_buttonText_0, AssignFromStack_buttonText_0);
            field = type.GetField("onClick", flag);
            app.RegisterCLRFieldGetter(field, get_onClick_1);
            app.RegisterCLRFieldSetter(field, set_onClick_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_onClick_1, AssignFromStack_onClick_1);
            // Enabled is a bool and so gets the Integer-slot handlers instead of the __mStack path
            // used by the other two fields.
            field = type.GetField("Enabled", flag);
            app.RegisterCLRFieldGetter(field, get_Enabled_2);
            app.RegisterCLRFieldSetter(field, set_Enabled_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Enabled_2, AssignFromStack_Enabled_2);


            args = new Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        static object get_buttonText_0(ref object o)
        {
            return ((AldaRix.GameLogic.MessageBoxView.StyleButtonData)o).buttonText;
        }

        /// <summary>
        /// PushObject keeps the string in __mStack and returns the slot just past the one it
        /// filled.
        /// </summary>
        static StackObject* CopyToStack_buttonText_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.MessageBoxView.StyleButtonData)o).buttonText;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_buttonText_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.MessageBoxView.StyleButtonData)o).buttonText = (System.String)v;
        }

        static StackObject* AssignFromStack_buttonText_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @buttonText = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.MessageBoxView.StyleButtonData)o).buttonText = @buttonText;
            return ptr_of_this_method;
        }

        static object get_onClick_1(ref object o)
        {
            return ((AldaRix.GameLogic.MessageBoxView.StyleButtonData)o).onClick;
        }

        static StackObject* CopyToStack_onClick_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.MessageBoxView.StyleButtonData)o).onClick;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or an Action&lt;MessageBoxView&gt;; any other object throws
        /// InvalidCastException.
        /// </summary>
        static void set_onClick_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.MessageBoxView.StyleButtonData)o).onClick = (System.Action<AldaRix.GameLogic.MessageBoxView>)v;
        }

        static StackObject* AssignFromStack_onClick_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject pulls the delegate back out of __mStack, and CheckCLRTypes fits it to
            // Action<MessageBoxView> before the cast and assignment.
            System.Action<AldaRix.GameLogic.MessageBoxView> @onClick = (System.Action<AldaRix.GameLogic.MessageBoxView>)typeof(System.Action<AldaRix.GameLogic.MessageBoxView>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.MessageBoxView.StyleButtonData)o).onClick = @onClick;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns Enabled boxed, since the object-level getter hands back an object.
        /// </summary>
        static object get_Enabled_2(ref object o)
        {
            return ((AldaRix.GameLogic.MessageBoxView.StyleButtonData)o).Enabled;
        }

        static StackObject* CopyToStack_Enabled_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.MessageBoxView.StyleButtonData)o).Enabled;
            __ret->ObjectType = ObjectTypes.Integer;
            // true is written as 1 and false as 0, which is the encoding AssignFromStack_Enabled_2
            // expects.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing to Boolean needs a boxed bool; null or a boxed int throws.
        /// </summary>
        static void set_Enabled_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.MessageBoxView.StyleButtonData)o).Enabled = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_Enabled_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Compared against 1 exactly: a Value of 1 enables the button, while 0, 2 or any other
            // number leaves Enabled false.
            System.Boolean @Enabled = ptr_of_this_method->Value == 1;

            ((AldaRix.GameLogic.MessageBoxView.StyleButtonData)o).Enabled = Enabled;
            // Returns the same pointer; moving the stack position is left to whatever called this
            // handler.
            return ptr_of_this_method;
        }


        /// <summary>
        /// Creates StyleButtonData with no arguments; Minus(__esp, 0) yields __esp, so the instance
        /// is pushed through __mStack at the current top and the next slot is returned.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new AldaRix.GameLogic.MessageBoxView.StyleButtonData();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
