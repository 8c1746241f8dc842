/*
 * Gives ILRuntime-interpreted code direct access to the four public fields and the parameterless
 * constructor of the nested type MessageBoxStyleData3. Register resolves each field once, gives
 * the AppDomain an object-level getter and setter plus a stack-level copy and assign pair for it,
 * and then routes the constructor to Ctor_0. The string and delegate fields move through __mStack
 * via PushObject and ToObject. By contrast, leaveSecond and timeShowInRight are stored straight in
 * a slot's Value as Integer, with the bool encoded as 1 or 0.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_MessageBoxView_Binding_MessageBoxStyleData3_Binding
    {
        /// <summary>
        /// Field names are looked up with public, declared-only flags, so renaming a field on
        /// MessageBoxStyleData3 requires changing the matching string here.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3);
            field = type.GetField("content", flag);
            app.RegisterCLRFieldGetter(field, get_content_0);
            app.RegisterCLRFieldSetter(field, set_content_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_content_0, AssignFromStack_content_0);
            // leaveSecond is an int and gets the inline Integer handlers rather than the __mStack
            // ones used for content.
            field = type.GetField("leaveSecond", flag);
            app.RegisterCLRFieldGetter(field, get_leaveSecond_1);
            app.RegisterCLRFieldSetter(field, set_leaveSecond_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_leaveSecond_1, AssignFromStack_leaveSecond_1);
            field = type.GetField("onTimerFinish", flag);
            app.RegisterCLRFieldGetter(field, get_onTimerFinish_2);
            app.RegisterCLRFieldSetter(field, set_onTimerFinish_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_onTimerFinish_2, AssignFromStack_onTimerFinish_2);
            field = type.GetField("timeShowInRight", flag);
            app.RegisterCLRFieldGetter(field, get_timeShowInRight_3);
            app.RegisterCLRFieldSetter(field, set_timeShowInRight_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_timeShowInRight_3, AssignFromStack_timeShowInRight_3);


            args = new Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        static object get_content_0(ref object o)
        {
            return ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3)o).content;
        }

        /// <summary>
        /// Strings are references, so PushObject stores the value in __mStack rather than in the
        /// slot itself.
        /// </summary>
        static StackObject* CopyToStack_content_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3)o).content;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_content_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3)o).content = (System.String)v;
        }

        static StackObject* AssignFromStack_content_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the string through __mStack, and CheckCLRTypes matches it to
            // System.String before the cast.
            System.String @content = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3)o).content = @content;
            return ptr_of_this_method;
        }

        static object get_leaveSecond_1(ref object o)
        {
            return ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3)o).leaveSecond;
        }

        static StackObject* CopyToStack_leaveSecond_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3)o).leaveSecond;
            // For example, a leaveSecond of 30 leaves the slot tagged Integer with Value 30, and
            // __ret + 1 is returned as the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32; a boxed value of any other numeric type throws rather than
        /// converting.
        /// </summary>
        static void set_leaveSecond_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3)o).leaveSecond = (System.Int32)v;
        }

        static StackObject* AssignFromStack_leaveSecond_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value already holds the int, so it is read without going through __mStack.
            System.Int32 @leaveSecond = ptr_of_this_method->Value;

            ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3)o).leaveSecond = leaveSecond;
            return ptr_of_this_method;
        }

        static object get_onTimerFinish_2(ref object o)
        {
            return ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3)o).onTimerFinish;
        }

        static StackObject* CopyToStack_onTimerFinish_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3)o).onTimerFinish;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_onTimerFinish_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3)o).onTimerFinish = (System.Action<AldaRix.GameLogic.MessageBoxView>)v;
        }

        static StackObject* AssignFromStack_onTimerFinish_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is resolved to an object and passed through CheckCLRTypes so it can be cast
            // to Action<MessageBoxView>; a value of another type fails the cast.
            System.Action<AldaRix.GameLogic.MessageBoxView> @onTimerFinish = (System.Action<AldaRix.GameLogic.MessageBoxView>)typeof(System.Action<AldaRix.GameLogic.MessageBoxView>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3)o).onTimerFinish = @onTimerFinish;
            return ptr_of_this_method;
        }

        static object get_timeShowInRight_3(ref object o)
        {
            return ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3)o).timeShowInRight;
        }

        /// <summary>
        /// Bools have no slot type of their own here, so true is stored as Integer 1 and false as
        /// Integer 0.
        /// </summary>
        static StackObject* CopyToStack_timeShowInRight_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3)o).timeShowInRight;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Boolean; a boxed int such as 1 does not unbox to bool and throws.
        /// </summary>
        static void set_timeShowInRight_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3)o).timeShowInRight = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_timeShowInRight_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 reads as true: 0 gives false, and so would 2 or -1, so
            // anything writing this slot must use 1 for true, as CopyToStack_timeShowInRight_3
            // does.
            System.Boolean @timeShowInRight = ptr_of_this_method->Value == 1;

            ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3)o).timeShowInRight = timeShowInRight;
            // Returns ptr_of_this_method unchanged, like the other assign handlers in this class;
            // the slot is not popped here.
            return ptr_of_this_method;
        }


        /// <summary>
        /// Builds a MessageBoxStyleData3 with its default constructor; with zero arguments,
        /// Minus(__esp, 0) is __esp itself, so the object is pushed at the current top of the
        /// stack.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
