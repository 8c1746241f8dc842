// Stands in for ILRuntime (no registry serves it): its generator of CLR binding code, an editor
// tool that reads the interpreted IL to see which CLR members it uses. The stand-in does not
// interpret IL, so it cannot generate bindings.
using System;

namespace ILRuntime.Runtime.CLRBinding
{
    public static class BindingCodeGenerator
    {
        public static void GenerateBindingCode(ILRuntime.Runtime.Enviorment.AppDomain domain, string outputPath)
        {
            throw new NotSupportedException("CLR binding code generation needs ILRuntime's generator");
        }
    }
}
