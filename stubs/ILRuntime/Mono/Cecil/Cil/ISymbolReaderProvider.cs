// Stands in for ILRuntime's Mono.Cecil (no registry serves ILRuntime): what reads the debug symbols
// of the hot-update assembly. The stand-in hands the symbol bytes to System.Reflection instead.
namespace ILRuntime.Mono.Cecil.Cil
{
    public interface ISymbolReaderProvider
    {
    }
}
