/*
 * Redirects three NamedLogic methods so that interpreted calls run them directly. Register
 * resolves each method by its exact parameter list and maps it to a handler. Each handler reads
 * its arguments off the interpreter stack and frees the slots that held objects. It then calls the
 * real method and leaves any result at the slot where the instance or first argument began.
 * ClearNameVO is called on the type, while GetRandomCreatorRoleName and CChangeRoleNameTask read a
 * NamedLogic instance from the stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_NamedLogic_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.NamedLogic);
            // The parameter types must be given in declared order, string then long, or GetMethod
            // finds no match and returns null.
            args = new Type[]{typeof(System.String), typeof(System.Int64)};
            method = type.GetMethod("CChangeRoleNameTask", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CChangeRoleNameTask_0);
            args = new Type[]{};
            method = type.GetMethod("ClearNameVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ClearNameVO_1);
            args = new Type[]{};
            method = type.GetMethod("GetRandomCreatorRoleName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetRandomCreatorRoleName_2);
        }



        static StackObject* ClearNameVO_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Nothing was pushed for this call, so the return slot is the current top and the
            // stack comes back unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameLogic.NamedLogic.ClearNameVO();
            return __ret;
        }

        static StackObject* GetRandomCreatorRoleName_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The instance occupies the single slot at __esp - 1. The string result is written
            // back into that same slot, so the call consumes one entry and leaves one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.NamedLogic instance_of_this_method = (AldaRix.GameLogic.NamedLogic)typeof(AldaRix.GameLogic.NamedLogic).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is released before the call so that the result can be pushed into
            // it.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetRandomCreatorRoleName();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        static unsafe ILRuntime.Runtime.Stack.StackObject* CChangeRoleNameTask_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Three entries lie below __esp: the instance, roleName and itemID, pushed in that
            // order. __ret points at the instance slot, so the void call leaves nothing behind.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            // Arguments are read from the top down, last parameter first: itemID at __esp - 1,
            // roleName at __esp - 2, then the instance at __esp - 3.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            long @itemID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            string @roleName = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::AldaRix.GameLogic.NamedLogic instance_of_this_method = (global::AldaRix.GameLogic.NamedLogic)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.NamedLogic), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CChangeRoleNameTask(@roleName, @itemID);
            return __ret;
        }
    }
}
