/*
 * Lets ILRuntime-interpreted code call BuffInfoVO's three lookup methods and four property getters
 * directly on the CLR object, without going through reflection. Register finds each public
 * parameterless member by name and attaches a redirection delegate to it. Each redirection takes
 * the instance off the interpreter stack, invokes the member and writes the result into the slot
 * the instance occupied.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AldaRix.GameLogic;

namespace ILRuntime.Runtime.Generated
{
    unsafe internal class AldaRix_GameLogic_BuffInfoVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the search to members declared on BuffInfoVO itself. Instance
            // and Static together let either kind match.
            BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            Type type = typeof(BuffInfoVO);

            RegisterRedirection(app, type, flags, "GetBuffTooltips_language", GetBuffTooltips_language_0);
            RegisterRedirection(app, type, flags, "GetBuffIcon", GetBuffIcon_1);
            RegisterRedirection(app, type, flags, "GetName_language", GetName_language_2);
            // Property getters are looked up by their accessor names, get_ followed by the
            // property name.
            RegisterRedirection(app, type, flags, "get_Param", get_Param_3);
            RegisterRedirection(app, type, flags, "get_PileRule", get_PileRule_4);
            RegisterRedirection(app, type, flags, "get_Duration", get_Duration_5);
            RegisterRedirection(app, type, flags, "get_ClearType", get_ClearType_6);
        }

        static void RegisterRedirection(ILRuntime.Runtime.Enviorment.AppDomain app, Type type, BindingFlags flags, string methodName, ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection)
        {
            // An empty Type array selects the overload that takes no parameters, which matches
            // every redirected member here.
            MethodBase method = type.GetMethod(methodName, flags, null, new Type[0], null);
            app.RegisterCLRMethodRedirection(method, redirection);
        }

        /// <summary>
        /// The this reference sits one slot below __esp. It is converted to a CLR object, checked
        /// against BuffInfoVO and cast, and then its slot is freed so the result can be written
        /// over it.
        /// </summary>
        static BuffInfoVO PopInstance(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            StackObject* ptrOfThis = ILIntepreter.Minus(__esp, 1);
            BuffInfoVO instance = (BuffInfoVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(BuffInfoVO), StackObject.ToObject(ptrOfThis, domain, __mStack));
            __intp.Free(ptrOfThis);
            return instance;
        }

        static StackObject* GetBuffTooltips_language_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // ret is the instance's own slot, so the call replaces this with its return value. For
            // example, with __esp at slot 5 the instance is at 4, the result goes into 4, and slot
            // 5 is returned as the new top.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);
            BuffInfoVO instance = PopInstance(__intp, __esp, __mStack);
            string result = instance.GetBuffTooltips_language();
            // A string is a reference, so it is stored in __mStack, and the returned pointer
            // points past the written slot.
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        static StackObject* GetBuffIcon_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            StackObject* ret = ILIntepreter.Minus(__esp, 1);
            BuffInfoVO instance = PopInstance(__intp, __esp, __mStack);
            string result = instance.GetBuffIcon();
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        static StackObject* GetName_language_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            StackObject* ret = ILIntepreter.Minus(__esp, 1);
            BuffInfoVO instance = PopInstance(__intp, __esp, __mStack);
            string result = instance.GetName_language();
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        static StackObject* get_Param_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            StackObject* ret = ILIntepreter.Minus(__esp, 1);
            BuffInfoVO instance = PopInstance(__intp, __esp, __mStack);
            string result = instance.Param;
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        static StackObject* get_PileRule_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            StackObject* ret = ILIntepreter.Minus(__esp, 1);
            BuffInfoVO instance = PopInstance(__intp, __esp, __mStack);
            int result = instance.PileRule;
            // An int is stored inline in the StackObject and tagged Integer instead of going to
            // __mStack. Returning ret + 1 marks that one slot as filled.
            ret->ObjectType = ObjectTypes.Integer;
            ret->Value = result;
            return ret + 1;
        }

        static StackObject* get_Duration_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            StackObject* ret = ILIntepreter.Minus(__esp, 1);
            BuffInfoVO instance = PopInstance(__intp, __esp, __mStack);
            int result = instance.Duration;
            ret->ObjectType = ObjectTypes.Integer;
            ret->Value = result;
            return ret + 1;
        }

        static StackObject* get_ClearType_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            StackObject* ret = ILIntepreter.Minus(__esp, 1);
            BuffInfoVO instance = PopInstance(__intp, __esp, __mStack);
            // The int array is a reference type, so it takes the same PushObject path as the
            // strings.
            int[] result = instance.ClearType;
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }
    }
}
