/*
 * Routes two static conversion methods of TDirService, each taking one node, from interpreted code
 * to direct native calls. Each wrapper reads its single argument from the top stack slot and frees
 * that slot. It then calls the real method and pushes the returned object into the same slot, so a
 * call consumes one slot and yields one.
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
    unsafe class AldaRix_SDKManagement_TDirService_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.SDKManagement.TDirService);

            args = new Type[]{typeof(ZalbeRia.MSDK.TDirBaseNode)};
            // The lookup matches on the exact parameter type TDirBaseNode. An overload taking some
            // other node type would not be bound here.
            method = type.GetMethod("InternalTDirNodeToTMCategory", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, InternalTDirNodeToTMCategory_0);

            args = new Type[]{typeof(ZalbeRia.MSDK.TDirServerNode)};
            method = type.GetMethod("InternalTDirNodeToTMServer", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, InternalTDirNodeToTMServer_1);
        }

        /// <summary>
        /// The method is static, so the stack holds only the argument and no instance below it.
        /// </summary>
        static StackObject* InternalTDirNodeToTMCategory_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result is written over the argument's slot. With one argument, the slot that
            // held the argument holds the result afterwards.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            ZalbeRia.MSDK.TDirBaseNode @node = (ZalbeRia.MSDK.TDirBaseNode)typeof(ZalbeRia.MSDK.TDirBaseNode).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before PushObject reuses it, which releases whatever the argument
            // held in __mStack.
            __intp.Free(ptr_of_this_method);

            // Whatever the method returns, null included, is pushed as an object reference.
            var result_of_this_method = AldaRix.SDKManagement.TDirService.InternalTDirNodeToTMCategory(@node);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* InternalTDirNodeToTMServer_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Same one-argument layout as the category wrapper, but the value must adapt to
            // TDirServerNode.
            ZalbeRia.MSDK.TDirServerNode @node = (ZalbeRia.MSDK.TDirServerNode)typeof(ZalbeRia.MSDK.TDirServerNode).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.SDKManagement.TDirService.InternalTDirNodeToTMServer(@node);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
