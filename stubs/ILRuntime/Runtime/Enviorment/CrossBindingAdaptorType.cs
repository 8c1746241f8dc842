// Stands in for ILRuntime (no registry serves it): implemented by the adaptor objects, it hands back
// the hot-update instance an adaptor stands for.
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.Runtime.Enviorment
{
    public interface CrossBindingAdaptorType
    {
        ILTypeInstance ILInstance { get; }
    }
}
