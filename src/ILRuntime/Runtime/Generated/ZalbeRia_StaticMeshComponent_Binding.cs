/*
 * Redirects the string overload of ZalbeRia.StaticMeshComponent.SetMesh so script code calls it
 * directly. The redirect reads the string from the top slot and the component instance from the
 * slot beneath it. It frees both slots, calls SetMesh, and returns with both slots consumed and no
 * value pushed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Binds the string overload of SetMesh on ZalbeRia.StaticMeshComponent for script code.
    /// </summary>
    internal class ZalbeRia_StaticMeshComponent_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::ZalbeRia.StaticMeshComponent);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("SetMesh", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetMesh_0);

        }


        static unsafe ILRuntime.Runtime.Stack.StackObject* SetMesh_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Two slots are consumed, the instance plus its argument. Returning this pointer
            // without writing to it leaves the stack two entries shorter, because SetMesh returns
            // nothing.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The argument is read first from the top slot and the instance second from the slot
            // below, the reverse of the order in which the script pushed them.
            System.String userMesh = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::ZalbeRia.StaticMeshComponent instance_of_this_method = (global::ZalbeRia.StaticMeshComponent)typeof(global::ZalbeRia.StaticMeshComponent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetMesh(userMesh);
            return __ret;
        }



    }
}
