/*
 * Adapter for ILRuntime cross-binding. The interpreter learns from BaseCLRType which interface
 * hot-update types may implement, and CreateCLRInstance wraps each such interpreted object in an
 * Adaptor that main-assembly code can use as IProtoBuffDataEx. Each interface call on the Adaptor
 * is forwarded by name to the interpreted object's method.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using Mellalia.Contract;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Lets hot-update classes implement IProtoBuffDataEx.
    /// </summary>
    public class IProtoBuffDataExAdapter : CrossBindingAdaptor
    {
        public override Type BaseCLRType
        {
            get { return typeof(IProtoBuffDataEx); }
        }

        public override Type AdaptorType
        {
            get { return typeof(Adaptor); }
        }

        public override object CreateCLRInstance(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILTypeInstance instance)
        {
            return new Adaptor(appdomain, instance);
        }

        /// <summary>
        /// The IProtoBuffDataEx that stands for a hot-update message: its methods run the message's own.
        /// </summary>
        public class Adaptor : IProtoBuffDataEx, CrossBindingAdaptorType
        {
            /// <summary>
            /// Cache of resolved methods per message object, keyed only by name; the parameter
            /// count given on the first lookup decides which overload is stored.
            /// </summary>
            private Dictionary<string, IMethod> mMethods = new Dictionary<string, IMethod>();

            public Adaptor(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILTypeInstance instance)
            {
                this.AppDomain = appdomain;
                this.ILInstance = instance;
            }

            public ILTypeInstance ILInstance { get; private set; }

            public ILRuntime.Runtime.Enviorment.AppDomain AppDomain { get; private set; }

            private IMethod GetMethod(string rName, int rParamCount)
            {
                IMethod lMethod;
                if (!mMethods.TryGetValue(rName, out lMethod))
                {
                    // Looked up once per name, so later calls skip the type's method search.
                    lMethod = ILInstance.Type.GetMethod(rName, rParamCount);
                    mMethods[rName] = lMethod;
                }
                return lMethod;
            }

            public int fromBytes(byte[] data, int offset, int count)
            {
                // The interpreted method's return is boxed; the cast unboxes it and throws if the
                // method returns another type.
                return (int)AppDomain.Invoke(GetMethod("fromBytes", 3), ILInstance, data, offset, count);
            }

            public byte[] toBytes()
            {
                return (byte[])AppDomain.Invoke(GetMethod("toBytes", 0), ILInstance);
            }

            public int getBytesSize()
            {
                return (int)AppDomain.Invoke(GetMethod("getBytesSize", 0), ILInstance);
            }
        }
    }
}
