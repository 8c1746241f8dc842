/*
 * Sends script calls of the static method FashionHotfixGameInterface.CreateFashionItem to the host
 * method through ILRuntime. Register installs the redirection. The handler takes its three
 * arguments off the interpreter stack from last to first, calls the host method, and puts the
 * result where the first argument was.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_FashionHotfixGameInterface_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.FashionHotfixGameInterface);
            // The exact parameter list Fashion3DVO, RoleData, Action<int> picks this overload; the
            // callback type must match for the lookup to find the method.
            args = new Type[]{typeof(AldaRix.GameLogic.Fashion3DVO), typeof(Server.Data.RoleData), typeof(System.Action<System.Int32>)};
            method = type.GetMethod("CreateFashionItem", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CreateFashionItem_0);


        }

        static StackObject* CreateFashionItem_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The method is static, so there is no instance slot. td is at esp-3, rData at esp-2
            // and fsbCb at esp-1, and the return value replaces td's slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes adapts the object taken from the stack to the host type Action<int>
            // before the cast, so a callback coming from script code can be passed on.
            System.Action<System.Int32> fsbCb = (System.Action<System.Int32>)typeof(System.Action<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            Server.Data.RoleData rData = (Server.Data.RoleData)typeof(Server.Data.RoleData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameLogic.Fashion3DVO td = (AldaRix.GameLogic.Fashion3DVO)typeof(AldaRix.GameLogic.Fashion3DVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Each object argument slot is freed after it is read, so its managed-stack entry is
            // released before __ret reuses the lowest slot.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameLogic.FashionHotfixGameInterface.CreateFashionItem(td, rData, fsbCb);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
