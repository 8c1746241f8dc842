/*
 * Bridges ILRuntime script classes to the native UIView type. The engine asks UIViewAdapter for
 * the adaptor type and calls CreateCLRInstance to wrap each script instance in an Adaptor. Every
 * overridden UIView member on the Adaptor looks up a script method of the same name through a
 * per-instance cache. It then either invokes that method on the wrapped instance or falls back to
 * UIView's own code. Script and native sides therefore share one object: the native UI system
 * drives the Adaptor, and the Adaptor forwards to the script.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using AldaRix.GameFramework;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Lets hot-update classes derive from UIView: UIViewFactory creates such a view as its Adaptor.
    /// </summary>
    public class UIViewAdapter : CrossBindingAdaptor
    {
        /// <summary>
        /// The native class that script classes may inherit from.
        /// </summary>
        public override Type BaseCLRType
        {
            get { return typeof(UIView); }
        }

        /// <summary>
        /// The class ILRuntime instantiates in place of UIView when a script type derives from it.
        /// </summary>
        public override Type AdaptorType
        {
            get { return typeof(Adaptor); }
        }

        /// <summary>
        /// Called once per script instance of a UIView subclass; native code holds and calls the
        /// returned Adaptor.
        /// </summary>
        public override object CreateCLRInstance(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILTypeInstance instance)
        {
            return new Adaptor(appdomain, instance);
        }

        /// <summary>
        /// The UIView that stands for a hot-update view: each virtual method runs the view's own
        /// override when it has one, else the base one.
        /// </summary>
        public class Adaptor : UIView, CrossBindingAdaptorType
        {
            /// <summary>
            /// Cache of resolved script methods, keyed by name only. Null results are cached too,
            /// so a member the script lacks is looked up once and then always takes the base path.
            /// </summary>
            private Dictionary<string, IMethod> mMethods = new Dictionary<string, IMethod>();

            public Adaptor(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILTypeInstance instance)
            {
                this.AppDomain = appdomain;
                this.ILInstance = instance;
            }

            public ILTypeInstance ILInstance { get; private set; }

            public ILRuntime.Runtime.Enviorment.AppDomain AppDomain { get; private set; }

            /// <summary>
            /// The parameter count is used only on the first lookup of a name. Later calls with the
            /// same name return the cached entry, whatever count they pass.
            /// </summary>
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

            protected internal override void OnOpen(params object[] parameters)
            {
                // The params array is wrapped in a one-element array so Invoke passes it whole as
                // the script method's single argument, instead of spreading its elements into
                // separate arguments. Example: OnOpen(5, "a") reaches the script as one object[]
                // {5, "a"}.
                IMethod lMethod = GetMethod("OnOpen", 1);
                if (lMethod != null)
                    AppDomain.Invoke(lMethod, ILInstance, new object[] { parameters });
                else
                    base.OnOpen(parameters);
            }

            /// <summary>
            /// Here, as in every void member below, a script without this method gets UIView's own
            /// step.
            /// </summary>
            protected override void OnClose()
            {
                IMethod lMethod = GetMethod("OnClose", 0);
                if (lMethod != null)
                    AppDomain.Invoke(lMethod, ILInstance);
                else
                    base.OnClose();
            }

            protected override void OnUpdate()
            {
                IMethod lMethod = GetMethod("OnUpdate", 0);
                if (lMethod != null)
                    AppDomain.Invoke(lMethod, ILInstance);
                else
                    base.OnUpdate();
            }

            protected override void OnVisible()
            {
                IMethod lMethod = GetMethod("OnVisible", 0);
                if (lMethod != null)
                    AppDomain.Invoke(lMethod, ILInstance);
                else
                    base.OnVisible();
            }

            protected override void OnInvisible()
            {
                IMethod lMethod = GetMethod("OnInvisible", 0);
                if (lMethod != null)
                    AppDomain.Invoke(lMethod, ILInstance);
                else
                    base.OnInvisible();
            }

            protected override void OnSwitchScene(bool isOpen, params object[] parameters)
            {
                IMethod lMethod = GetMethod("OnSwitchScene", 2);
                // Invoke receives two arguments here, the flag and the whole parameters array,
                // matching the two-parameter lookup above.
                if (lMethod != null)
                    AppDomain.Invoke(lMethod, ILInstance, isOpen, parameters);
                else
                    base.OnSwitchScene(isOpen, parameters);
            }

            public override bool LockScreenIsRunUpdate()
            {
                IMethod lMethod = GetMethod("LockScreenIsRunUpdate", 0);
                // Invoke returns object, so the script's bool result is unboxed here. The
                // value-returning members below cast or unbox their results the same way.
                if (lMethod != null)
                    return (bool)AppDomain.Invoke(lMethod, ILInstance);
                return base.LockScreenIsRunUpdate();
            }

            public override string GetUIPath()
            {
                IMethod lMethod = GetMethod("GetUIPath", 0);
                if (lMethod != null)
                    return (string)AppDomain.Invoke(lMethod, ILInstance);
                return base.GetUIPath();
            }

            public override string RootPanelName()
            {
                IMethod lMethod = GetMethod("RootPanelName", 0);
                if (lMethod != null)
                    return (string)AppDomain.Invoke(lMethod, ILInstance);
                return base.RootPanelName();
            }

            public override float GetCloseDuration()
            {
                IMethod lMethod = GetMethod("GetCloseDuration", 0);
                if (lMethod != null)
                    return (float)AppDomain.Invoke(lMethod, ILInstance);
                return base.GetCloseDuration();
            }

            public override bool OnHandleAndroidBackBtnClicked()
            {
                IMethod lMethod = GetMethod("OnHandleAndroidBackBtnClicked", 0);
                if (lMethod != null)
                    return (bool)AppDomain.Invoke(lMethod, ILInstance);
                return base.OnHandleAndroidBackBtnClicked();
            }

            public override Widget GetGuideWidget(string guideStepId)
            {
                IMethod lMethod = GetMethod("GetGuideWidget", 1);
                // The script's result is cast to Widget, so a script returning null gives null.
                if (lMethod != null)
                    return (Widget)AppDomain.Invoke(lMethod, ILInstance, guideStepId);
                return base.GetGuideWidget(guideStepId);
            }

            public override void OnCloseUINotify(CloseSystemUIBtnType btnType)
            {
                IMethod lMethod = GetMethod("OnCloseUINotify", 1);
                if (lMethod != null)
                    AppDomain.Invoke(lMethod, ILInstance, btnType);
                else
                    base.OnCloseUINotify(btnType);
            }

            public override void PlayStartShowTween()
            {
                IMethod lMethod = GetMethod("PlayStartShowTween", 0);
                if (lMethod != null)
                    AppDomain.Invoke(lMethod, ILInstance);
                else
                    base.PlayStartShowTween();
            }

            public override void PlayHideShowTween()
            {
                IMethod lMethod = GetMethod("PlayHideShowTween", 0);
                if (lMethod != null)
                    AppDomain.Invoke(lMethod, ILInstance);
                else
                    base.PlayHideShowTween();
            }

            public override void OnUpdateTween()
            {
                IMethod lMethod = GetMethod("OnUpdateTween", 0);
                if (lMethod != null)
                    AppDomain.Invoke(lMethod, ILInstance);
                else
                    base.OnUpdateTween();
            }

            public override void SetVisibility(bool isVisibility, bool Hidden = false, bool Visible = false)
            {
                // The script override is found by its three-parameter signature. It receives all
                // three values, including defaulted ones the native caller left out.
                IMethod lMethod = GetMethod("SetVisibility", 3);
                if (lMethod != null)
                    AppDomain.Invoke(lMethod, ILInstance, isVisibility, Hidden, Visible);
                else
                    base.SetVisibility(isVisibility, Hidden, Visible);
            }

            public override ZalbeRia.GameObject LoadModel(string path, bool async = true, int id = 0)
            {
                // All three values are passed, so the script receives async and id even when the
                // caller relied on their defaults (true and 0).
                IMethod lMethod = GetMethod("LoadModel", 3);
                if (lMethod != null)
                    return (ZalbeRia.GameObject)AppDomain.Invoke(lMethod, ILInstance, path, async, id);
                return base.LoadModel(path, async, id);
            }
        }
    }
}
