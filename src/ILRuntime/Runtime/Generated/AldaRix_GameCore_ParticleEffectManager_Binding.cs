/*
 * Lets interpreted code call five static members of ParticleEffectManager directly instead of
 * through reflection. Register must run on the AppDomain before interpreted code calls these
 * members. It finds each method by its exact parameter types and pairs it with a handler. Each
 * handler reads its arguments off the interpreter stack, starting with the last one, converts them
 * to CLR types and frees the object slots. It then calls the manager and either pushes the result
 * where the first argument sat or, for a void method, returns that slot as the new stack top.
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
    unsafe class AldaRix_GameCore_ParticleEffectManager_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookup to members declared on ParticleEffectManager itself, so
            // an inherited member with the same name and signature is not matched; Instance and
            // Static together let one flag set serve both kinds.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameCore.ParticleEffectManager);
            // GetMethod matches parameter types in order, so this array must mirror
            // PlayParticleEffect's signature exactly (VO, two GSprites, rotation, position, loop
            // flag) or a different overload, or none, is found.
            args = new Type[]{typeof(global::AldaRix.GameCore.ParticleEffectVO), typeof(global::AldaRix.GameCore.GSprite), typeof(global::AldaRix.GameCore.GSprite), typeof(global::ZalbeRia.Quaternion), typeof(global::ZalbeRia.Vector2), typeof(System.Boolean)};
            method = type.GetMethod("PlayParticleEffect", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, PlayParticleEffect_0);
            args = new Type[]{typeof(global::AldaRix.GameCore.ParticleEffectVO), typeof(global::ZalbeRia.Vector2)};
            method = type.GetMethod("PlayParticleEffectByServer", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, PlayParticleEffectByServer_1);
            // An empty type array matches only the parameterless overload of GetParticleContainer.
            args = new Type[]{};
            method = type.GetMethod("GetParticleContainer", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetParticleContainer_2);
            args = new Type[]{typeof(global::AldaRix.GameCore.ParticleContainer)};
            method = type.GetMethod("ReleaseParticleContainer", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ReleaseParticleContainer_3);
            args = new Type[]{};
            method = type.GetMethod("ClearCache", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ClearCache_4);
        }

        /// <summary>
        /// The six arguments fill the six slots below __esp, with the first argument deepest. __ret
        /// is esp minus 6, the first argument's slot, and the returned object is written there, so
        /// the call's six slots collapse into one.
        /// </summary>
        static StackObject* PlayParticleEffect_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 6);

            // The last argument sits directly under __esp. A bool is held inline as an integer, so
            // it is read straight from Value with no conversion or Free; only a stored 1 counts as
            // true, any other value gives false.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @isLoop = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // ToObject reads the value held in the slot and CheckCLRTypes converts it to Vector2
            // before the cast; Free then releases the slot, which has been consumed.
            global::ZalbeRia.Vector2 @position = (global::ZalbeRia.Vector2)typeof(global::ZalbeRia.Vector2).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::ZalbeRia.Quaternion @rotation = (global::ZalbeRia.Quaternion)typeof(global::ZalbeRia.Quaternion).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            global::AldaRix.GameCore.GSprite @gsprite = (global::AldaRix.GameCore.GSprite)typeof(global::AldaRix.GameCore.GSprite).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            global::AldaRix.GameCore.GSprite @owner = (global::AldaRix.GameCore.GSprite)typeof(global::AldaRix.GameCore.GSprite).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 6);
            global::AldaRix.GameCore.ParticleEffectVO @vo = (global::AldaRix.GameCore.ParticleEffectVO)typeof(global::AldaRix.GameCore.ParticleEffectVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The arguments were read in reverse but are passed in declared order; owner and
            // gsprite are both GSprite, so swapping them would still compile while passing them
            // the wrong way round.
            var result_of_this_method = global::AldaRix.GameCore.ParticleEffectManager.PlayParticleEffect(@vo, @owner, @gsprite, @rotation, @position, @isLoop);

            // PushObject stores the result at __ret and returns the slot after it, which the
            // interpreter takes as its new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* PlayParticleEffectByServer_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With two arguments the result replaces the VO slot at esp minus 2; position is read
            // first because it was pushed last.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::ZalbeRia.Vector2 @position = (global::ZalbeRia.Vector2)typeof(global::ZalbeRia.Vector2).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameCore.ParticleEffectVO @vo = (global::AldaRix.GameCore.ParticleEffectVO)typeof(global::AldaRix.GameCore.ParticleEffectVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameCore.ParticleEffectManager.PlayParticleEffectByServer(@vo, @position);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetParticleContainer_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments __ret equals __esp, so the result is pushed onto the current top
            // and the stack grows by one slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameCore.ParticleEffectManager.GetParticleContainer();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* ReleaseParticleContainer_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The container is the only argument; the method returns nothing, so returning its
            // slot without pushing pops it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameCore.ParticleContainer @container = (global::AldaRix.GameCore.ParticleContainer)typeof(global::AldaRix.GameCore.ParticleContainer).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameCore.ParticleEffectManager.ReleaseParticleContainer(@container);

            return __ret;
        }

        static StackObject* ClearCache_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // No arguments and no result, so returning __esp unchanged leaves the stack as it was.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            global::AldaRix.GameCore.ParticleEffectManager.ClearCache();

            return __ret;
        }



    }
}
