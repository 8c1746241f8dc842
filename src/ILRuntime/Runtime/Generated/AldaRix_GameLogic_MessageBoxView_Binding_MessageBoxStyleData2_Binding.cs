/*
 * Exposes four public fields and the parameterless constructor of the nested type
 * MessageBoxStyleData2 to ILRuntime-interpreted code. Register looks each field up once and gives
 * the AppDomain four handlers for it: an object-level getter and setter, and a stack-level pair
 * that reads and writes the interpreter's StackObject slots directly. Reference-typed fields
 * travel through ILIntepreter.PushObject and the managed list __mStack, while the int field is
 * written straight into a slot as an Integer. None of the handlers take effect until Register has
 * been run on the AppDomain.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_MessageBoxView_Binding_MessageBoxStyleData2_Binding
    {
        /// <summary>
        /// Binds handlers by FieldInfo and MethodBase, so each name passed to GetField must match,
        /// case for case, a public field declared on MessageBoxStyleData2 itself.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly excludes members inherited from a base type; Instance and Static
            // together let a field be found whichever kind it is.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2);
            field = type.GetField("OnCheckStateChanged", flag);
            app.RegisterCLRFieldGetter(field, get_OnCheckStateChanged_0);
            app.RegisterCLRFieldSetter(field, set_OnCheckStateChanged_0);
            // The CopyToStack and AssignFromStack pair is the stack-level path, registered
            // alongside the object-level getter and setter just above.
            app.RegisterCLRFieldBinding(field, CopyToStack_OnCheckStateChanged_0, AssignFromStack_OnCheckStateChanged_0);
            field = type.GetField("checkStateText", flag);
            app.RegisterCLRFieldGetter(field, get_checkStateText_1);
            app.RegisterCLRFieldSetter(field, set_checkStateText_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_checkStateText_1, AssignFromStack_checkStateText_1);
            field = type.GetField("defaultCheckStateIsOk", flag);
            app.RegisterCLRFieldGetter(field, get_defaultCheckStateIsOk_2);
            app.RegisterCLRFieldSetter(field, set_defaultCheckStateIsOk_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_defaultCheckStateIsOk_2, AssignFromStack_defaultCheckStateIsOk_2);
            field = type.GetField("content", flag);
            app.RegisterCLRFieldGetter(field, get_content_3);
            app.RegisterCLRFieldSetter(field, set_content_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_content_3, AssignFromStack_content_3);


            args = new Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            // Calls from interpreted code to this parameterless constructor, selected by the empty
            // Type array, are routed to Ctor_0.
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        /// <summary>
        /// Object-level read; the delegate reference is returned as it is stored in the field.
        /// </summary>
        static object get_OnCheckStateChanged_0(ref object o)
        {
            return ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2)o).OnCheckStateChanged;
        }

        /// <summary>
        /// A delegate cannot live in a raw StackObject slot, so PushObject records it in __mStack
        /// and returns the slot after the one written.
        /// </summary>
        static StackObject* CopyToStack_OnCheckStateChanged_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2)o).OnCheckStateChanged;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v casts cleanly to a null delegate; any other object that is not an
        /// Action&lt;bool&gt; throws InvalidCastException.
        /// </summary>
        static void set_OnCheckStateChanged_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2)o).OnCheckStateChanged = (System.Action<System.Boolean>)v;
        }

        /// <summary>
        /// Reads the new value from the slot at ptr_of_this_method, converts it, assigns it to the
        /// field, and returns the same pointer, leaving any stack adjustment to the caller.
        /// </summary>
        static StackObject* AssignFromStack_OnCheckStateChanged_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // StackObject.ToObject resolves the slot to an object via __mStack, and CheckCLRTypes
            // adapts it to the declared CLR type before the cast.
            System.Action<System.Boolean> @OnCheckStateChanged = (System.Action<System.Boolean>)typeof(System.Action<System.Boolean>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2)o).OnCheckStateChanged = @OnCheckStateChanged;
            return ptr_of_this_method;
        }

        static object get_checkStateText_1(ref object o)
        {
            return ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2)o).checkStateText;
        }

        static StackObject* CopyToStack_checkStateText_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2)o).checkStateText;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_checkStateText_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2)o).checkStateText = (System.String)v;
        }

        static StackObject* AssignFromStack_checkStateText_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @checkStateText = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2)o).checkStateText = @checkStateText;
            return ptr_of_this_method;
        }

        static object get_defaultCheckStateIsOk_2(ref object o)
        {
            return ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2)o).defaultCheckStateIsOk;
        }

        /// <summary>
        /// Ints need no __mStack entry: the slot is tagged Integer, its Value is set to the field,
        /// and __ret + 1 is returned as the next free slot.
        /// </summary>
        static StackObject* CopyToStack_defaultCheckStateIsOk_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2)o).defaultCheckStateIsOk;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing requires v to be a boxed Int32 exactly; a boxed long or short, or null, throws
        /// instead of converting.
        /// </summary>
        static void set_defaultCheckStateIsOk_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2)o).defaultCheckStateIsOk = (System.Int32)v;
        }

        static StackObject* AssignFromStack_defaultCheckStateIsOk_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value sits directly in the slot's Value, so no ToObject or CheckCLRTypes step is
            // needed, unlike for the string and delegate fields.
            System.Int32 @defaultCheckStateIsOk = ptr_of_this_method->Value;

            ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2)o).defaultCheckStateIsOk = defaultCheckStateIsOk;
            return ptr_of_this_method;
        }

        static object get_content_3(ref object o)
        {
            return ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2)o).content;
        }

        static StackObject* CopyToStack_content_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2)o).content;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_content_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2)o).content = (System.String)v;
        }

        static StackObject* AssignFromStack_content_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @content = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2)o).content = @content;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Handles new MessageBoxStyleData2() from interpreted code: the constructor takes no
        /// arguments, so nothing is read from the stack before the object is built and pushed.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // Minus by 0 arguments leaves __ret equal to __esp, so the new object is written at
            // the current top of the stack.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
