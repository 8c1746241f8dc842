// Stands in for ILRuntime (no registry serves it): the helpers the generated bindings call to turn
// a value read off the value stack into the CLR type a member expects, and to pick the generic
// method a binding redirects.
using System;
using System.Reflection;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.CLR.Utils
{
    public static class Extensions
    {
        /// <summary>
        /// Stack slots hold ints for bools, chars and small integers; enums may come as their
        /// number; a hot-update object stands on the CLR side as its adaptor; a delegate is
        /// converted to the delegate type expected.
        /// </summary>
        public static object CheckCLRTypes(this Type pt, object obj)
        {
            if (obj == null)
                return null;
            if (pt.IsByRef)
                return pt.GetElementType().CheckCLRTypes(obj);
            if (pt.IsPrimitive && obj.GetType() != pt)
            {
                if (pt == typeof(bool))
                    return Convert.ToInt32(obj) != 0;
                if (pt == typeof(char))
                    return (char)Convert.ToInt32(obj);
                return Convert.ChangeType(obj, pt);
            }
            if (pt.IsEnum && obj.GetType() != pt)
                return Enum.ToObject(pt, obj);
            if (obj is Delegate && typeof(Delegate).IsAssignableFrom(pt))
                return ILRuntime.Runtime.Enviorment.AppDomain.Current.DelegateManager.ConvertTo(pt, (Delegate)obj);
            if (obj is ILTypeInstance && pt != typeof(ILTypeInstance))
                return ((ILTypeInstance)obj).CLRInstance;
            return obj;
        }

        /// <summary>
        /// True when m, closed over genericArguments, returns returnType and takes parameters.
        /// </summary>
        public static bool MatchGenericParameters(this MethodInfo m, Type[] genericArguments, Type returnType, params Type[] parameters)
        {
            if (m.GetGenericArguments().Length != genericArguments.Length)
                return false;
            MethodInfo closed;
            try
            {
                closed = m.MakeGenericMethod(genericArguments);
            }
            catch (ArgumentException)
            {
                return false;
            }
            if (closed.ReturnType != returnType)
                return false;
            var param = closed.GetParameters();
            if (param.Length != parameters.Length)
                return false;
            for (int i = 0; i < param.Length; i++)
                if (param[i].ParameterType != parameters[i])
                    return false;
            return true;
        }
    }
}
