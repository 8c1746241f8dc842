/*
 * Binds CommonInstructionItemData for the ILRuntime interpreter: the title and contentText
 * setters, the public fields showTitle, picturePath and param, and the parameterless constructor.
 * Register finds each member by reflection and registers one delegate per member with the
 * AppDomain. The setter delegates pop the value and then the receiver, assign the value, and push
 * nothing. Each field gets four delegates: a boxed getter and setter that work on an object
 * reference, plus a pair that copies the value onto a raw stack slot or assigns it from one. Bools
 * cross the stack as the integers 1 and 0; references pass through the managed object list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

using AldaRix.GameLogic;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_CommonInstructionItemData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(CommonInstructionItemData);

            // title is a property here, so set_title, its setter method with one string parameter,
            // is what gets redirected.
            args = new Type[] { typeof(string) };
            method = type.GetMethod("set_title", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(set_title_0));

            args = new Type[] { typeof(string) };
            method = type.GetMethod("set_contentText", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(set_contentText_1));

            field = type.GetField("showTitle", flag);
            app.RegisterCLRFieldGetter(field, new CLRFieldGetterDelegate(get_showTitle_0));
            app.RegisterCLRFieldSetter(field, new CLRFieldSetterDelegate(set_showTitle_0));
            app.RegisterCLRFieldBinding(field, new CLRFieldBindingDelegate(CopyToStack_showTitle_0), new CLRFieldBindingDelegate(AssignFromStack_showTitle_0));

            field = type.GetField("picturePath", flag);
            app.RegisterCLRFieldGetter(field, new CLRFieldGetterDelegate(get_picturePath_1));
            app.RegisterCLRFieldSetter(field, new CLRFieldSetterDelegate(set_picturePath_1));
            app.RegisterCLRFieldBinding(field, new CLRFieldBindingDelegate(CopyToStack_picturePath_1), new CLRFieldBindingDelegate(AssignFromStack_picturePath_1));

            field = type.GetField("param", flag);
            app.RegisterCLRFieldGetter(field, new CLRFieldGetterDelegate(get_param_2));
            app.RegisterCLRFieldSetter(field, new CLRFieldSetterDelegate(set_param_2));
            app.RegisterCLRFieldBinding(field, new CLRFieldBindingDelegate(CopyToStack_param_2), new CLRFieldBindingDelegate(AssignFromStack_param_2));

            // GetConstructor with an empty type list picks the parameterless constructor. It is
            // registered through the same redirection call as ordinary methods.
            args = new Type[0];
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(Ctor_0));
        }

        /// <summary>
        /// For an instance call with one argument, the receiver is at __esp - 2 and the string at
        /// __esp - 1. The argument is read first, from the top of the stack down. __ret points at
        /// the receiver's slot, and returning it with nothing pushed marks the call as void.
        /// </summary>
        static StackObject* set_title_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            string title = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The receiver's slot is freed as well, because returning __ret leaves both slots
            // popped.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            CommonInstructionItemData instance_of_this_method = (CommonInstructionItemData)typeof(CommonInstructionItemData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.title = title;
            return __ret;
        }

        /// <summary>
        /// Same layout as set_title_0, but it assigns contentText.
        /// </summary>
        static StackObject* set_contentText_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            string contentText = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            CommonInstructionItemData instance_of_this_method = (CommonInstructionItemData)typeof(CommonInstructionItemData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.contentText = contentText;
            return __ret;
        }

        static object get_showTitle_0(ref object o)
        {
            return ((CommonInstructionItemData)o).showTitle;
        }

        /// <summary>
        /// A bool is not pushed as an object. The slot is tagged Integer with Value 1 for true and
        /// 0 for false, and the pointer past it is returned as the new stack top.
        /// </summary>
        static StackObject* CopyToStack_showTitle_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            bool result_of_this_method = ((CommonInstructionItemData)o).showTitle;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing v requires a boxed bool; a null or any other type throws.
        /// </summary>
        static void set_showTitle_0(ref object o, object v)
        {
            ((CommonInstructionItemData)o).showTitle = (bool)v;
        }

        static StackObject* AssignFromStack_showTitle_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            // Only a Value of exactly 1 reads as true; any other integer, for example 2 or -1,
            // gives false.
            bool showTitle = ptr_of_this_method->Value == 1;
            ((CommonInstructionItemData)o).showTitle = showTitle;
            return ptr_of_this_method;
        }

        static object get_picturePath_1(ref object o)
        {
            return ((CommonInstructionItemData)o).picturePath;
        }

        /// <summary>
        /// picturePath is a reference, so it goes through PushObject into the managed object list
        /// rather than into the slot's Value.
        /// </summary>
        static StackObject* CopyToStack_picturePath_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            string result_of_this_method = ((CommonInstructionItemData)o).picturePath;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        static void set_picturePath_1(ref object o, object v)
        {
            ((CommonInstructionItemData)o).picturePath = (string)v;
        }

        static StackObject* AssignFromStack_picturePath_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            string picturePath = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((CommonInstructionItemData)o).picturePath = picturePath;
            return ptr_of_this_method;
        }

        static object get_param_2(ref object o)
        {
            return ((CommonInstructionItemData)o).param;
        }

        static StackObject* CopyToStack_param_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            object[] result_of_this_method = ((CommonInstructionItemData)o).param;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// The cast keeps the same array reference; a null v leaves the field null.
        /// </summary>
        static void set_param_2(ref object o, object v)
        {
            ((CommonInstructionItemData)o).param = (object[])v;
        }

        static StackObject* AssignFromStack_param_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            object[] param = (object[])typeof(object[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((CommonInstructionItemData)o).param = param;
            return ptr_of_this_method;
        }

        /// <summary>
        /// With no arguments nothing is popped. __ret is __esp itself, so the new instance is
        /// pushed on top and the stack grows by one slot.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            CommonInstructionItemData result_of_this_method = new CommonInstructionItemData();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
    }
}
