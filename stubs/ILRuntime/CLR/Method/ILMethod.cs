// Stands in for ILRuntime (no registry serves it): a method of a hot-update class, run natively
// through System.Reflection.
using System.Reflection;
using ILRuntime.CLR.TypeSystem;

namespace ILRuntime.CLR.Method
{
    public class ILMethod : IMethod
    {
        internal ILMethod(MethodBase method, ILType type)
        {
            Definition = method;
            DeclearingType = type;
        }

        internal MethodBase Definition { get; private set; }

        public string Name { get { return Definition.Name; } }

        public IType DeclearingType { get; private set; }

        public int ParameterCount { get { return Definition.GetParameters().Length; } }

        public bool IsStatic { get { return Definition.IsStatic; } }

        public override string ToString()
        {
            return Definition.ToString();
        }
    }
}
