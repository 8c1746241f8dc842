// Stands in for ILRuntime's Mono.Cecil (no registry serves ILRuntime): a type named in metadata. The
// stand-in reads metadata with System.Reflection, so it holds the System.Type.
namespace ILRuntime.Mono.Cecil
{
    public class TypeReference
    {
        internal System.Type Type { get; private set; }
    }
}
