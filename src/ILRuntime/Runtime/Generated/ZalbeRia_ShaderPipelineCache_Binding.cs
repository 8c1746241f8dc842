/*
 * Routes script calls to four parameterless static methods of ZalbeRia.ShaderPipelineCache
 * straight to the CLR methods. Register must run on the AppDomain before scripts make these calls.
 * It looks up each method by name with an empty parameter list and pairs it with a redirect. No
 * redirect reads any argument or instance from the interpreter stack. The two counters write their
 * result into the first free slot and advance past it. The pause and resume calls return the stack
 * pointer unchanged.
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
    /// Exposes four static batching calls on ZalbeRia.ShaderPipelineCache to interpreted script
    /// code through CLR method redirection.
    /// </summary>
    internal class ZalbeRia_ShaderPipelineCache_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on ShaderPipelineCache itself.
            // Instance and Static together let one flag set serve both kinds of member.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::ZalbeRia.ShaderPipelineCache);
            // An empty Type array selects the overload that takes no parameters, because GetMethod
            // matches the exact signature.
            args = new Type[]{};
            method = type.GetMethod("PauseBatching", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, PauseBatching_0);
            args = new Type[]{};
            method = type.GetMethod("NumPrecompilesRemaining", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, NumPrecompilesRemaining_1);
            args = new Type[]{};
            method = type.GetMethod("NumPrecompilesActive", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, NumPrecompilesActive_2);
            args = new Type[]{};
            method = type.GetMethod("ResumeBatching", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ResumeBatching_3);

        }


        /// <summary>
        /// Script calls to PauseBatching land here. __esp points one past the last pushed entry,
        /// and the returned pointer becomes the interpreter's new stack top.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* PauseBatching_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments and no instance, backing off zero slots leaves __ret equal to
            // __esp, so the call takes nothing from the stack.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            global::ZalbeRia.ShaderPipelineCache.PauseBatching();
            // Returning the unmoved pointer tells the interpreter that the void call pushed no
            // value.
            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* NumPrecompilesRemaining_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::ZalbeRia.ShaderPipelineCache.NumPrecompilesRemaining();

            // The count goes into the first free slot as an Integer, and returning __ret + 1
            // records one pushed value. For example, with __esp at slot 5 the result lands in slot
            // 5 and the new top is 6.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* NumPrecompilesActive_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::ZalbeRia.ShaderPipelineCache.NumPrecompilesActive();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* ResumeBatching_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            global::ZalbeRia.ShaderPipelineCache.ResumeBatching();
            return __ret;
        }



    }
}
