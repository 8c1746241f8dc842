// Stands in for ILRuntime's Mono.Cecil (no registry serves ILRuntime): one argument of a custom
// attribute, its type and value.
namespace ILRuntime.Mono.Cecil
{
    public struct CustomAttributeArgument
    {
        public TypeReference Type { get; private set; }

        public object Value { get; private set; }
    }
}
