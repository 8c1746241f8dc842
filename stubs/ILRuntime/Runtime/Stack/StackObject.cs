// Stands in for ILRuntime (no registry serves it): one slot of the interpreter's value stack.
// Numbers sit in Value (and ValueLow for 64-bit values); objects sit in the managed stack at the
// index held in Value.
using System.Collections.Generic;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.Runtime.Stack
{
    public struct StackObject
    {
        public ObjectTypes ObjectType;
        public int Value;
        public int ValueLow;

        public static unsafe object ToObject(StackObject* esp, ILRuntime.Runtime.Enviorment.AppDomain appdomain, IList<object> mStack)
        {
            switch (esp->ObjectType)
            {
                case ObjectTypes.Integer:
                    return esp->Value;
                case ObjectTypes.Long:
                    return *(long*)&esp->Value;
                case ObjectTypes.Float:
                    return *(float*)&esp->Value;
                case ObjectTypes.Double:
                    return *(double*)&esp->Value;
                case ObjectTypes.Object:
                    return mStack[esp->Value];
                case ObjectTypes.StackObjectReference:
                    return ToObject(ILIntepreter.ResolveReference(esp), appdomain, mStack);
                case ObjectTypes.FieldReference:
                    {
                        var obj = mStack[esp->Value];
                        if (obj is ILTypeInstance)
                            return ((ILTypeInstance)obj)[esp->ValueLow];
                        return ((CLRType)appdomain.GetType(obj.GetType())).GetFieldValue(esp->ValueLow, obj);
                    }
                case ObjectTypes.StaticFieldReference:
                    {
                        var t = appdomain.GetType(esp->Value);
                        if (t is ILType)
                            return ((ILType)t).StaticInstance[esp->ValueLow];
                        return ((CLRType)t).GetFieldValue(esp->ValueLow, null);
                    }
                case ObjectTypes.ArrayReference:
                    return ((System.Array)mStack[esp->Value]).GetValue(esp->ValueLow);
                default:
                    return null;
            }
        }
    }
}
