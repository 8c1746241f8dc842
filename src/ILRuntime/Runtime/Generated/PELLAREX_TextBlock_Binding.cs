/*
 * Lets interpreted script code read and write TextBlock's text property and call SetColor through
 * direct handlers instead of reflection. Register finds the property accessors by their method
 * names set_text and get_text, along with SetColor, ties each to a handler and registers typed
 * array creation. Each handler pulls the receiver and any argument from the interpreter stack,
 * calls the member and returns the new stack top.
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
    internal class PELLAREX_TextBlock_Binding
    {
        /// <summary>
        /// Works like the ScrollBox registration: each lookup matches by exact parameter types
        /// among public members declared on TextBlock itself.
        /// </summary>
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            System.Type[] args;
            Type type = typeof(PELLAREX.TextBlock);
            args = new Type[] { typeof(System.String) };
            method = type.GetMethod("set_text", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_text_0);
            args = new Type[] { typeof(System.String) };
            method = type.GetMethod("SetColor", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetColor_1);

            args = new Type[] { };
            method = type.GetMethod("get_text", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_text_2);

            app.RegisterCLRCreateArrayInstance(type, s => new PELLAREX.TextBlock[s]);
        }

        /// <summary>
        /// Two slots are used: value at __esp-1 and the receiver at __esp-2. __ret is __esp-2, so
        /// the assignment pops both and pushes nothing. For text = "abc", the string sits on top
        /// and the TextBlock below it.
        /// </summary>
        static unsafe StackObject* set_text_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            //System.String value
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String value = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            //PELLAREX.TextBlock instance_of_this_method
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            PELLAREX.TextBlock instance_of_this_method = (PELLAREX.TextBlock)typeof(PELLAREX.TextBlock).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Assigning the property runs the same setter whose name, set_text, was used to
            // register this handler.
            instance_of_this_method.text = value;

            return __ret;
        }
        /// <summary>
        /// Same two-slot layout as set_text_0, with colorHex on top; the string is passed to
        /// SetColor unchanged.
        /// </summary>
        static unsafe StackObject* SetColor_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            //System.String colorHex
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String colorHex = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            //PELLAREX.TextBlock instance_of_this_method
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            PELLAREX.TextBlock instance_of_this_method = (PELLAREX.TextBlock)typeof(PELLAREX.TextBlock).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetColor(colorHex);

            return __ret;
        }

        /// <summary>
        /// The receiver at __esp-1 is replaced by the property value, so reading text leaves
        /// exactly one slot where the TextBlock was.
        /// </summary>
        static unsafe StackObject* get_text_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            //PELLAREX.TextBlock instance_of_this_method
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            PELLAREX.TextBlock instance_of_this_method = (PELLAREX.TextBlock)typeof(PELLAREX.TextBlock).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.text;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

    }
}
