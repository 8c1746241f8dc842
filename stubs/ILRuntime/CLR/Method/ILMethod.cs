// Stands in for ILRuntime (no registry serves it): a method of a hot-update class, run natively
// through System.Reflection.
using System.Reflection;

namespace ILRuntime.CLR.Method
{
    public class ILMethod : IMethod
    {
        internal ILMethod(MethodBase method)
        {
            Definition = method;
        }

        internal MethodBase Definition { get; private set; }

        public override string ToString()
        {
            return Definition.ToString();
        }
    }
}
