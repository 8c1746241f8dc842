// Stands in for ILRuntime's Mono.Cecil (no registry serves ILRuntime): a property set by a custom
// attribute, its name and argument.
namespace ILRuntime.Mono.Cecil
{
    public struct CustomAttributeNamedArgument
    {
        public string Name { get; private set; }

        public CustomAttributeArgument Argument { get; private set; }
    }
}
