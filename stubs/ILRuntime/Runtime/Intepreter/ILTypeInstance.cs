// Stands in for ILRuntime (no registry serves it): an object of a class declared in the
// hot-update assembly. The stand-in runs that assembly natively, so the instance wraps the native
// object; fields are reached by their index in the type's field list.
using ILRuntime.CLR.TypeSystem;

namespace ILRuntime.Runtime.Intepreter
{
    public class ILTypeInstance
    {
        object clrInstance;

        internal ILTypeInstance(ILType type, object instance)
        {
            Type = type;
            Instance = instance;
        }

        public ILType Type { get; private set; }

        /// <summary>
        /// The native object of the hot-update class.
        /// </summary>
        internal object Instance { get; private set; }

        /// <summary>
        /// What stands for this object on the CLR side: the native object where its class derives
        /// from an adapted CLR type, else the instance itself.
        /// </summary>
        public object CLRInstance
        {
            get { return clrInstance ?? this; }
            internal set { clrInstance = value; }
        }

        public object this[int index]
        {
            get { return Type.Fields[index].GetValue(Instance); }
            set { Type.Fields[index].SetValue(Instance, ILRuntime.Runtime.Enviorment.AppDomain.ToNative(value)); }
        }
    }
}
