/*
 * Lets the ILRuntime interpreter build a StoreAdvanceContentItem as a real host object. Register
 * finds the public constructor that takes a GoodsData and a PrefabWidget and sends calls to it
 * through Ctor_0. Ctor_0 takes both arguments off the interpreter stack, calls that constructor,
 * and pushes the new object back.
 */
using AldaRix;
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_StoreAdvanceContentItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on the type itself. Static and
            // Instance together let the same flags serve fields and constructors.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.StoreAdvanceContentItem);
            args = new Type[]{typeof(global::Server.Data.GoodsData), typeof(global::PELLAREX.PrefabWidget)};
            // The types in args must match the constructor's parameters in order. If nothing
            // matches, GetConstructor returns null.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two arguments are on the stack. The result goes into the first argument's slot, so
            // the call leaves one value where two stood.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            // The last argument pushed, prefab, is on top, so the arguments are read from the top
            // down.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.PrefabWidget @prefab = (global::PELLAREX.PrefabWidget)typeof(global::PELLAREX.PrefabWidget).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::Server.Data.GoodsData @pBase = (global::Server.Data.GoodsData)typeof(global::Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = new global::AldaRix.GameLogic.StoreAdvanceContentItem(@pBase, @prefab);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
