/*
 * Lets interpreted scripts call three instance members of AldaRix.GameCore.TMRenderVariable
 * without reflection: ResetValue, SetValue(float, bool) and the Value property getter. The target
 * object sits in the slot below the arguments, at __esp - (argument count + 1). Each handler
 * converts that object and any arguments to CLR values, frees their slots and calls the member on
 * the real object. Void members return __ret with nothing pushed, which pops the instance and the
 * arguments. The getter pushes its result into the instance's old slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameCore_TMRenderVariable_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly skips inherited members, so only public members declared on
            // TMRenderVariable are found.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.TMRenderVariable);
            // An empty Type array selects the parameterless overload.
            args = new Type[]{};
            method = type.GetMethod("ResetValue", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ResetValue_0);
            args = new Type[]{typeof(System.Single), typeof(System.Boolean)};
            method = type.GetMethod("SetValue", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetValue_1);

            args = new Type[]{};
            // The property is bound through its accessor method get_Value, which reflection treats
            // as an ordinary method.
            method = type.GetMethod("get_Value", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Value_2);
        }


        static StackObject* ResetValue_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Only the instance is on the stack, so __ret is its slot, and returning it unchanged
            // pops the instance.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.TMRenderVariable instance_of_this_method = (AldaRix.GameCore.TMRenderVariable)typeof(AldaRix.GameCore.TMRenderVariable).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ResetValue();
            return __ret;
        }



        static unsafe ILRuntime.Runtime.Stack.StackObject* SetValue_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Three slots are used: the instance at __esp - 3, var at __esp - 2 and forceSync at
            // __esp - 1. They are read from the top down.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes makes sure the stack value has the CLR type bool before the cast.
            bool @forceSync = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            float @var = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            // The instance is read last because it was pushed before both arguments.
            global::AldaRix.GameCore.TMRenderVariable instance_of_this_method = (global::AldaRix.GameCore.TMRenderVariable)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameCore.TMRenderVariable), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The arguments are passed in declaration order, var then forceSync, even though they
            // were read in reverse.
            instance_of_this_method.SetValue(@var, @forceSync);
            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_Value_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The getter takes only the instance, so its result replaces the instance in that same
            // slot.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameCore.TMRenderVariable instance_of_this_method = (global::AldaRix.GameCore.TMRenderVariable)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameCore.TMRenderVariable), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Value;
            // PushObject writes the value into __ret and returns the next slot as the new top.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
