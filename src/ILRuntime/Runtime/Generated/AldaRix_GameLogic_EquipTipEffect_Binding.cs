/*
 * Lets interpreted ILRuntime code call two members of the host type
 * AldaRix.GameLogic.EquipTipEffect through direct handlers instead of reflection. Register looks
 * up SetEffectQuality(GoodsQuality) and the constructor that takes a PELLAREX.PrefabWidget, and
 * maps each one to a static handler. Each handler reads its arguments from the interpreter stack,
 * frees those slots, invokes the real member, and returns the new stack top. Register has to run
 * on the AppDomain before scripts reach these members for the redirections to take effect.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    class AldaRix_GameLogic_EquipTipEffect_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on EquipTipEffect itself, so
            // inherited overloads are not matched.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.EquipTipEffect);
            args = new Type[]{typeof(GoodsQuality)};
            method = type.GetMethod("SetEffectQuality", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetEffectQuality_0);
            args = new Type[]{typeof(PELLAREX.PrefabWidget)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        private unsafe static ILRuntime.Runtime.Stack.StackObject* SetEffectQuality_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The call uses two stack slots, the instance and the quality. SetEffectQuality
            // returns nothing, so the lowest of those slots becomes the new top, which pops both
            // without pushing a value.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            // Arguments are read from the top down. The last argument is at esp-1 and the instance
            // is below it at esp-2.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            GoodsQuality @quality = (GoodsQuality)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(GoodsQuality), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.EquipTipEffect instance_of_this_method = (AldaRix.GameLogic.EquipTipEffect)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(AldaRix.GameLogic.EquipTipEffect), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetEffectQuality(quality);

            return __ret;
        }

        private unsafe static ILRuntime.Runtime.Stack.StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // A constructor call has no instance slot, so its single argument slot is reused for
            // the result.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            PELLAREX.PrefabWidget @panel = (PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = new AldaRix.GameLogic.EquipTipEffect(@panel);
            // The new object is written into the slot the panel argument held, so the caller finds
            // it where the argument was.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
    }
}
