// Stands in for ILRuntime (no registry serves it): the kinds of value a slot of the interpreter's
// value stack holds, in ILRuntime's order: kinds from Object on keep their value in the managed
// stack.
namespace ILRuntime.Runtime.Stack
{
    public enum ObjectTypes
    {
        Null,
        Integer,
        Long,
        Float,
        Double,
        StackObjectReference,
        StaticFieldReference,
        Object,
        FieldReference,
        ArrayReference,
    }
}
