/*
 * Redirects interpreted calls of BagGridUnlockModule.InitData(int, int) to a static handler
 * instead of reflection. Register resolves that method by its two Int32 parameters. InitData_0
 * then pulls both arguments and the target instance off the ILRuntime stack and calls InitData on
 * that instance.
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
    unsafe class AldaRix_GameLogic_BagGridUnlockModule_Binding
    {
        /// <summary>
        /// Only the overload taking exactly two Int32 values is bound here.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.BagGridUnlockModule);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("InitData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, InitData_0);
        }


        static StackObject* InitData_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // An instance method uses one slot more than its parameter count, so three slots are
            // popped: the instance at __esp - 3, then the two integers.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            // The top slot (__esp - 1) holds the last argument pushed and the slot below it the
            // first. The local names record which slot each value came from.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @bagType = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @gridIndex = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // The instance is read from __mStack and converted like an object argument. If the
            // converted instance is null, the InitData call below throws NullReferenceException.
            global::AldaRix.GameLogic.BagGridUnlockModule instance_of_this_method = (global::AldaRix.GameLogic.BagGridUnlockModule)typeof(global::AldaRix.GameLogic.BagGridUnlockModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // gridIndex, from the lower slot, is passed first and bagType second, matching the
            // order the arguments were pushed. Nothing is returned, so handing back __esp - 3 pops
            // all three slots.
            instance_of_this_method.InitData(gridIndex, bagType);

            return __ret;
        }



    }
}
