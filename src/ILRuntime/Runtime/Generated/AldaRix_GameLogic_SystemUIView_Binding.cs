/*
 * Routes interpreted ILRuntime calls on SystemUIView to the real methods and gives interpreted
 * code direct access to two of its public fields. Register finds five public methods by exact
 * parameter lists and redirects each to a handler. Each handler pulls the instance and any
 * arguments off the interpreter stack, invokes the method and winds the stack back to where the
 * instance sat, since none of the handlers pushes a return value. The two fields, a System.Action
 * and a MoneyMenu, get boxed getters and setters plus stack handlers that pass the reference
 * through the managed object list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_SystemUIView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.SystemUIView);
            // The empty argument arrays match only the parameterless overloads of ShowCloseState,
            // ShowReturnState and DisplayHelpBtn.
            args = new Type[] { };
            method = type.GetMethod("ShowCloseState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ShowCloseState_0);
            args = new Type[] { };
            method = type.GetMethod("ShowReturnState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ShowReturnState_1);
            // SetTitle is matched by two string parameters; an overload with any other parameter
            // types would not be picked up by this lookup.
            args = new Type[] { typeof(System.String), typeof(System.String) };
            method = type.GetMethod("SetTitle", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetTitle_2);
            args = new Type[] { };
            method = type.GetMethod("DisplayHelpBtn", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, DisplayHelpBtn_3);
            args = new Type[] { typeof(System.Boolean) };
            method = type.GetMethod("SetTopPanelVis", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetTopPanelVis_4);

            // Field lookups use the same flags, so OnReturnEvent and mMoneyMenu are found only
            // while they are public and declared on SystemUIView itself.
            field = type.GetField("OnReturnEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OnReturnEvent_0);
            app.RegisterCLRFieldSetter(field, set_OnReturnEvent_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OnReturnEvent_0, AssignFromStack_OnReturnEvent_0);
            field = type.GetField("mMoneyMenu", flag);
            app.RegisterCLRFieldGetter(field, get_mMoneyMenu_1);
            app.RegisterCLRFieldSetter(field, set_mMoneyMenu_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_mMoneyMenu_1, AssignFromStack_mMoneyMenu_1);


        }


        /// <summary>
        /// The instance is the only argument, at __esp - 1. With nothing to return, the handler
        /// returns __ret, the slot the instance occupied, which drops it from the stack.
        /// </summary>
        static StackObject* ShowCloseState_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.SystemUIView instance_of_this_method = (AldaRix.GameLogic.SystemUIView)typeof(AldaRix.GameLogic.SystemUIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ShowCloseState();

            return __ret;
        }

        static StackObject* ShowReturnState_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.SystemUIView instance_of_this_method = (AldaRix.GameLogic.SystemUIView)typeof(AldaRix.GameLogic.SystemUIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ShowReturnState();

            return __ret;
        }

        /// <summary>
        /// Arguments sit on the stack in call order: the instance at __esp - 3, prefix at __esp - 2
        /// and assetName at __esp - 1. They are read from the top down, last parameter first, and
        /// __ret = __esp - 3 removes all three slots once the call returns.
        /// </summary>
        static StackObject* SetTitle_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String assetName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.String prefix = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameLogic.SystemUIView instance_of_this_method = (AldaRix.GameLogic.SystemUIView)typeof(AldaRix.GameLogic.SystemUIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The parameters go back in declared order, prefix then assetName, even though they
            // were read in reverse.
            instance_of_this_method.SetTitle(prefix, assetName);

            return __ret;
        }

        static StackObject* DisplayHelpBtn_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.SystemUIView instance_of_this_method = (AldaRix.GameLogic.SystemUIView)typeof(AldaRix.GameLogic.SystemUIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.DisplayHelpBtn();

            return __ret;
        }

        /// <summary>
        /// Two slots are in use: the instance at __esp - 2 and the bool at __esp - 1, so __ret pops
        /// both.
        /// </summary>
        static StackObject* SetTopPanelVis_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The bool travels as an integer in the slot's Value, and only 1 counts as true. No
            // Free call is made for this slot, unlike the instance slot below.
            System.Boolean vis = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.SystemUIView instance_of_this_method = (AldaRix.GameLogic.SystemUIView)typeof(AldaRix.GameLogic.SystemUIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetTopPanelVis(vis);

            return __ret;
        }


        /// <summary>
        /// Returns the delegate as object; a null OnReturnEvent comes back as null.
        /// </summary>
        static object get_OnReturnEvent_0(ref object o)
        {
            return ((AldaRix.GameLogic.SystemUIView)o).OnReturnEvent;
        }

        /// <summary>
        /// The delegate is pushed through __mStack like any other reference, and the returned
        /// pointer is one slot past __ret.
        /// </summary>
        static StackObject* CopyToStack_OnReturnEvent_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SystemUIView)o).OnReturnEvent;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or a System.Action; a delegate of any other type throws
        /// InvalidCastException.
        /// </summary>
        static void set_OnReturnEvent_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.SystemUIView)o).OnReturnEvent = (System.Action)v;
        }

        /// <summary>
        /// The field is replaced by plain assignment, so any handler stored earlier is overwritten
        /// rather than combined with the new one.
        /// </summary>
        static StackObject* AssignFromStack_OnReturnEvent_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Action @OnReturnEvent = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.SystemUIView)o).OnReturnEvent = @OnReturnEvent;
            return ptr_of_this_method;
        }

        static object get_mMoneyMenu_1(ref object o)
        {
            return ((AldaRix.GameLogic.SystemUIView)o).mMoneyMenu;
        }

        /// <summary>
        /// Copies the MoneyMenu reference, possibly null, onto the stack through __mStack.
        /// </summary>
        static StackObject* CopyToStack_mMoneyMenu_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SystemUIView)o).mMoneyMenu;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be null or a MoneyMenu, or the cast throws.
        /// </summary>
        static void set_mMoneyMenu_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.SystemUIView)o).mMoneyMenu = (AldaRix.GameLogic.MoneyMenu)v;
        }

        /// <summary>
        /// CheckCLRTypes coerces the stack object to MoneyMenu before assignment; the pointer is
        /// returned unchanged for the caller to manage.
        /// </summary>
        static StackObject* AssignFromStack_mMoneyMenu_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.MoneyMenu @mMoneyMenu = (AldaRix.GameLogic.MoneyMenu)typeof(AldaRix.GameLogic.MoneyMenu).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.SystemUIView)o).mMoneyMenu = @mMoneyMenu;
            return ptr_of_this_method;
        }

    }
}
