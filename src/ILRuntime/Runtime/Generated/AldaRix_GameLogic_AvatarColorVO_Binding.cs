/*
 * Routes interpreted calls to three AvatarColorVO methods straight to compiled code. Register
 * looks up each method by name and exact parameter types and maps it to a handler. Each handler
 * reads its arguments off the interpreter stack, makes the real call and writes the result over
 * the lowest argument slot. Register must run on the AppDomain before interpreted code calls these
 * methods, or the handlers are never used.
 */
using System;
using System.Collections.Generic;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_AvatarColorVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly leaves out members inherited from a base type. Instance and Static
            // together let the same flags find both the static method and the two instance
            // methods.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;

            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(global::AldaRix.GameLogic.AvatarColorVO);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GetAvatarColorByJobId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAvatarColorByJobId_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetColorList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetColorList_1);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetisFullColor", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetisFullColor_2);
        }


        /// <summary>
        /// Arguments lie below __esp in call order, so the last one is at __esp-1 and the first at
        /// __esp-2. With two ints, the result slot __ret is the first argument's slot.
        /// </summary>
        static unsafe StackObject* GetAvatarColorByJobId_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @jobId = ptr_of_this_method->Value;
            // Both arguments are plain ints read from Value, so no slot holds an object and none
            // needs freeing.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @npcFormationPosId = ptr_of_this_method->Value;


            // The order is swapped back here: jobId was read first from the top slot, but the call
            // passes npcFormationPosId first to match the declared (Int32, Int32) signature.
            AldaRix.GameLogic.AvatarColorVO result_of_this_method = AldaRix.GameLogic.AvatarColorVO.GetAvatarColorByJobId(@npcFormationPosId, @jobId);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe StackObject* GetColorList_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @id = ptr_of_this_method->Value;

            // For an instance method the object sits below its single argument, at __esp-2, and
            // that is also where the result will go.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.AvatarColorVO instance_of_this_method = (AldaRix.GameLogic.AvatarColorVO)typeof(AldaRix.GameLogic.AvatarColorVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free releases the object the slot holds before the return value is written into that
            // same slot.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetColorList(@id);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe StackObject* GetisFullColor_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @id = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.AvatarColorVO instance_of_this_method = (AldaRix.GameLogic.AvatarColorVO)typeof(AldaRix.GameLogic.AvatarColorVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetisFullColor(@id);

            // A bool result is stored as an Integer entry, 1 or 0, instead of an object. The
            // handler returns __ret+1 as the new stack top, the same kind of pointer PushObject
            // returns in the other handlers.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }


    }
}
