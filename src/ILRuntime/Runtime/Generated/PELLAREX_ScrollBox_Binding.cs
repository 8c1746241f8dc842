/*
 * Lets interpreted script code call a fixed set of ScrollBox members directly, without looking
 * them up by reflection on each call. Register finds each public member declared on ScrollBox by
 * name and exact parameter types, and pairs it with a static handler in this class. It does the
 * same for the OnScroll field and for array creation. When the interpreter calls a handler, the
 * handler reads the receiver and arguments from the stack slots below __esp and frees the object
 * slots. It then calls the real member, writes any result at __ret and returns the stack pointer
 * at which the caller continues.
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
    internal partial class PELLAREX_ScrollBox_Binding
    {
        /// <summary>
        /// Must run once against the AppDomain before script calls can reach the handlers below.
        /// Each lookup sets args to the exact parameter list, so GetMethod picks one overload by
        /// signature. The numeric suffix on each handler follows the order in which it is
        /// registered here.
        /// </summary>
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members declared on ScrollBox itself, so a
            // member that ScrollBox only inherits is not matched.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            // Reused for every lookup below; each GetMethod result overwrites the previous one
            // once its redirection is registered.
            MethodBase method;
            FieldInfo field;
            System.Type[] args;
            Type type = typeof(PELLAREX.ScrollBox);
            // An empty array selects the parameterless ScrollToStart overload.
            args = new Type[] { };
            method = type.GetMethod("ScrollToStart", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ScrollToStart_0);
            // The order in this array must match the parameter order of ScrollWidgetIntoView,
            // because GetMethod matches types position by position; the handler reads these three
            // values back in reverse.
            args = new Type[] { typeof(PELLAREX.PrefabWidget), typeof(System.Boolean), typeof(PELLAREX.EDescendantScrollDestination) };
            method = type.GetMethod("ScrollWidgetIntoView", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ScrollWidgetIntoView_1);
            args = new Type[] { typeof(PELLAREX.PrefabWidget), typeof(PELLAREX.EHorizontalAlignment), typeof(PELLAREX.EVerticalAlignment) };
            method = type.GetMethod("AddChildToScrollBox", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, AddChildToScrollBox_2);
            // Same shape as the ScrollWidgetIntoView lookup but with Widget as the first parameter
            // type, for a separately named method.
            args = new Type[] { typeof(PELLAREX.Widget), typeof(System.Boolean), typeof(PELLAREX.EDescendantScrollDestination) };
            method = type.GetMethod("ScrollWidgetIntoViewWidget", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ScrollWidgetIntoViewWidget_3);
            args = new Type[] { };
            method = type.GetMethod("GetScrollViewFraction", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetScrollViewFraction_4);
            args = new Type[] { };
            method = type.GetMethod("GetScrollViewOffsetFraction", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetScrollViewOffsetFraction_5);
            // Single is the only parameter; SetScrollOffset_6 reads it as a float from the top
            // slot.
            args = new Type[] { typeof(System.Single) };
            method = type.GetMethod("SetScrollOffset", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetScrollOffset_6);
            args = new Type[] { };
            method = type.GetMethod("ScrollToEnd", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ScrollToEnd_7);
            args = new Type[] { };
            method = type.GetMethod("GetScrollOffset", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetScrollOffset_8);
            args = new Type[] { };
            method = type.GetMethod("GetScrollOffsetOfEnd", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetScrollOffsetOfEnd_9);

            // OnScroll is a field, not a method, so it gets two kinds of access: getter and setter
            // delegates that work on boxed objects, and copy/assign handlers that move the value
            // directly between the field and an interpreter slot.
            field = type.GetField("OnScroll", flag);
            app.RegisterCLRFieldGetter(field, get_OnScroll_0);
            app.RegisterCLRFieldSetter(field, set_OnScroll_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OnScroll_0, AssignFromStack_OnScroll_0);

            // Lets the interpreter allocate a ScrollBox[] of the requested length s through a
            // typed delegate.
            app.RegisterCLRCreateArrayInstance(type, s => new PELLAREX.ScrollBox[s]);
        }

        /// <summary>
        /// The only slot is the receiver at __esp-1, and __ret points at that same slot. Returning
        /// it pops the receiver and pushes nothing for this void call.
        /// </summary>
        static unsafe StackObject* ScrollToStart_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            //PELLAREX.ScrollBox instance_of_this_method
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject fetches the object the slot refers to through __mStack, and CheckCLRTypes
            // converts it to the declared type before the cast. A slot holding something other
            // than a ScrollBox makes the cast throw InvalidCastException, and a null receiver
            // throws at the call below.
            PELLAREX.ScrollBox instance_of_this_method = (PELLAREX.ScrollBox)typeof(PELLAREX.ScrollBox).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The receiver is already held in a local, so its slot is released before the call.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ScrollToStart();

            return __ret;
        }

        /// <summary>
        /// Four slots are used, with the last argument on top: scrollRule at __esp-1, animated at
        /// __esp-2, childWidget at __esp-3 and the receiver at __esp-4. __ret is __esp-4, so after
        /// the call the stack top drops back to where the receiver was and nothing is returned.
        /// </summary>
        static unsafe StackObject* ScrollWidgetIntoView_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);
            //PELLAREX.EDescendantScrollDestination scrollRule
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The slot's value is turned back into an EDescendantScrollDestination by
            // CheckCLRTypes before the cast.
            PELLAREX.EDescendantScrollDestination scrollRule = (PELLAREX.EDescendantScrollDestination)typeof(PELLAREX.EDescendantScrollDestination).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            //System.Boolean animated
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The boolean is read straight from the slot's Value field: 1 gives true and any other
            // value gives false. This slot is not passed to Free.
            System.Boolean animated = ptr_of_this_method->Value == 1;
            //PELLAREX.PrefabWidget childWidget
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            PELLAREX.PrefabWidget childWidget = (PELLAREX.PrefabWidget)typeof(PELLAREX.PrefabWidget).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            //PELLAREX.ScrollBox instance_of_this_method
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            PELLAREX.ScrollBox instance_of_this_method = (PELLAREX.ScrollBox)typeof(PELLAREX.ScrollBox).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are passed in declaration order even though they were read from the top of
            // the stack downward.
            instance_of_this_method.ScrollWidgetIntoView(childWidget, animated, scrollRule);

            return __ret;
        }

        /// <summary>
        /// Same four-slot layout as ScrollWidgetIntoView_1: vertAlign on top, then horizAlign, then
        /// widget, then the receiver. __ret is __esp-4, so this void call pops all four slots.
        /// </summary>
        static unsafe StackObject* AddChildToScrollBox_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);
            //PELLAREX.EVerticalAlignment vertAlign
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            PELLAREX.EVerticalAlignment vertAlign = (PELLAREX.EVerticalAlignment)typeof(PELLAREX.EVerticalAlignment).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            //PELLAREX.EHorizontalAlignment horizAlign
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            PELLAREX.EHorizontalAlignment horizAlign = (PELLAREX.EHorizontalAlignment)typeof(PELLAREX.EHorizontalAlignment).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            //PELLAREX.PrefabWidget widget
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            PELLAREX.PrefabWidget widget = (PELLAREX.PrefabWidget)typeof(PELLAREX.PrefabWidget).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            //PELLAREX.ScrollBox instance_of_this_method
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            PELLAREX.ScrollBox instance_of_this_method = (PELLAREX.ScrollBox)typeof(PELLAREX.ScrollBox).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.AddChildToScrollBox(widget, horizAlign, vertAlign);

            return __ret;
        }

        /// <summary>
        /// Mirrors ScrollWidgetIntoView_1 slot for slot; only the third slot is read as a Widget,
        /// and a different method is called.
        /// </summary>
        static unsafe StackObject* ScrollWidgetIntoViewWidget_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);
            //PELLAREX.EDescendantScrollDestination scrollRule
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            PELLAREX.EDescendantScrollDestination scrollRule = (PELLAREX.EDescendantScrollDestination)typeof(PELLAREX.EDescendantScrollDestination).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            //System.Boolean animated
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Boolean animated = ptr_of_this_method->Value == 1;
            //PELLAREX.Widget Widget
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            PELLAREX.Widget Widget = (PELLAREX.Widget)typeof(PELLAREX.Widget).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            //PELLAREX.ScrollBox instance_of_this_method
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            PELLAREX.ScrollBox instance_of_this_method = (PELLAREX.ScrollBox)typeof(PELLAREX.ScrollBox).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ScrollWidgetIntoViewWidget(Widget, animated, scrollRule);

            return __ret;
        }
        /// <summary>
        /// Same single-slot pattern as ScrollToStart_0: the receiver is popped and nothing is
        /// pushed.
        /// </summary>
        static unsafe StackObject* ScrollToEnd_7(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            //PELLAREX.ScrollBox instance_of_this_method
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            PELLAREX.ScrollBox instance_of_this_method = (PELLAREX.ScrollBox)typeof(PELLAREX.ScrollBox).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ScrollToEnd();

            return __ret;
        }



        /// <summary>
        /// Boxed getter used when the field is read through the registered getter rather than
        /// through a stack slot; o must hold a ScrollBox or the cast throws.
        /// </summary>
        static object get_OnScroll_0(ref object o)
        {
            return ((PELLAREX.ScrollBox)o).OnScroll;
        }

        /// <summary>
        /// Reads OnScroll and pushes it into the slot at __ret, returning the slot after it as the
        /// new stack top.
        /// </summary>
        static unsafe StackObject* CopyToStack_OnScroll_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((PELLAREX.ScrollBox)o).OnScroll;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be an Action&lt;float&gt; or null; any other object makes the cast throw.
        /// </summary>
        static void set_OnScroll_0(ref object o, object v)
        {
            ((PELLAREX.ScrollBox)o).OnScroll = (System.Action<System.Single>)v;
        }

        /// <summary>
        /// Takes the new delegate from the slot at ptr_of_this_method, converts it with
        /// CheckCLRTypes and stores it on the field. The pointer is returned unchanged, and the
        /// slot is not freed here.
        /// </summary>
        static unsafe StackObject* AssignFromStack_OnScroll_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Action<System.Single> @OnScroll = (System.Action<System.Single>)typeof(System.Action<System.Single>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((PELLAREX.ScrollBox)o).OnScroll = @OnScroll;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Parameterless getter: the receiver at __esp-1 is read and freed, and the result
        /// overwrites that same slot. One value goes in and one comes out, so the stack depth does
        /// not change.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetScrollViewFraction_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.ScrollBox instance_of_this_method = (global::PELLAREX.ScrollBox)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.ScrollBox), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetScrollViewFraction();
            // PushObject writes the result at __ret and returns the following slot as the new top.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same receiver-in, result-out pattern as GetScrollViewFraction_4, calling
        /// GetScrollViewOffsetFraction instead.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetScrollViewOffsetFraction_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.ScrollBox instance_of_this_method = (global::PELLAREX.ScrollBox)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.ScrollBox), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetScrollViewOffsetFraction();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Two slots are used: the float at __esp-1 and the receiver at __esp-2. __ret is __esp-2,
        /// so both are popped and nothing is pushed.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetScrollOffset_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The float goes through ToObject and CheckCLRTypes like the object arguments do, and
            // is then unboxed by the cast to float.
            float @newScrollOffset = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.ScrollBox instance_of_this_method = (global::PELLAREX.ScrollBox)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.ScrollBox), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Both slots are already freed at this point, so they stay released even if
            // SetScrollOffset throws.
            instance_of_this_method.SetScrollOffset(@newScrollOffset);
            return __ret;
        }

        /// <summary>
        /// Same receiver-in, result-out pattern as GetScrollViewFraction_4, calling
        /// GetScrollOffset.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetScrollOffset_8(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.ScrollBox instance_of_this_method = (global::PELLAREX.ScrollBox)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.ScrollBox), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetScrollOffset();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same pattern again for GetScrollOffsetOfEnd: the receiver slot at __esp-1 is replaced by
        /// the result.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetScrollOffsetOfEnd_9(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.ScrollBox instance_of_this_method = (global::PELLAREX.ScrollBox)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.ScrollBox), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetScrollOffsetOfEnd();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
