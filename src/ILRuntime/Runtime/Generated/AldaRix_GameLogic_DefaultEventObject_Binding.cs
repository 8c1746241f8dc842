/*
 * Redirects interpreted use of the Param property of DefaultEventObject, and of its object[]
 * constructor, to direct CLR calls. This lets ILRuntime scripts build event objects and read or
 * replace their parameter arrays. Register must be called on the AppDomain first. It looks up the
 * accessor methods behind the property and the constructor, and maps each one to a handler. Each
 * handler pops its arguments from the interpreter stack, where any instance lies below the
 * arguments. It then calls the CLR member and returns the new stack top.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using ILRuntime.CLR.Utils;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    internal class AldaRix_GameLogic_DefaultEventObject_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.DefaultEventObject);
            args = new Type[]{};
            // Property accessors are found by their method names, get_Param and set_Param. The
            // setter lookup needs a parameter list that is exactly object[].
            method = type.GetMethod("get_Param", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Param_0);

            args = new Type[]{typeof(System.Object[])};
            method = type.GetMethod("set_Param", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_Param_1);

            args = new Type[]{typeof(System.Object[])};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static unsafe StackObject* get_Param_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            // The single argument is the instance at __esp - 1. The array reference replaces it
            // through PushObject, so one slot goes in and one comes out.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.DefaultEventObject instance_of_this_method = (global::AldaRix.GameLogic.DefaultEventObject)typeof(global::AldaRix.GameLogic.DefaultEventObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Param;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe StackObject* set_Param_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            // There are two arguments: the value on top at __esp - 1 and the instance beneath it
            // at __esp - 2. __ret points at the instance slot, the lowest one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject and CheckCLRTypes turn the slot into an object[]. A null value passes the
            // cast unchanged.
            System.Object[] @value = (System.Object[])typeof(System.Object[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.DefaultEventObject instance_of_this_method = (global::AldaRix.GameLogic.DefaultEventObject)typeof(global::AldaRix.GameLogic.DefaultEventObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Param = value;

            // The setter returns nothing. Returning __ret instead of __ret + 1 pops both argument
            // slots and pushes no result.
            return __ret;
        }

        static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            // The constructor's one argument sits at __esp - 1. The new object is pushed into that
            // same slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Object[] @param = (System.Object[])typeof(System.Object[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = new global::AldaRix.GameLogic.DefaultEventObject(@param);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
