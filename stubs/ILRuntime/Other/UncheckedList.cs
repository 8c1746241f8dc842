// Stands in for ILRuntime (no registry serves it): the list ILRuntime's release builds use for the
// interpreter's managed stack, named by the generated bindings' AutoList alias.
using System.Collections.Generic;

namespace ILRuntime.Other
{
    public class UncheckedList<T> : List<T>
    {
    }
}
