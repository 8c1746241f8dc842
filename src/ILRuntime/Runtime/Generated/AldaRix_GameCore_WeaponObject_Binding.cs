/*
 * Lets interpreted script code call two members of AldaRix.GameCore.WeaponObject directly.
 * Register looks up InitWeaponParticles and the constructor that takes one string, matching each
 * by exact signature, and maps each one to a static handler; it also registers an array factory
 * for the type. Each handler reads its arguments off the interpreter stack from the top down and
 * frees every slot it has read. It then calls the real member and returns the new stack top.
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
    unsafe class AldaRix_GameCore_WeaponObject_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.WeaponObject);
            args = new Type[]{typeof(AldaRix.GameLogic.WeaponEffectInfo[]), typeof(ZalbeRia.StaticMeshComponent)};
            method = type.GetMethod("InitWeaponParticles", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, InitWeaponParticles_0);
            // Lets the interpreter allocate WeaponObject arrays of size s through a plain
            // delegate; for example, s = 4 yields a four-element array of nulls.
            app.RegisterCLRCreateArrayInstance(type, s => new AldaRix.GameCore.WeaponObject[s]);

            args = new Type[]{typeof(System.String)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        static StackObject* InitWeaponParticles_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two arguments plus the instance take three slots, so the stack top after the call is
            // esp - 3. The method is void, so nothing is pushed and this pointer is returned as it
            // is.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            // Arguments were pushed left to right, so the last parameter, stm, sits at esp - 1 and
            // is read first; Effects follows at esp - 2 and the instance at esp - 3.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            ZalbeRia.StaticMeshComponent @stm = (ZalbeRia.StaticMeshComponent)typeof(ZalbeRia.StaticMeshComponent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.WeaponEffectInfo[] @Effects = (AldaRix.GameLogic.WeaponEffectInfo[])typeof(AldaRix.GameLogic.WeaponEffectInfo[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameCore.WeaponObject instance_of_this_method = (AldaRix.GameCore.WeaponObject)typeof(AldaRix.GameCore.WeaponObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.InitWeaponParticles(@Effects, @stm);

            return __ret;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The single string argument is at esp - 1, and the new object is written into that
            // same slot. The stack depth does not change: one slot goes in and one reference comes
            // out.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @weaponStateName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = new AldaRix.GameCore.WeaponObject(@weaponStateName);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
