/*
 * Redirects the static NormalAdvanceView.OnChuanDaiLogic so that script code calls it directly.
 * The handler reads the three arguments off the interpreter stack from the top down. It converts
 * each one to its CLR type and frees each slot, then calls the method. The method returns nothing,
 * so the stack ends at the slot where the first argument was.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_NormalAdvanceView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.NormalAdvanceView);
            // The type array must match the declared parameter list exactly, including the
            // GoodsData element type of the List, for GetMethod to find the method.
            args = new Type[]{typeof(System.Collections.Generic.List<Server.Data.GoodsData>), typeof(Server.Data.GoodsData), typeof(System.Action)};
            method = type.GetMethod("OnChuanDaiLogic", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OnChuanDaiLogic_0);
        }


        static StackObject* OnChuanDaiLogic_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Three argument slots lie below __esp. Setting __ret to the lowest one means the void
            // call removes all three.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The Action was pushed last, so it is read first from __esp - 1. CheckCLRTypes turns
            // what the slot holds into a CLR System.Action.
            System.Action lastHandler = (System.Action)typeof(System.Action).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            Server.Data.GoodsData wearData = (Server.Data.GoodsData)typeof(Server.Data.GoodsData).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Collections.Generic.List<Server.Data.GoodsData> bagdata = (System.Collections.Generic.List<Server.Data.GoodsData>)typeof(System.Collections.Generic.List<Server.Data.GoodsData>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            AldaRix.GameLogic.NormalAdvanceView.OnChuanDaiLogic(bagdata, wearData, lastHandler);
            return __ret;
        }


    }
}
