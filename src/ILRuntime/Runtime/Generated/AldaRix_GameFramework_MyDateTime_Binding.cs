/*
 * Routes interpreted calls to the static, parameterless MyDateTime.Now into a direct native call
 * instead of a reflective one. Register must run against the AppDomain before script code calls
 * Now. The stub reads no arguments and pushes the returned DateTime as the call's result.
 */
namespace ILRuntime.Runtime.Generated {
    using System.Collections.Generic;
    using System.Reflection;
    using ILRuntime.CLR.TypeSystem;
    using ILRuntime.CLR.Method;
    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.Utils;
    
    internal class AldaRix_GameFramework_MyDateTime_Binding {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(AldaRix.GameFramework.MyDateTime);
            // An empty type array selects the overload that takes no parameters.
            args = new System.Type[0];
            method = type.GetMethod("Now", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Now_0);
        }
        private static unsafe StackObject* Now_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With zero arguments the result slot is the current stack top itself, so the call
            // grows the stack by exactly one slot.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            
            
            System.DateTime result_of_this_method = AldaRix.GameFramework.MyDateTime.Now();
            
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
