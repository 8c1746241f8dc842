// Stands in for ILRuntime (no registry serves it): a type as the AppDomain knows it, either a class
// of the hot-update assembly (ILType) or a CLR type (CLRType).
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;

namespace ILRuntime.CLR.TypeSystem
{
    public interface IType
    {
        string FullName { get; }

        Type TypeForCLR { get; }

        Type ReflectionType { get; }

        IMethod GetMethod(string name, int paramCount, bool declaredOnly = false);

        IMethod GetConstructor(List<IType> param);
    }
}
