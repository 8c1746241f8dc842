/*
 * Wraps a hot-update module as a CLR LogicModuleBase so framework code can call it like any other
 * module. Each override asks GetMethod for a same-named method on the interpreted type. When one
 * is found, it is invoked through AppDomain on ILInstance; otherwise the base implementation runs.
 * Both properties must be set by the constructor before any override runs, since every call
 * dereferences them.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;

namespace AldaRix.GameLogic.LogicModuleAdapter
{
    /// <summary>
    /// The LogicModuleBase that stands for a hot-update module: each virtual method runs the
    /// module's own override when it has one, else the base one.
    /// </summary>
    public class Adaptor : LogicModuleBase, CrossBindingAdaptorType
    {
        /// <summary>
        /// Keyed by name only, so a name is resolved with the parameter count of its first request.
        /// A null result is stored too, so a missing override is not searched for again.
        /// </summary>
        private Dictionary<string, IMethod> mMethods = new Dictionary<string, IMethod>();

        public Adaptor(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILTypeInstance instance)
        {
            this.AppDomain = appdomain;
            this.ILInstance = instance;
        }

        public ILTypeInstance ILInstance { get; set; }

        public ILRuntime.Runtime.Enviorment.AppDomain AppDomain { get; set; }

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

        public override bool LockScreenIsRunUpdate()
        {
            IMethod lMethod = GetMethod("LockScreenIsRunUpdate", 0);
            // The interpreted method's boxed result is cast back to bool.
            if (lMethod != null)
                return (bool)AppDomain.Invoke(lMethod, ILInstance);
            return base.LockScreenIsRunUpdate();
        }

        public override void Update()
        {
            IMethod lMethod = GetMethod("Update", 0);
            if (lMethod != null)
                AppDomain.Invoke(lMethod, ILInstance);
            else
                base.Update();
        }

        protected internal override void InternalOpen(params object[] argument)
        {
            IMethod lMethod = GetMethod("InternalOpen", 1);
            // Wrapping argument in a new array passes the whole params array as one parameter,
            // matching the count of 1. Passing argument alone would spread its elements as
            // separate arguments.
            if (lMethod != null)
                AppDomain.Invoke(lMethod, ILInstance, new object[] { argument });
            else
                base.InternalOpen(argument);
        }

        protected override void HotfixInternalOpen(string className, params object[] argument)
        {
            IMethod lMethod = GetMethod("HotfixInternalOpen", 2);
            // className and argument go as two parameters, matching the count of 2 used for the
            // lookup.
            if (lMethod != null)
                AppDomain.Invoke(lMethod, ILInstance, className, argument);
            else
                base.HotfixInternalOpen(className, argument);
        }

        protected override void InternalClose()
        {
            IMethod lMethod = GetMethod("InternalClose", 0);
            if (lMethod != null)
                AppDomain.Invoke(lMethod, ILInstance);
            else
                base.InternalClose();
        }

        public override void OnResetData(BackLoginEvent backEvent)
        {
            IMethod lMethod = GetMethod("OnResetData", 1);
            if (lMethod != null)
                AppDomain.Invoke(lMethod, ILInstance, backEvent);
            else
                base.OnResetData(backEvent);
        }

        public override void OnReconnect()
        {
            IMethod lMethod = GetMethod("OnReconnect", 0);
            if (lMethod != null)
                AppDomain.Invoke(lMethod, ILInstance);
            else
                base.OnReconnect();
        }
    }
}
