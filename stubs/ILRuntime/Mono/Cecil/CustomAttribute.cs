// Stands in for ILRuntime's Mono.Cecil (no registry serves ILRuntime): a custom attribute as the
// metadata gives it.
using System.Collections.Generic;

namespace ILRuntime.Mono.Cecil
{
    public class CustomAttribute
    {
        public bool HasConstructorArguments { get { return ConstructorArguments.Count > 0; } }

        public IList<CustomAttributeArgument> ConstructorArguments { get; private set; }

        public bool HasProperties { get { return Properties.Count > 0; } }

        public IList<CustomAttributeNamedArgument> Properties { get; private set; }
    }
}
