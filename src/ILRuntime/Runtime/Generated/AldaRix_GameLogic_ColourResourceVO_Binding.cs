/*
 * Lets scripts running in the ILRuntime interpreter call ColourResourceVO's GetColor method and
 * ColorName getter, and read or write its ResourceName field. Register finds each member by name
 * and by an empty parameter list, then gives the AppDomain one delegate per member. Each method
 * delegate takes the target object off the interpreter stack, calls the real member and writes the
 * result back into the slot the receiver held. The field gets two access routes. One is a boxed
 * getter and setter that work on an object reference. The other is a pair that works directly on a
 * stack slot.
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
    unsafe class AldaRix_GameLogic_ColourResourceVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public members declared on ColourResourceVO itself match, both instance and
            // static; DeclaredOnly excludes inherited ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(ColourResourceVO);

            args = new Type[0];
            method = type.GetMethod("GetColor", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(GetColor_0));

            args = new Type[0];
            // ColorName is a property, so get_ColorName, the method behind its getter, is the one
            // that gets redirected.
            method = type.GetMethod("get_ColorName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(get_ColorName_1));

            field = type.GetField("ResourceName", flag);
            app.RegisterCLRFieldGetter(field, new CLRFieldGetterDelegate(get_ResourceName_0));
            app.RegisterCLRFieldSetter(field, new CLRFieldSetterDelegate(set_ResourceName_0));
            // Besides the boxed getter and setter, the field also gets a stack pair: one pushes
            // the value onto the interpreter stack, the other assigns it from a stack slot.
            app.RegisterCLRFieldBinding(field, new CLRFieldBindingDelegate(CopyToStack_ResourceName_0), new CLRFieldBindingDelegate(AssignFromStack_ResourceName_0));
        }

        /// <summary>
        /// For an instance method with no parameters, the only stack entry is the receiver at __esp
        /// - 1. The result slot __ret is that same slot, so the receiver is consumed and the Color
        /// result replaces it.
        /// </summary>
        static StackObject* GetColor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);

            ColourResourceVO instance_of_this_method = (ColourResourceVO)typeof(ColourResourceVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The receiver's slot is freed before PushObject reuses it for the return value.
            __intp.Free(ptr_of_this_method);

            ZalbeRia.Color result_of_this_method = instance_of_this_method.GetColor();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        static StackObject* get_ColorName_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);

            ColourResourceVO instance_of_this_method = (ColourResourceVO)typeof(ColourResourceVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Same layout as GetColor_0: the string result overwrites the receiver at __esp - 1.
            string result_of_this_method = instance_of_this_method.ColorName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// The boxed getter is used when the field is read through an object reference; o holds the
        /// ColourResourceVO instance.
        /// </summary>
        static object get_ResourceName_0(ref object o)
        {
            return ((ColourResourceVO)o).ResourceName;
        }

        /// <summary>
        /// Writes the field value into __ret and returns the pointer that PushObject gives back as
        /// the new stack top.
        /// </summary>
        static StackObject* CopyToStack_ResourceName_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            string result_of_this_method = ((ColourResourceVO)o).ResourceName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        static void set_ResourceName_0(ref object o, object v)
        {
            ((ColourResourceVO)o).ResourceName = (string)v;
        }

        /// <summary>
        /// Reads the new string from the slot at ptr_of_this_method and stores it. The slot pointer
        /// is returned unchanged, and the slot is not freed here.
        /// </summary>
        static StackObject* AssignFromStack_ResourceName_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            string resourceName = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((ColourResourceVO)o).ResourceName = resourceName;
            return ptr_of_this_method;
        }
    }
}
