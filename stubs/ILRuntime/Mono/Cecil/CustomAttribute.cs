// Stands in for ILRuntime's Mono.Cecil (no registry serves ILRuntime): a custom attribute as the
// metadata gives it, read here from System.Reflection's CustomAttributeData.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ILRuntime.Mono.Cecil
{
    public class CustomAttribute
    {
        internal CustomAttribute(CustomAttributeData data)
        {
            ConstructorArguments = data.ConstructorArguments.Select(a => new CustomAttributeArgument(new TypeReference(a.ArgumentType), a.Value)).ToList();
            Properties = data.NamedArguments.Where(a => !a.IsField).Select(a => new CustomAttributeNamedArgument(a.MemberName, new CustomAttributeArgument(new TypeReference(a.TypedValue.ArgumentType), a.TypedValue.Value))).ToList();
        }

        public bool HasConstructorArguments { get { return ConstructorArguments.Count > 0; } }

        public IList<CustomAttributeArgument> ConstructorArguments { get; private set; }

        public bool HasProperties { get { return Properties.Count > 0; } }

        public IList<CustomAttributeNamedArgument> Properties { get; private set; }
    }
}
