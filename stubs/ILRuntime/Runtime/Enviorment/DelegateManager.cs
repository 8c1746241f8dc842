// Stands in for ILRuntime (no registry serves it): the delegate signatures and convertors that the
// game registers. The stand-in runs hot-update code natively, so its delegates are real ones; the
// convertors turn a delegate into the delegate type a CLR member expects.
using System;
using System.Collections.Generic;

namespace ILRuntime.Runtime.Enviorment
{
    public class DelegateManager
    {
        HashSet<Type> methods = new HashSet<Type>();
        HashSet<Type> functions = new HashSet<Type>();
        Dictionary<Type, Func<Delegate, Delegate>> clrDelegates = new Dictionary<Type, Func<Delegate, Delegate>>();

        public void RegisterMethodDelegate<T1>()
        {
            methods.Add(typeof(Action<T1>));
        }

        public void RegisterMethodDelegate<T1, T2>()
        {
            methods.Add(typeof(Action<T1, T2>));
        }

        public void RegisterMethodDelegate<T1, T2, T3>()
        {
            methods.Add(typeof(Action<T1, T2, T3>));
        }

        public void RegisterMethodDelegate<T1, T2, T3, T4>()
        {
            methods.Add(typeof(Action<T1, T2, T3, T4>));
        }

        public void RegisterFunctionDelegate<TResult>()
        {
            functions.Add(typeof(Func<TResult>));
        }

        public void RegisterFunctionDelegate<T1, TResult>()
        {
            functions.Add(typeof(Func<T1, TResult>));
        }

        public void RegisterFunctionDelegate<T1, T2, TResult>()
        {
            functions.Add(typeof(Func<T1, T2, TResult>));
        }

        public void RegisterFunctionDelegate<T1, T2, T3, TResult>()
        {
            functions.Add(typeof(Func<T1, T2, T3, TResult>));
        }

        public void RegisterFunctionDelegate<T1, T2, T3, T4, TResult>()
        {
            functions.Add(typeof(Func<T1, T2, T3, T4, TResult>));
        }

        public void RegisterDelegateConvertor<T>(Func<Delegate, Delegate> action)
        {
            clrDelegates[typeof(T)] = action;
        }

        /// <summary>
        /// Turns dele into type: as is when it already is one, else through the convertor
        /// registered for type, fed with dele made into the Action or Func of the same signature,
        /// which must be registered too.
        /// </summary>
        internal Delegate ConvertTo(Type type, Delegate dele)
        {
            if (type.IsInstanceOfType(dele) || type == typeof(Delegate))
                return dele;
            Func<Delegate, Delegate> convertor;
            if (!clrDelegates.TryGetValue(type, out convertor))
                throw new KeyNotFoundException("Cannot find convertor for " + type);
            var invoke = dele.GetType().GetMethod("Invoke");
            var args = new List<Type>();
            foreach (var p in invoke.GetParameters())
                args.Add(p.ParameterType);
            Type generic;
            if (invoke.ReturnType == typeof(void))
            {
                generic = System.Linq.Expressions.Expression.GetActionType(args.ToArray());
                if (!methods.Contains(generic))
                    throw new KeyNotFoundException("Cannot find delegate adapter for " + generic + ", register it with RegisterMethodDelegate");
            }
            else
            {
                args.Add(invoke.ReturnType);
                generic = System.Linq.Expressions.Expression.GetFuncType(args.ToArray());
                if (!functions.Contains(generic))
                    throw new KeyNotFoundException("Cannot find delegate adapter for " + generic + ", register it with RegisterFunctionDelegate");
            }
            return convertor(Delegate.CreateDelegate(generic, dele.Target, dele.Method));
        }
    }
}
