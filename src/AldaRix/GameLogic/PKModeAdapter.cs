/*
 * Registers PKMode as a base type that hot-update code may extend. PKModeAdapter tells the runtime
 * the CLR base type and the adaptor type. CreateCLRInstance wraps each interpreted instance in an
 * Adaptor that forwards GetPKRelation to it.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Lets hot-update classes derive from PKMode.
    /// </summary>
    public class PKModeAdapter : CrossBindingAdaptor
    {
        public override Type BaseCLRType
        {
            get { return typeof(PKMode); }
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
        /// The PKMode that stands for a hot-update PK mode: GetPKRelation runs the mode's own
        /// override when it has one, else the base one.
        /// </summary>
        public class Adaptor : PKMode, CrossBindingAdaptorType
        {
            /// <summary>
            /// Keyed by name. A null lookup is cached as well, so a missing override falls back to
            /// the base without being searched for again.
            /// </summary>
            private Dictionary<string, IMethod> mMethods = new Dictionary<string, IMethod>();

            public Adaptor(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILTypeInstance instance)
            {
                this.AppDomain = appdomain;
                this.ILInstance = instance;
            }

            /// <summary>
            /// The setters are private, so the constructor fixes this pair for the adaptor's whole
            /// life.
            /// </summary>
            public ILTypeInstance ILInstance { get; private set; }

            public ILRuntime.Runtime.Enviorment.AppDomain AppDomain { get; private set; }

            private IMethod GetMethod(string rName, int rParamCount)
            {
                IMethod lMethod;
                if (!mMethods.TryGetValue(rName, out lMethod))
                {
                    lMethod = ILInstance.Type.GetMethod(rName, rParamCount);
                    mMethods[rName] = lMethod;
                }
                return lMethod;
            }

            public override CreditLevelID GetPKRelation(Character pActor, Character pTarget)
            {
                IMethod lMethod = GetMethod("GetPKRelation", 2);
                // The boxed result of the interpreted call is cast back to CreditLevelID.
                if (lMethod != null)
                    return (CreditLevelID)AppDomain.Invoke(lMethod, ILInstance, pActor, pTarget);
                return base.GetPKRelation(pActor, pTarget);
            }
        }
    }
}
