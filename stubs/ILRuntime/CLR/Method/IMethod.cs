// Stands in for ILRuntime (no registry serves it): a method as the AppDomain knows it, of a
// hot-update class (ILMethod) or of a CLR type (CLRMethod).
namespace ILRuntime.CLR.Method
{
    public interface IMethod
    {
    }
}
