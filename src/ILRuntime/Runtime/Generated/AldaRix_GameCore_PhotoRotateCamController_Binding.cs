/*
 * Routes interpreted calls on PhotoRotateCamController to the real CLR members. Register finds
 * SetMoveState(int), InitTargetdata() and the parameterless constructor by exact signature and
 * redirects each to a static stub. Each stub reads its arguments off the interpreter stack, where
 * the last argument sits just below __esp and the instance lies below all arguments. It then makes
 * the real call and returns the pointer that marks the new stack top.
 */
using System;
using System.Collections.Generic;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe class AldaRix_GameCore_PhotoRotateCamController_Binding
    {
        /// <summary>
        /// Register the CLR redirection method.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(AldaRix.GameCore.PhotoRotateCamController);
            args = new Type[]{typeof(System.Int32)};
            // GetMethod with an explicit Type array picks only the overload whose parameters match
            // exactly, here a single int.
            method = type.GetMethod("SetMoveState", flag, Type.DefaultBinder, args, null);
            app.RegisterCLRMethodRedirection(method, SetMoveState_0);
            args = new Type[]{};
            method = type.GetMethod("InitTargetdata", flag, Type.DefaultBinder, args, null);
            app.RegisterCLRMethodRedirection(method, InitTargetdata_1);


            args = new Type[]{};
            // Constructors go through the same redirection call as methods. The empty argument
            // list selects the parameterless one.
            method = type.GetConstructor(flag, Type.DefaultBinder, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static StackObject* SetMoveState_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are in use, the instance and direction. Setting __ret to the lower one and
            // returning it pops both, which suits a method with no return value.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            //System.Int32 direction
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An int lives inline in the slot's Value, so it is read directly and its slot is not
            // freed.
            int @direction = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameCore.PhotoRotateCamController instance_of_this_method = (AldaRix.GameCore.PhotoRotateCamController)typeof(AldaRix.GameCore.PhotoRotateCamController).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before the call; the local instance_of_this_method still
            // holds the reference used below.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetMoveState(@direction);

            return __ret;
        }

        static StackObject* InitTargetdata_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.PhotoRotateCamController instance_of_this_method = (AldaRix.GameCore.PhotoRotateCamController)typeof(AldaRix.GameCore.PhotoRotateCamController).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.InitTargetdata();

            return __ret;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // No instance and no arguments sit on the stack, so the new object goes into the slot
            // at __esp itself, and PushObject moves the top up by one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new AldaRix.GameCore.PhotoRotateCamController();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
