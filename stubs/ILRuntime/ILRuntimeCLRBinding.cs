// Stands in for the editor-side binding tool of the project (not among the game scripts), whose
// strip step follows ILRuntime's binding code generator; like that generator it cannot run here.
using System;

public static class ILRuntimeCLRBinding
{
    public static void GenerateStripBinding(string outpath)
    {
        throw new NotSupportedException("the binding strip step belongs to the editor tools");
    }
}
