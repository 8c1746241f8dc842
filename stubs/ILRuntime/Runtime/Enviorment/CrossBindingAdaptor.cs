// Stands in for ILRuntime (no registry serves it): a cross-binding adaptor lets a hot-update class
// derive from a CLR type; CreateCLRInstance makes the CLR-side object (the adaptor) for an instance.
using System;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.Runtime.Enviorment
{
    public abstract class CrossBindingAdaptor
    {
        public abstract Type BaseCLRType { get; }

        public abstract Type AdaptorType { get; }

        public abstract object CreateCLRInstance(AppDomain appdomain, ILTypeInstance instance);
    }
}
