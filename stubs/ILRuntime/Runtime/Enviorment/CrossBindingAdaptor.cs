// Stands in for ILRuntime (no registry serves it): a cross-binding adaptor lets a hot-update class
// derive from a CLR type; in ILRuntime, CreateCLRInstance makes the CLR-side object (the adaptor)
// for an instance. The stand-in runs the class natively, a real subclass of that type, so its
// object stands on the CLR side itself and no adaptor object is made.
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
