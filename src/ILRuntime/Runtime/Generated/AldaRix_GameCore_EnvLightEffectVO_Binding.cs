/*
 * Gives ILRuntime-interpreted code access to EnvLightEffectVO's public float field FadeIn and to
 * its parameterless constructor. Register adds two kinds of field access. The first is a getter
 * and setter that work on boxed objects. The second is a stack binding: its CopyToStack pushes the
 * field onto the interpreter's stack and its AssignFromStack writes a stack slot into the field.
 * Ctor_0 creates a new instance and pushes it as the call's result.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameCore_EnvLightEffectVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.EnvLightEffectVO);
            field = type.GetField("FadeIn", flag);
            app.RegisterCLRFieldGetter(field, get_FadeIn_0);
            app.RegisterCLRFieldSetter(field, set_FadeIn_0);
            // The field binding supplies the stack-based read and write the interpreter uses when
            // it loads or stores the field, alongside the boxed getter and setter.
            app.RegisterCLRFieldBinding(field, CopyToStack_FadeIn_0, AssignFromStack_FadeIn_0);


            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        /// <summary>
        /// o holds the target instance, and the cast throws if it is not an EnvLightEffectVO. The
        /// float is returned boxed.
        /// </summary>
        static object get_FadeIn_0(ref object o)
        {
            return ((AldaRix.GameCore.EnvLightEffectVO)o).FadeIn;
        }
        static void set_FadeIn_0(ref object o, object v)
        {
            ((AldaRix.GameCore.EnvLightEffectVO)o).FadeIn = (System.Single)v;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // There are no arguments, so the result goes into the current top slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new AldaRix.GameCore.EnvLightEffectVO();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_FadeIn_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameCore.EnvLightEffectVO)o).FadeIn;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_FadeIn_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes converts the slot's value to float before the cast, so the unboxing
            // matches the field's exact type.
            float @FadeIn = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameCore.EnvLightEffectVO)o).FadeIn = @FadeIn;
            return ptr_of_this_method;
        }
    }
}
