// Stands in for ILRuntime's Mono.Cecil (no registry serves ILRuntime): the PDB symbol reader. Given
// to AppDomain.LoadAssembly, it has the PDB bytes loaded with the assembly.
using ILRuntime.Mono.Cecil.Cil;

namespace ILRuntime.Mono.Cecil.Pdb
{
    public class PdbReaderProvider : ISymbolReaderProvider
    {
    }
}
