/*
 * Lets interpreted scripts call the static method AldaRix.GameCore.Vector4Util.InitFromStr(string)
 * directly instead of through reflection. Register finds that one overload. InitFromStr_0 takes
 * the string from the top slot, calls the method and pushes the result back into that same slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameCore_Vector4Util_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.Vector4Util);
            // This lookup matches only the overload that takes a single string.
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("InitFromStr", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, InitFromStr_0);
        }


        static StackObject* InitFromStr_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A string is fetched by reference through ToObject, and its slot is freed before the
            // call.
            System.String @v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameCore.Vector4Util.InitFromStr(@v);
            // The argument slot becomes the result slot, so the stack depth stays the same.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
