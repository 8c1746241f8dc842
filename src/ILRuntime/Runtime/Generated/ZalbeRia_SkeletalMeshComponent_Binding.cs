/*
 * Redirects two instance methods of ZalbeRia.SkeletalMeshComponent for script code: one clears the
 * mesh, the other assigns it from a string and returns a bool. Each redirect reads its arguments
 * from the interpreter stack, top first. It converts each slot back to a CLR object, frees the
 * slot, and then calls the method on the recovered instance. The boolean result is written back as
 * Integer 1 or 0 into the slot the instance occupied.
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
    /// Binds clearing and assigning a skeletal mesh on ZalbeRia.SkeletalMeshComponent for script
    /// code.
    /// </summary>
    internal class ZalbeRia_SkeletalMeshComponent_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::ZalbeRia.SkeletalMeshComponent);
            args = new Type[]{};
            method = type.GetMethod("ClearSkeletalMesh", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ClearSkeletalMesh_0);
            // The assigning overload is selected by its single string parameter.
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("SetSkeletalMesh", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetSkeletalMesh_1);

        }


        static unsafe ILRuntime.Runtime.Stack.StackObject* ClearSkeletalMesh_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The instance is the only stack entry, so the result pointer starts at its slot.
            // After the void call, the stack is one slot shorter.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::ZalbeRia.SkeletalMeshComponent instance_of_this_method = (global::ZalbeRia.SkeletalMeshComponent)typeof(global::ZalbeRia.SkeletalMeshComponent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free releases the slot, so it must come after ToObject has read the object out.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ClearSkeletalMesh();
            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* SetSkeletalMesh_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The instance is pushed before its argument, so it sits two slots below the top and
            // the string one below, and the result overwrites the instance slot. For __esp at 10:
            // the string is at 9, the instance at 8, the result goes to 8, and the new top is 9.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String userMesh = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::ZalbeRia.SkeletalMeshComponent instance_of_this_method = (global::ZalbeRia.SkeletalMeshComponent)typeof(global::ZalbeRia.SkeletalMeshComponent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SetSkeletalMesh(userMesh);

            __ret->ObjectType = ObjectTypes.Integer;
            // True becomes 1 and false becomes 0 in an Integer slot. The stack then advances one
            // past it.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }



    }
}
