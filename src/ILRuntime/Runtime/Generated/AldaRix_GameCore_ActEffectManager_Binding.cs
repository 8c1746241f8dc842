/*
 * Routes interpreted calls to nine ActEffectManager members straight to host code: two static
 * point-light helpers, the Instance getter, effect lookup and stop calls, and two PlayAct
 * overloads. Register finds each member by name and exact parameter list, then binds it to a
 * static handler. Each handler works out its base slot from the argument count plus one for the
 * instance when the method is not static. It reads arguments from the top of the stack downward,
 * calls the real member with them in declared order, then writes any result into the base slot or
 * returns the base slot for void methods.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using AldaRix.GameCore;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    internal partial class AldaRix_GameCore_ActEffectManager_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public, instance and static members are searched, but only those declared on
            // ActEffectManager itself, because DeclaredOnly is set.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type type = typeof(ActEffectManager);
            // An exact parameter array is given for every lookup, so an overload is chosen by its
            // full signature rather than by name alone.
            method = type.GetMethod("ReleasePointLight", flag, null, new Type[] { typeof(PointLightActor) }, null);
            app.RegisterCLRMethodRedirection(method, ReleasePointLight_0);
            method = type.GetMethod("GetPointLight", flag, null, new Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, GetPointLight_1);
            method = type.GetMethod("get_Instance", flag, null, new Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, get_Instance_2);
            method = type.GetMethod("GetActEffectGroupPlayer", flag, null, new Type[] { typeof(Int32) }, null);
            app.RegisterCLRMethodRedirection(method, GetActEffectGroupPlayer_3);
            method = type.GetMethod("StopPlayerEffectByInstanceID", flag, null, new Type[] { typeof(Int32), typeof(Boolean) }, null);
            app.RegisterCLRMethodRedirection(method, StopPlayerEffectByInstanceID_4);
            // This PlayAct overload takes an Int64 as its fourth parameter. The one at 255 takes a
            // GSprite in that position, and that difference alone decides which handler each
            // overload gets.
            method = type.GetMethod("PlayAct", flag, null, new Type[] { typeof(Int32), typeof(Int32), typeof(GSprite), typeof(Int64), typeof(ZalbeRia.Vector3), typeof(ZalbeRia.Vector3), typeof(ZalbeRia.Quaternion), typeof(Boolean), typeof(ActParticleLimitType), typeof(Boolean) }, null);
            app.RegisterCLRMethodRedirection(method, PlayAct_5);
            method = type.GetMethod("StopPlayerEffect", flag, null, new Type[] { typeof(Int64), typeof(Boolean) }, null);
            app.RegisterCLRMethodRedirection(method, StopPlayerEffect_6);
            method = type.GetMethod("StopUIEffect", flag, null, new Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, StopUIEffect_7);
            method = type.GetMethod("PlayAct", flag, null, new Type[] { typeof(Int32), typeof(Int32), typeof(GSprite), typeof(GSprite), typeof(ZalbeRia.Vector3), typeof(ZalbeRia.Vector3), typeof(ZalbeRia.Quaternion), typeof(Boolean), typeof(ActParticleLimitType), typeof(Boolean) }, null);
            app.RegisterCLRMethodRedirection(method, PlayAct_8);
        }

        static unsafe StackObject* ReleasePointLight_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // ReleasePointLight is static with one argument, so the base slot is __esp - 1 and no
            // instance slot sits below it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.PointLightActor @data = (AldaRix.GameCore.PointLightActor)typeof(AldaRix.GameCore.PointLightActor).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The method is called on the type, not on an instance, which matches the single-slot
            // layout above.
            AldaRix.GameCore.ActEffectManager.ReleasePointLight(data);
            return __ret;
        }

        static unsafe StackObject* GetPointLight_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments and no instance, the returned object is pushed at the current top
            // of the stack.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameCore.ActEffectManager.GetPointLight();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe StackObject* get_Instance_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameCore.ActEffectManager.Instance;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe StackObject* GetActEffectGroupPlayer_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The instance plus one int argument make two slots. The returned object replaces the
            // instance slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Int32 arguments are read directly from Value. Since they hold no managed reference,
            // they are not freed.
            System.Int32 @TheInstanceID = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameCore.ActEffectManager instance_of_this_method = (AldaRix.GameCore.ActEffectManager)typeof(AldaRix.GameCore.ActEffectManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetActEffectGroupPlayer(@TheInstanceID);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe StackObject* StopPlayerEffectByInstanceID_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two arguments and the instance give three slots. Because
            // StopPlayerEffectByInstanceID is void, the stack ends at __esp - 3.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The bool is the last parameter, so it is on top. Any stored value other than 1 reads
            // as false.
            System.Boolean @checkEmit = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @TheInstanceID = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameCore.ActEffectManager instance_of_this_method = (AldaRix.GameCore.ActEffectManager)typeof(AldaRix.GameCore.ActEffectManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.StopPlayerEffectByInstanceID(@TheInstanceID, @checkEmit);

            return __ret;
        }

        static unsafe StackObject* StopUIEffect_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.ActEffectManager instance_of_this_method = (AldaRix.GameCore.ActEffectManager)typeof(AldaRix.GameCore.ActEffectManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // StopUIEffect takes no arguments, so the only slot consumed is the instance at __esp
            // - 1.
            instance_of_this_method.StopUIEffect();

            return __ret;
        }

        static unsafe StackObject* PlayAct_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Ten arguments plus the instance make eleven slots. The result is written over the
            // instance slot at __esp - 11.
            StackObject* __ret = ILIntepreter.Minus(__esp, 11);

            // Arguments are read in reverse: isJoystick, the tenth parameter, is on top at __esp -
            // 1, and groupID, the first, is at __esp - 10.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @isJoystick = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The enum argument is read through ToObject and CheckCLRTypes and cast to
            // ActParticleLimitType. Its slot is then freed.
            AldaRix.GameCore.ActParticleLimitType @limitType = (AldaRix.GameCore.ActParticleLimitType)typeof(AldaRix.GameCore.ActParticleLimitType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Boolean @isUI = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            // Quaternion and Vector3 arguments are turned into objects from their slots and
            // unboxed into local copies before the slots are freed.
            ZalbeRia.Quaternion @castRotation = (ZalbeRia.Quaternion)typeof(ZalbeRia.Quaternion).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            ZalbeRia.Vector3 @targetPos = (ZalbeRia.Vector3)typeof(ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 6);
            ZalbeRia.Vector3 @invokePos = (ZalbeRia.Vector3)typeof(ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 7);
            // A long fills the Value field and the one after it, so the pointer to Value is
            // reinterpreted as a long* to read all 64 bits.
            System.Int64 @targetID = *(long*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 8);
            AldaRix.GameCore.GSprite @invoker = (AldaRix.GameCore.GSprite)typeof(AldaRix.GameCore.GSprite).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 9);
            System.Int32 @skillId = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 10);
            System.Int32 @groupID = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 11);
            AldaRix.GameCore.ActEffectManager instance_of_this_method = (AldaRix.GameCore.ActEffectManager)typeof(AldaRix.GameCore.ActEffectManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Locals are passed back in declared order. For example, groupID comes from __esp - 10
            // and skillId from __esp - 9, so a script call PlayAct(5, 9, ...) reaches the host as
            // groupID 5 and skillId 9.
            var result_of_this_method = instance_of_this_method.PlayAct(@groupID, @skillId, @invoker, @targetID, @invokePos, @targetPos, @castRotation, @isUI, @limitType, @isJoystick);

            // The return value is pushed as an object reference into the base slot, and the
            // pointer after it is returned.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe StackObject* StopPlayerEffect_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A long and a bool plus the instance take three slots. Nothing is pushed because
            // StopPlayerEffect is void.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @isForceStop = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // roleId is read as a full 64-bit value from the slot's Value field and the one after
            // it. A plain Value read would keep only the low 32 bits.
            System.Int64 @roleId = *(long*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameCore.ActEffectManager instance_of_this_method = (AldaRix.GameCore.ActEffectManager)typeof(AldaRix.GameCore.ActEffectManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.StopPlayerEffect(@roleId, @isForceStop);

            return __ret;
        }

        static unsafe StackObject* PlayAct_8(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // This overload has the same eleven-slot layout as PlayAct_5. Only the fourth
            // parameter differs, and here it is a GSprite read from __esp - 7 instead of a long.
            StackObject* __ret = ILIntepreter.Minus(__esp, 11);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @UseSightRegion = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameCore.ActParticleLimitType @ViewLimit = (AldaRix.GameCore.ActParticleLimitType)typeof(AldaRix.GameCore.ActParticleLimitType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Boolean @FlowSelfClock = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            ZalbeRia.Quaternion @ActionRotation = (ZalbeRia.Quaternion)typeof(ZalbeRia.Quaternion).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            ZalbeRia.Vector3 @HitPoint = (ZalbeRia.Vector3)typeof(ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 6);
            ZalbeRia.Vector3 @HurtPoint = (ZalbeRia.Vector3)typeof(ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 7);
            // Both GSprite arguments are object slots, so each is freed after reading. The int
            // slots at __esp - 9 and __esp - 10 are not freed.
            AldaRix.GameCore.GSprite @targetObject = (AldaRix.GameCore.GSprite)typeof(AldaRix.GameCore.GSprite).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 8);
            AldaRix.GameCore.GSprite @sourceObject = (AldaRix.GameCore.GSprite)typeof(AldaRix.GameCore.GSprite).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 9);
            System.Int32 @instanceID = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 10);
            System.Int32 @actGuid = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 11);
            AldaRix.GameCore.ActEffectManager instance_of_this_method = (AldaRix.GameCore.ActEffectManager)typeof(AldaRix.GameCore.ActEffectManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments reach the host in declared order. actGuid from __esp - 10 is first, and
            // UseSightRegion from __esp - 1 is last.
            var result_of_this_method = instance_of_this_method.PlayAct(@actGuid, @instanceID, @sourceObject, @targetObject, @HurtPoint, @HitPoint, @ActionRotation, @FlowSelfClock, @ViewLimit, @UseSightRegion);

            // The result is pushed into the instance slot at __esp - 11, leaving one value where
            // eleven were pushed.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

    }
}
