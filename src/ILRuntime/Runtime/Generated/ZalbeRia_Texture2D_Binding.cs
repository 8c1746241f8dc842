/*
 * Redirects ZalbeRia.Texture2D.IsLoaded so script code can query a texture instance without
 * reflection. The redirect takes the instance from the single stack slot, frees that slot, and
 * calls IsLoaded. It then writes the boolean back as Integer 1 or 0 into the same slot.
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
    /// Lets script code ask a ZalbeRia.Texture2D instance whether it has finished loading.
    /// </summary>
    internal class ZalbeRia_Texture2D_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::ZalbeRia.Texture2D);
            args = new Type[]{};
            method = type.GetMethod("IsLoaded", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsLoaded_0);

        }


        static unsafe ILRuntime.Runtime.Stack.StackObject* IsLoaded_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The instance is the only entry, so the result replaces it. With __esp at 4, the
            // instance is read from 3, the result is written to 3, and 4 is returned.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::ZalbeRia.Texture2D instance_of_this_method = (global::ZalbeRia.Texture2D)typeof(global::ZalbeRia.Texture2D).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsLoaded();

            __ret->ObjectType = ObjectTypes.Integer;
            // True is stored as 1 and false as 0, matching the other boolean redirects.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }



    }
}
