// Stands in for ILRuntime (no registry serves it): a method as the AppDomain knows it, of a
// hot-update class (ILMethod) or of a CLR type (CLRMethod).
using ILRuntime.CLR.TypeSystem;

namespace ILRuntime.CLR.Method
{
    public interface IMethod
    {
        string Name { get; }

        IType DeclearingType { get; }

        int ParameterCount { get; }

        bool IsStatic { get; }
    }
}
