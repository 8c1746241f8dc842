/*
 * Lets script code running in the ILRuntime interpreter read two properties of the CLR type
 * BaseKnowledgeVO, Entry and ShowText, without going through reflection on each call. Register
 * looks up each getter by its accessor name and binds it to a static handler. On each later call
 * the interpreter passes that handler its evaluation stack: the handler takes the instance off the
 * stack, reads the property and pushes the result back. Register must run on the AppDomain before
 * any script code calls these getters.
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
    unsafe class AldaRix_GameLogic_BaseKnowledgeVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.BaseKnowledgeVO);
            args = new Type[]{};
            // The getter is looked up by its accessor name with an empty parameter list, and
            // DeclaredOnly limits the search to members declared on BaseKnowledgeVO itself.
            method = type.GetMethod("get_Entry", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Entry_0);
            args = new Type[]{};
            method = type.GetMethod("get_ShowText", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ShowText_1);
        }

        static StackObject* get_Entry_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result overwrites the slot that held the instance, so the call uses up one slot
            // and produces one; __ret and the instance pointer are the same address.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.BaseKnowledgeVO instance_of_this_method = (global::AldaRix.GameLogic.BaseKnowledgeVO)typeof(global::AldaRix.GameLogic.BaseKnowledgeVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Entry;

            // PushObject writes Entry's value into the slot at __ret and returns the slot after
            // it, which becomes the new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_ShowText_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.BaseKnowledgeVO instance_of_this_method = (global::AldaRix.GameLogic.BaseKnowledgeVO)typeof(global::AldaRix.GameLogic.BaseKnowledgeVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ShowText;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
