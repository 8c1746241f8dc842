using System;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using Adaptor = AldaRix.GameLogic.LogicModuleAdapter.Adaptor;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// Lets hot-update classes derive from LogicModuleBase: ModuleManager holds such a module as
    /// its Adaptor.
    /// </summary>
    public class LogicModuleAdapter : CrossBindingAdaptor
    {
        public override Type BaseCLRType
        {
            get { return typeof(LogicModuleBase); }
        }

        public override Type AdaptorType
        {
            get { return typeof(Adaptor); }
        }

        public override object CreateCLRInstance(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILTypeInstance instance)
        {
            return new Adaptor(appdomain, instance);
        }
    }
}
