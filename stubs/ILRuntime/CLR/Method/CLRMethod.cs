// Stands in for ILRuntime (no registry serves it): a method of a CLR type. A call to it goes through
// the CLR redirection registered for it when there is one, with the arguments on a real value
// stack, else through System.Reflection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.CLR.Method
{
    public class CLRMethod : IMethod
    {
        MethodBase method;
        ILRuntime.Runtime.Enviorment.AppDomain appdomain;
        IType[] genericArguments;

        internal CLRMethod(MethodBase method, ILRuntime.Runtime.Enviorment.AppDomain domain)
        {
            this.method = method;
            appdomain = domain;
        }

        public ConstructorInfo ConstructorInfo { get { return method as ConstructorInfo; } }

        public IType[] GenericArguments
        {
            get
            {
                if (genericArguments == null && method.IsGenericMethod)
                    genericArguments = method.GetGenericArguments().Select(t => appdomain.GetType(t)).ToArray();
                return genericArguments;
            }
        }

        /// <summary>
        /// The redirection registered for this method, or for its generic definition.
        /// </summary>
        public CLRRedirectionDelegate Redirection
        {
            get
            {
                CLRRedirectionDelegate func;
                if (appdomain.RedirectMap.TryGetValue(method, out func))
                    return func;
                var mi = method as MethodInfo;
                if (mi != null && mi.IsGenericMethod && appdomain.RedirectMap.TryGetValue(mi.GetGenericMethodDefinition(), out func))
                    return func;
                return null;
            }
        }

        /// <summary>
        /// Calls the method as the interpreter does: the arguments (the instance first) are on the
        /// stack below esp, and the result, if any, is left in their place.
        /// </summary>
        public unsafe StackObject* Invoke(ILIntepreter intp, StackObject* esp, IList<object> mStack, bool isNewObj = false)
        {
            var func = Redirection;
            if (func != null)
                return func(intp, esp, mStack, this, isNewObj);
            var param = method.GetParameters();
            var args = new object[param.Length];
            for (int i = param.Length - 1; i >= 0; i--)
            {
                var p = ILIntepreter.Minus(esp, param.Length - i);
                args[i] = param[i].ParameterType.CheckCLRTypes(StackObject.ToObject(p, appdomain, mStack));
                intp.Free(p);
            }
            var ret = ILIntepreter.Minus(esp, param.Length);
            object result;
            if (isNewObj)
                result = ConstructorInfo.Invoke(args);
            else if (method.IsStatic)
                result = method.Invoke(null, args);
            else
            {
                ret = ILIntepreter.Minus(ret, 1);
                var instance = method.DeclaringType.CheckCLRTypes(StackObject.ToObject(ret, appdomain, mStack));
                intp.Free(ret);
                result = method.Invoke(instance, args);
            }
            if (!isNewObj && (method as MethodInfo).ReturnType == typeof(void))
                return ret;
            return ILIntepreter.PushObject(ret, mStack, result);
        }

        /// <summary>
        /// Pushes the instance and the arguments on a fresh value stack, calls the method and
        /// reads its result back.
        /// </summary>
        internal unsafe object Invoke(object instance, object[] p)
        {
            using (var intp = new ILIntepreter(appdomain))
            {
                var mStack = intp.Stack.ManagedStack;
                var esp = intp.Stack.StackBase;
                var isNewObj = method is ConstructorInfo;
                if (!method.IsStatic && !isNewObj)
                    esp = ILIntepreter.PushObject(esp, mStack, instance);
                if (p != null)
                    foreach (var arg in p)
                        esp = ILIntepreter.PushObject(esp, mStack, arg);
                var ret = Invoke(intp, esp, mStack, isNewObj);
                var returnType = isNewObj ? method.DeclaringType : ((MethodInfo)method).ReturnType;
                if (returnType == typeof(void))
                    return null;
                return returnType.CheckCLRTypes(StackObject.ToObject(ret - 1, appdomain, mStack));
            }
        }

        public override string ToString()
        {
            return method.ToString();
        }
    }
}
