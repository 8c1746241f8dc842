/*
 * Gives interpreted code direct access to the content, laveSecond and onTimerFinish fields of the
 * host MessageBoxStyleData0 type, and to its parameterless constructor. Register finds each public
 * field once and gives the domain a boxed getter and setter for it. It also gives a pair of
 * methods that moves the value straight between the field and an interpreter stack slot. The int
 * field uses only the slot's Value, while the string and the Action go through the object list
 * __mStack. Ctor_0 answers `new MessageBoxStyleData0()` in script by building the host object and
 * pushing it onto the stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;
using System.Runtime.CompilerServices;
using ILRuntime.Runtime;
namespace ILRuntime.Runtime.Generated
{
    internal class AldaRix_GameLogic_MessageBoxView_Binding_MessageBoxStyleData0_Binding
    {
        public unsafe static void Register(global::ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly without NonPublic means only public members declared on
            // MessageBoxStyleData0 itself are found. A field inherited or made non-public would
            // make GetField return null.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData0);
            // The case-sensitive name must match the field declaration exactly.
            field = type.GetField("content", flag);
            app.RegisterCLRFieldGetter(field, get_content_0);
            app.RegisterCLRFieldSetter(field, set_content_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_content_0, AssignFromStack_content_0);
            field = type.GetField("laveSecond", flag);
            app.RegisterCLRFieldGetter(field, get_laveSecond_1);
            app.RegisterCLRFieldSetter(field, set_laveSecond_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_laveSecond_1, AssignFromStack_laveSecond_1);
            field = type.GetField("onTimerFinish", flag);
            app.RegisterCLRFieldGetter(field, get_onTimerFinish_2);
            app.RegisterCLRFieldSetter(field, set_onTimerFinish_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_onTimerFinish_2, AssignFromStack_onTimerFinish_2);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }



        static object get_content_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData0)o).content;
        }

        /// <summary>
        /// Strings are objects, so PushObject stores the value at __ret through __mStack and
        /// returns the next slot.
        /// </summary>
        static unsafe StackObject* CopyToStack_content_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData0)o).content;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_content_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData0)o).content = (System.String)v;
        }

        static unsafe StackObject* AssignFromStack_content_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is turned back into an object and passed through CheckCLRTypes. The result
            // must be a string or null, or the cast throws.
            System.String @content = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData0)o).content = @content;
            return ptr_of_this_method;
        }

        static object get_laveSecond_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData0)o).laveSecond;
        }

        static unsafe StackObject* CopyToStack_laveSecond_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData0)o).laveSecond;
            // The int is written in place as an Integer slot, and __ret + 1 is returned as the new
            // top.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Only an exact boxed Int32 unboxes here; a boxed long or short throws
        /// InvalidCastException.
        /// </summary>
        static void set_laveSecond_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData0)o).laveSecond = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_laveSecond_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes the slot's raw Value with no type check, so the slot must hold an integer, and
            // it leaves the stack pointer where it was.
            System.Int32 @laveSecond = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData0)o).laveSecond = laveSecond;
            return ptr_of_this_method;
        }

        static object get_onTimerFinish_2(ref object o)
        {
            return ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData0)o).onTimerFinish;
        }

        static unsafe StackObject* CopyToStack_onTimerFinish_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData0)o).onTimerFinish;
            // The delegate is pushed as an object through __mStack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_onTimerFinish_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData0)o).onTimerFinish = (System.Action)v;
        }

        static unsafe StackObject* AssignFromStack_onTimerFinish_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Whatever CheckCLRTypes returns for the slot's object must be a System.Action or
            // null, or the cast throws before the field is touched.
            System.Action @onTimerFinish = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData0)o).onTimerFinish = @onTimerFinish;
            return ptr_of_this_method;
        }


        static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // No constructor arguments, so __ret stays at __esp and the new object takes that
            // slot, growing the stack by one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData0();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
