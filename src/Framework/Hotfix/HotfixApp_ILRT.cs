/*
 * Hosts a hot-update assembly inside an ILRuntime interpreter domain and gives the rest of the
 * game a name-based way to create script objects and call their methods. InitApp must run first:
 * it builds the domain from the raw DLL and PDB bytes, then registers cross-binding adaptors, the
 * generated CLR bindings plus one hand-written redirection, and a long list of delegate shapes and
 * convertors so script lambdas can be handed to native APIs. Every later call (Instantiate, the
 * Invoke family, GetTypes, GenerateBindingCode) goes through the single mApp field that InitApp
 * fills. The GetUILogic redirection and the two ProtoBuf PType hooks connect native lookups and
 * serialization to script types, which on the native side all appear as ILTypeInstance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ILRuntime;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Mono.Cecil.Pdb;
using ILRuntime.Mono.Cecil;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using System.Reflection;
using AldaRix.GameFramework;
using System.IO;
using ZalbeRia;
using AldaRix.GameLogic;
using PELLAREX;
using AldaRix.Network;
using AldaRix.GameFramework.Logic;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;
namespace Framework.Hotfix
{
    /// <summary>
    /// Interpreter-backed implementation of HotfixApp; all of its state lives in mApp, so one
    /// instance serves one loaded domain at a time.
    /// </summary>
    public class HotfixApp_ILRT : HotfixApp
    {
        /// <summary>
        /// Domain holding the loaded script assembly and every registration made on it. It is null
        /// until InitApp runs, so any member here that dereferences it before then throws
        /// NullReferenceException; a second InitApp replaces it with a fresh domain and drops
        /// everything registered on the old one.
        /// </summary>
        public AppDomain mApp;
        /// <summary>
        /// Does no work; the domain is only created in InitApp.
        /// </summary>
        public HotfixApp_ILRT()
        {
        }

        /// <summary>
        /// Clears the domain reference when the garbage collector finalizes this object; it does no
        /// other teardown.
        /// </summary>
        ~HotfixApp_ILRT()
        {
            this.mApp = null;
        }

        /// <summary>
        /// Builds a new domain from the assembly bytes. Either array may be null, in which case a
        /// null stream is passed to LoadAssembly in its place.
        /// </summary>
        public override void InitApp(byte[] rDLLBytes, byte[] rPDBBytes)
        {
            mApp = new AppDomain();
            // MemoryStream(byte[]) wraps the given array instead of copying it, so the stream
            // reads the caller's bytes directly.
            MemoryStream fs = (rDLLBytes == null) ? null : new MemoryStream(rDLLBytes);
            MemoryStream p = (rPDBBytes == null) ? null : new MemoryStream(rPDBBytes);
            // Loads the script assembly, reading debug symbols through the PDB reader provider
            // when a symbol stream is present, so interpreter stack traces can carry source
            // positions.
            mApp.LoadAssembly(fs, p, new PdbReaderProvider());

            // All of the setup below has to finish before any script code runs: a script call that
            // needs an adaptor, binding or delegate shape that is not registered fails at that
            // call, not here.
            RegisterValueTypeBinder();
            RegisterCrossBindingAdaptor();
            RegisterCLRMethodRedirection();
            RegisterDelegates();
            // Further method and function delegate registrations are made by GameIL.ILRegType on
            // the same domain, after the ones in RegisterDelegates.
            GameIL.ILRegType.RegisterMethodDelegate(mApp);
            GameIL.ILRegType.RegisterFunctionDelegate(mApp);
        }

        /// <summary>
        /// Registers each cross-binding adaptor so script classes can derive from or implement the
        /// matching native types; instantiating a script class whose native base has no registered
        /// adaptor fails inside the domain.
        /// </summary>
        public void RegisterCrossBindingAdaptor()
        {
            mApp.RegisterCrossBindingAdaptor(new LogicModuleAdapter());
            mApp.RegisterCrossBindingAdaptor(new UIViewAdapter());

            mApp.RegisterCrossBindingAdaptor(new ProtoBuffDataAdapter());
            mApp.RegisterCrossBindingAdaptor(new IProtoBuffDataExAdapter());

            mApp.RegisterCrossBindingAdaptor(new PKModeAdapter());
        }

        /// <summary>
        /// Installs the generated binding code first and then the hand-written GetUILogic
        /// redirection from SetupCLRRedirection2.
        /// </summary>
        public void RegisterCLRMethodRedirection()
        {
            // CLRBindings.Initialize comes from code written by GenerateBindingCode, so it covers
            // the native calls the assembly made when that code was generated; native calls it
            // does not cover go through reflection in the interpreter.
            ILRuntime.Runtime.Generated.CLRBindings.Initialize(this.mApp);
            SetupCLRRedirection2();
        }

        public void RegisterValueTypeBinder()
        {
        }

        /// <summary>
        /// Pre-registers every delegate shape the script code hands to native code.
        /// RegisterMethodDelegate and RegisterFunctionDelegate let the domain build
        /// Action&lt;...&gt; and Func&lt;...&gt; wrappers around script methods;
        /// RegisterDelegateConvertor then turns such a wrapper into a named delegate type such as
        /// Comparison&lt;T&gt;, Predicate&lt;T&gt; or an event handler. A script delegate whose
        /// shape has no registration cannot be passed across, so each new native callback type used
        /// from script needs an entry here.
        /// </summary>
        public void RegisterDelegates()
        {
            // Action registrations list argument types only; this one lets a script method taking
            // a Boolean and a MessageBoxView be passed as Action<Boolean, MessageBoxView>.
            mApp.DelegateManager.RegisterMethodDelegate<System.Boolean, AldaRix.GameLogic.MessageBoxView>();
            mApp.DelegateManager.RegisterMethodDelegate<ZalbeRia.DownloadState, ZalbeRia.DownloadOperation>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.MessageBoxTimerView>();
            mApp.DelegateManager.RegisterMethodDelegate<ZalbeRia.MSDK.TNoticeResult>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Collections.IEqualityComparer>();
            // ILTypeInstance stands in for every script class on the native side, so this one Func
            // covers comparing KeyValuePair entries whose value is any script type, such as
            // entries of a Dictionary<int, T> with T defined in script.
            mApp.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int32, ILRuntime.Runtime.Intepreter.ILTypeInstance>, System.Collections.Generic.KeyValuePair<System.Int32, ILRuntime.Runtime.Intepreter.ILTypeInstance>, System.Int32>();
            mApp.DelegateManager.RegisterFunctionDelegate<Server.Data.AchievementInfo, Server.Data.AchievementInfo, System.Int32>();
            // Convertor pattern used throughout: when script code passes a lambda where
            // Comparison<AchievementInfo> is expected, for instance to List<AchievementInfo>.Sort,
            // the domain first builds the Func<AchievementInfo, AchievementInfo, Int32> registered
            // just above and hands it in as act; the returned Comparison forwards x and y to it.
            // The cast only succeeds if act is exactly that Func type, so each convertor and its
            // function delegate must stay in step.
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<Server.Data.AchievementInfo>>((act) =>
            {
                return new System.Comparison<Server.Data.AchievementInfo>((x, y) =>
                {
                    return ((Func<Server.Data.AchievementInfo, Server.Data.AchievementInfo, System.Int32>)act)(x, y);
                });
            });
            // The Action<Object, EventArgs> this cast expects is registered further down in this
            // method; order inside RegisterDelegates does not matter because convertors are only
            // looked up when a script delegate is converted, after all registrations have run.
            mApp.DelegateManager.RegisterDelegateConvertor<AldaRix.GameLogic.GameGuideModule.ExtCallBackHandler>((act) =>
            {
                return new AldaRix.GameLogic.GameGuideModule.ExtCallBackHandler((sender, e) =>
                {
                    ((Action<System.Object, System.EventArgs>)act)(sender, e);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<Server.Data.RuneExtPropData, Server.Data.RuneExtPropData, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<Server.Data.RuneExtPropData>>((act) =>
            {
                return new System.Comparison<Server.Data.RuneExtPropData>((x, y) =>
                {
                    return ((Func<Server.Data.RuneExtPropData, Server.Data.RuneExtPropData, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<Server.Data.TitlesData, Server.Data.TitlesData, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<Server.Data.TitlesData>>((act) =>
            {
                return new System.Comparison<Server.Data.TitlesData>((x, y) =>
                {
                    return ((Func<Server.Data.TitlesData, Server.Data.TitlesData, System.Int32>)act)(x, y);
                });
            });
            // Pairs with the KeyValuePair<Int32, ILTypeInstance> comparer Func registered at the
            // top, letting script code sort a list of such pairs with a lambda; the lambda's
            // result follows the usual Comparison sign rule of negative, zero or positive.
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<System.Collections.Generic.KeyValuePair<System.Int32, ILRuntime.Runtime.Intepreter.ILTypeInstance>>>((act) =>
            {
                return new System.Comparison<System.Collections.Generic.KeyValuePair<System.Int32, ILRuntime.Runtime.Intepreter.ILTypeInstance>>((x, y) =>
                {
                    return ((Func<System.Collections.Generic.KeyValuePair<System.Int32, ILRuntime.Runtime.Intepreter.ILTypeInstance>, System.Collections.Generic.KeyValuePair<System.Int32, ILRuntime.Runtime.Intepreter.ILTypeInstance>, System.Int32>)act)(x, y);
                });
            });
            // Function delegate and convertor registered together for KeyValuePair<Int32, Single>,
            // the same layout as the Comparison entries above.
            mApp.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>, System.Collections.Generic.KeyValuePair<System.Int32, System.Single>, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>>>((act) =>
            {
                return new System.Comparison<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>>((x, y) =>
                {
                    return ((Func<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>, System.Collections.Generic.KeyValuePair<System.Int32, System.Single>, System.Int32>)act)(x, y);
                });
            });
            // Predicate entries use the same scheme with one argument: Func<BaseTask, Boolean> is
            // built first, then wrapped so methods taking Predicate<BaseTask>, such as
            // List<T>.Find or RemoveAll, accept a script lambda.
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.BaseTask, System.Boolean>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Predicate<AldaRix.GameLogic.BaseTask>>((act) =>
            {
                return new System.Predicate<AldaRix.GameLogic.BaseTask>((obj) =>
                {
                    return ((Func<AldaRix.GameLogic.BaseTask, System.Boolean>)act)(obj);
                });
            });
            // The PrestigeVO Func is registered here while its Predicate convertor comes a few
            // entries later; either order works since nothing is converted until script code runs.
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.PrestigeVO, System.Boolean>();
            // Because every script class is seen natively as ILTypeInstance, this Predicate covers
            // filtering a List<T> of any script class T.
            mApp.DelegateManager.RegisterFunctionDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, System.Boolean>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Predicate<ILRuntime.Runtime.Intepreter.ILTypeInstance>>((act) =>
            {
                return new System.Predicate<ILRuntime.Runtime.Intepreter.ILTypeInstance>((obj) =>
                {
                    return ((Func<ILRuntime.Runtime.Intepreter.ILTypeInstance, System.Boolean>)act)(obj);
                });
            });
            mApp.DelegateManager.RegisterMethodDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Predicate<AldaRix.GameLogic.PrestigeVO>>((act) =>
            {
                return new System.Predicate<AldaRix.GameLogic.PrestigeVO>((obj) =>
                {
                    return ((Func<AldaRix.GameLogic.PrestigeVO, System.Boolean>)act)(obj);
                });
            });
            // Action<Object> is the shape the EventListener and ObjectEvent convertors further
            // down cast to.
            mApp.DelegateManager.RegisterMethodDelegate<System.Object>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Single, System.Single>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.Network.SocketConnectEventArgs>();
            // Comparison over ILTypeInstance: one registration serves sorting a List<T> of any
            // script class T.
            mApp.DelegateManager.RegisterFunctionDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, ILRuntime.Runtime.Intepreter.ILTypeInstance, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<ILRuntime.Runtime.Intepreter.ILTypeInstance>>((act) =>
            {
                return new System.Comparison<ILRuntime.Runtime.Intepreter.ILTypeInstance>((x, y) =>
                {
                    return ((Func<ILRuntime.Runtime.Intepreter.ILTypeInstance, ILRuntime.Runtime.Intepreter.ILTypeInstance, System.Int32>)act)(x, y);
                });
            });
            // Func<String>: a script method with no arguments that returns a string.
            mApp.DelegateManager.RegisterFunctionDelegate<System.String>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Object, System.EventArgs>();
            // EventHandler and the game's own handler types below each wrap an Action with the
            // same argument list; each relies on that Action being registered somewhere in this
            // method, here Action<Object, EventArgs>.
            mApp.DelegateManager.RegisterDelegateConvertor<System.EventHandler>((act) =>
            {
                return new System.EventHandler((sender, e) =>
                {
                    ((Action<System.Object, System.EventArgs>)act)(sender, e);
                });
            });
            // Casts to Action<Object, SocketConnectEventArgs>, registered further down; the
            // one-argument Action<SocketConnectEventArgs> above is a different shape and would not
            // match the cast.
            mApp.DelegateManager.RegisterDelegateConvertor<AldaRix.Network.SocketConnectEventHandler>((act) =>
            {
                return new AldaRix.Network.SocketConnectEventHandler((sender, e) =>
                {
                    ((Action<System.Object, AldaRix.Network.SocketConnectEventArgs>)act)(sender, e);
                });
            });
            // EventListener takes one object argument and forwards it through the Action<Object>
            // registration.
            mApp.DelegateManager.RegisterDelegateConvertor<AldaRix.GameFramework.EventListener>((act) =>
            {
                return new AldaRix.GameFramework.EventListener((obj) =>
                {
                    ((Action<System.Object>)act)(obj);
                });
            });                       
            // ListViewEventCallback maps to Action<Int32, PrefabWidget>, registered in the plain
            // Action block further down.
            mApp.DelegateManager.RegisterDelegateConvertor<PELLAREX.ListView.ListViewEventCallback>((act) =>
            {
                return new PELLAREX.ListView.ListViewEventCallback((index, widget) =>
                {
                    ((Action<System.Int32, PELLAREX.PrefabWidget>)act)(index, widget);
                });
            });
            // DispatcherTimerEventHandler reuses the Action<Object, EventArgs> shape of
            // EventHandler, so one Action registration feeds several convertors.
            mApp.DelegateManager.RegisterDelegateConvertor<AldaRix.GameFramework.DispatcherTimerEventHandler>((act) =>
            {
                return new AldaRix.GameFramework.DispatcherTimerEventHandler((sender, args) =>
                {
                    ((Action<System.Object, System.EventArgs>)act)(sender, args);
                });
            });
            // AsyncLoadCompleteEvent forwards a single Boolean through Action<Boolean>.
            mApp.DelegateManager.RegisterDelegateConvertor<ZalbeRia.AsyncLoadCompleteEvent>((act) =>
            {
                return new ZalbeRia.AsyncLoadCompleteEvent((success) =>
                {
                    ((Action<System.Boolean>)act)(success);
                });
            });
            // From here several Comparison convertors come before their Func; for
            // Comparison<Int32>, the Func<Int32, Int32, Int32> it casts to is registered further
            // down in this method.
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<System.Int32>>((act) =>
            {
                return new System.Comparison<System.Int32>((x, y) =>
                {
                    return ((Func<System.Int32, System.Int32, System.Int32>)act)(x, y);
                });
            });
            // Comparison<GoodsData>; its Func<GoodsData, GoodsData, Int32> is registered later in
            // the plain delegate block.
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<Server.Data.GoodsData>>((act) =>
            {
                return new System.Comparison<Server.Data.GoodsData>((x, y) =>
                {
                    return ((Func<Server.Data.GoodsData, Server.Data.GoodsData, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<Server.Data.FriendData>>((act) =>
            {
                return new System.Comparison<Server.Data.FriendData>((x, y) =>
                {
                    return ((Func<Server.Data.FriendData, Server.Data.FriendData, System.Int32>)act)(x, y);
                });
            });
            // CheckWordsResultEventHandler casts to Action<Object, ExecWordsFilterEventArgs>,
            // registered further down.
            mApp.DelegateManager.RegisterDelegateConvertor<AldaRix.GameFramework.Logic.CheckWordsResultEventHandler>((act) =>
            {
                return new AldaRix.GameFramework.Logic.CheckWordsResultEventHandler((sender, args) =>
                {
                    ((Action<System.Object, AldaRix.GameFramework.Logic.ExecWordsFilterEventArgs>)act)(sender, args);
                });
            });
            // Like EventListener, ObjectEvent forwards a single object through Action<Object>.
            mApp.DelegateManager.RegisterDelegateConvertor<ObjectEvent>((act) =>
            {
                return new ObjectEvent((obj) =>
                {
                    ((Action<System.Object>)act)(obj);
                });
            });

            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<Server.Data.ChatMsgData>>((act) =>
            {
                return new System.Comparison<Server.Data.ChatMsgData>((x, y) =>
                {
                    return ((Func<Server.Data.ChatMsgData, Server.Data.ChatMsgData, System.Int32>)act)(x, y);
                });
            });
            // The FuBenVO comparer Func is registered further down; none of these convertors is
            // used before all of RegisterDelegates has run.
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.FuBenVO>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.FuBenVO>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.FuBenVO, AldaRix.GameLogic.FuBenVO, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.TitleActivationVO>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.TitleActivationVO>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.TitleActivationVO, AldaRix.GameLogic.TitleActivationVO, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.TitleTabVO>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.TitleTabVO>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.TitleTabVO, AldaRix.GameLogic.TitleTabVO, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.TitleAttribute>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.TitleAttribute>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.TitleAttribute, AldaRix.GameLogic.TitleAttribute, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameFramework.OrderPopUIInfo>>((act) =>
            {
                return new System.Comparison<AldaRix.GameFramework.OrderPopUIInfo>((x, y) =>
                {
                    return ((Func<AldaRix.GameFramework.OrderPopUIInfo, AldaRix.GameFramework.OrderPopUIInfo, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.ThroneData>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.ThroneData>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.ThroneData, AldaRix.GameLogic.ThroneData, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.PrestigeEquipItemData>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.PrestigeEquipItemData>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.PrestigeEquipItemData, AldaRix.GameLogic.PrestigeEquipItemData, System.Int32>)act)(x, y);
                });
            });
            // Predicate<GoodsData> pairs with the Func<GoodsData, Boolean> from the later block.
            mApp.DelegateManager.RegisterDelegateConvertor<System.Predicate<Server.Data.GoodsData>>((act) =>
            {
                return new System.Predicate<Server.Data.GoodsData>((obj) =>
                {
                    return ((Func<Server.Data.GoodsData, System.Boolean>)act)(obj);
                });
            });
            // IndexCallback passes an index and an object array; the Action<Int32, Object[]> it
            // casts to is registered later.
            mApp.DelegateManager.RegisterDelegateConvertor<AldaRix.GameLogic.IndexCallback>((act) =>
            {
                return new AldaRix.GameLogic.IndexCallback((index, mObject) =>
                {
                    ((Action<System.Int32, System.Object[]>)act)(index, mObject);
                });
            });
            // FeaItemVO and Fashion2DVO register Func and convertor side by side, which keeps the
            // pair in step when a sortable type is added.
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.FeaItemVO, AldaRix.GameLogic.FeaItemVO, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.FeaItemVO>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.FeaItemVO>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.FeaItemVO, AldaRix.GameLogic.FeaItemVO, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.Fashion2DVO, AldaRix.GameLogic.Fashion2DVO, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.Fashion2DVO>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.Fashion2DVO>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.Fashion2DVO, AldaRix.GameLogic.Fashion2DVO, System.Int32>)act)(x, y);
                });
            });
            // Here the convertor comes first and the KeyValuePair<Int32, Int64> comparer Func
            // right after it; both are needed to sort such pairs with a script lambda.
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<System.Collections.Generic.KeyValuePair<System.Int32, System.Int64>>>((act) =>
            {
                return new System.Comparison<System.Collections.Generic.KeyValuePair<System.Int32, System.Int64>>((x, y) =>
                {
                    return ((Func<System.Collections.Generic.KeyValuePair<System.Int32, System.Int64>, System.Collections.Generic.KeyValuePair<System.Int32, System.Int64>, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int32, System.Int64>, System.Collections.Generic.KeyValuePair<System.Int32, System.Int64>, System.Int32>();
            // Two-argument Actions that pair a script object or a ChatMsg with a Widget.
            mApp.DelegateManager.RegisterMethodDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, PELLAREX.Widget>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ChatMsg, PELLAREX.Widget>();

            // Plain Action and Func shapes with no convertor: script lambdas of these shapes can
            // only go where the native side accepts Action<...> or Func<...> with exactly these
            // type arguments.
            mApp.DelegateManager.RegisterMethodDelegate<System.Byte[]>();
            mApp.DelegateManager.RegisterFunctionDelegate<System.Boolean>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Object, AldaRix.Network.SocketConnectEventArgs>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Single>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Boolean>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Int32, PELLAREX.PrefabWidget, System.Boolean>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Int32, PELLAREX.PrefabWidget>();
            mApp.DelegateManager.RegisterMethodDelegate<PELLAREX.Toggle, System.Boolean>();
            // The Widget-plus-three-Vector2 shape and the three-Vector2 shape on the next line are
            // distinct delegate types, so each needs its own entry.
            mApp.DelegateManager.RegisterMethodDelegate<PELLAREX.Widget, ZalbeRia.Vector2, ZalbeRia.Vector2, ZalbeRia.Vector2>();
            mApp.DelegateManager.RegisterMethodDelegate<ZalbeRia.Vector2, ZalbeRia.Vector2, ZalbeRia.Vector2>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.MessageBoxView>();
            mApp.DelegateManager.RegisterMethodDelegate<ZalbeRia.MSDK.LoginRet>();
            mApp.DelegateManager.RegisterMethodDelegate<ZalbeRia.SDKLoginResult>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Int32>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.EventObject>();
            mApp.DelegateManager.RegisterMethodDelegate<PELLAREX.Widget>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Int32, System.Boolean>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Int64>();
            mApp.DelegateManager.RegisterMethodDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, PELLAREX.TMImage>();
            // Func<Int32, Int32, Int32> is the target of the Comparison<Int32> convertor earlier
            // in this method.
            mApp.DelegateManager.RegisterFunctionDelegate<System.Int32, System.Int32, System.Int32>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Int32, AldaRix.GameLogic.RedDotItem>();
            mApp.DelegateManager.RegisterMethodDelegate<PELLAREX.Widget, ZalbeRia.Vector2, ZalbeRia.Vector2>();
            mApp.DelegateManager.RegisterMethodDelegate<TweenScale>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Int32, AldaRix.GameFramework.PrevUIViewData>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.BaseTask>();
            mApp.DelegateManager.RegisterMethodDelegate<PELLAREX.TMButton>();
            mApp.DelegateManager.RegisterMethodDelegate<PELLAREX.Button>();
            mApp.DelegateManager.RegisterMethodDelegate<PELLAREX.TMImage, ZalbeRia.Vector2, ZalbeRia.Vector2>();
            mApp.DelegateManager.RegisterMethodDelegate<PELLAREX.Toggle>();

            // Comparer Funcs for types whose Comparison convertors appear earlier: FuBenVO,
            // GoodsData, the title types, OrderPopUIInfo, ThroneData, FriendData, ChatMsgData and
            // PrestigeEquipItemData.
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.FuBenVO, AldaRix.GameLogic.FuBenVO, System.Int32>();
            mApp.DelegateManager.RegisterFunctionDelegate<PELLAREX.Widget>();
            mApp.DelegateManager.RegisterMethodDelegate<System.String>();
            mApp.DelegateManager.RegisterFunctionDelegate<Server.Data.GoodsData, Server.Data.GoodsData, System.Int32>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.TitleActivationVO, AldaRix.GameLogic.TitleActivationVO, System.Int32>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.TitleTabVO, AldaRix.GameLogic.TitleTabVO, System.Int32>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.TitleAttribute, AldaRix.GameLogic.TitleAttribute, System.Int32>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameFramework.OrderPopUIInfo, AldaRix.GameFramework.OrderPopUIInfo, System.Int32>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ThroneData, AldaRix.GameLogic.ThroneData, System.Int32>();
            mApp.DelegateManager.RegisterFunctionDelegate<Server.Data.FriendData, Server.Data.FriendData, System.Int32>();
            // Target shape of the CheckWordsResultEventHandler convertor.
            mApp.DelegateManager.RegisterMethodDelegate<System.Object, AldaRix.GameFramework.Logic.ExecWordsFilterEventArgs>();
            mApp.DelegateManager.RegisterFunctionDelegate<Server.Data.ChatMsgData, Server.Data.ChatMsgData, System.Int32>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.PrestigeEquipItemData, AldaRix.GameLogic.PrestigeEquipItemData, System.Int32>();
            mApp.DelegateManager.RegisterFunctionDelegate<Server.Data.GoodsData, System.Boolean>();
            // Actions over script objects: since each script class appears as ILTypeInstance,
            // these shapes cover any script types in those positions.
            mApp.DelegateManager.RegisterMethodDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, ILRuntime.Runtime.Intepreter.ILTypeInstance>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Boolean, ILRuntime.Runtime.Intepreter.ILTypeInstance, ILRuntime.Runtime.Intepreter.ILTypeInstance>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.BtnTypes, System.Boolean>();
            mApp.DelegateManager.RegisterMethodDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, System.Boolean>();
            mApp.DelegateManager.RegisterMethodDelegate<TweenPosition>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.QuadGoodsIcon>();
            // Target shape of the IndexCallback convertor.
            mApp.DelegateManager.RegisterMethodDelegate<System.Int32, System.Object[]>();
            mApp.DelegateManager.RegisterMethodDelegate<Server.Data.GoodsData>();
            // Funcs taking a KeyValuePair<Int32, ILTypeInstance> and returning an Int32 or a
            // script object, the shapes of key or value selectors over a dictionary keyed by Int32
            // with script values.
            mApp.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int32, ILRuntime.Runtime.Intepreter.ILTypeInstance>, System.Int32>();
            mApp.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int32, ILRuntime.Runtime.Intepreter.ILTypeInstance>, ILRuntime.Runtime.Intepreter.ILTypeInstance>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.OccupationVO>();
            // Callbacks receiving UIViewAdapter.Adaptor, the nested type of an adaptor registered
            // in RegisterCrossBindingAdaptor, need their own shape because that type is not
            // ILTypeInstance.
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.UIViewAdapter.Adaptor>();
            mApp.DelegateManager.RegisterMethodDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, PELLAREX.Widget, AldaRix.GameFramework.PrevUIViewData>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.GoodsIcon>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameFramework.UIView>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ThroneUpdateVO, System.Boolean>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameFramework.NetworkErrorEventArgs>();
            mApp.DelegateManager.RegisterMethodDelegate<Server.Data.RoleData>();
            mApp.DelegateManager.RegisterMethodDelegate<ZalbeRia.MSDK.SDKPayRet>();
            // Predicate<ThroneUpdateVO> wraps the Func<ThroneUpdateVO, Boolean> registered a few
            // lines above.
            mApp.DelegateManager.RegisterDelegateConvertor<System.Predicate<AldaRix.GameLogic.ThroneUpdateVO>>((act) =>
            {
                return new System.Predicate<AldaRix.GameLogic.ThroneUpdateVO>((obj) =>
                {
                    return ((Func<AldaRix.GameLogic.ThroneUpdateVO, System.Boolean>)act)(obj);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.LoginRewardVO, AldaRix.GameLogic.LoginRewardVO, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.LoginRewardVO>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.LoginRewardVO>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.LoginRewardVO, AldaRix.GameLogic.LoginRewardVO, System.Int32>)act)(x, y);
                });
            });
            // A Func taking two GoodsData and returning a GoodsData, a shape distinct from the
            // GoodsData comparer that returns Int32.
            mApp.DelegateManager.RegisterFunctionDelegate<Server.Data.GoodsData, Server.Data.GoodsData, Server.Data.GoodsData>();
            mApp.DelegateManager.RegisterMethodDelegate<ZalbeRia.MSDK.SDKPayRet>();
            mApp.DelegateManager.RegisterMethodDelegate<ZalbeRia.GameObject>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.PetVO, AldaRix.GameLogic.PetVO, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.PetVO>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.PetVO>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.PetVO, AldaRix.GameLogic.PetVO, System.Int32>)act)(x, y);
                });
            });
            // Comparer Funcs for KeyValuePair<Int32, Double> and KeyValuePair<Int64,
            // BossDamageItemData>, each followed below by its Comparison convertor.
            mApp.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int32, System.Double>, System.Collections.Generic.KeyValuePair<System.Int32, System.Double>, System.Int32>();
            mApp.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int64, Server.Data.BossDamageItemData>, System.Collections.Generic.KeyValuePair<System.Int64, Server.Data.BossDamageItemData>, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<System.Collections.Generic.KeyValuePair<System.Int32, System.Double>>>((act) =>
            {
                return new System.Comparison<System.Collections.Generic.KeyValuePair<System.Int32, System.Double>>((x, y) =>
                {
                    return ((Func<System.Collections.Generic.KeyValuePair<System.Int32, System.Double>, System.Collections.Generic.KeyValuePair<System.Int32, System.Double>, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<System.Collections.Generic.KeyValuePair<System.Int64, Server.Data.BossDamageItemData>>>((act) =>
            {
                return new System.Comparison<System.Collections.Generic.KeyValuePair<System.Int64, Server.Data.BossDamageItemData>>((x, y) =>
                {
                    return ((Func<System.Collections.Generic.KeyValuePair<System.Int64, Server.Data.BossDamageItemData>, System.Collections.Generic.KeyValuePair<System.Int64, Server.Data.BossDamageItemData>, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int32, System.Int32>, System.Collections.Generic.KeyValuePair<System.Int32, System.Int32>, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<System.Collections.Generic.KeyValuePair<System.Int32, System.Int32>>>((act) =>
            {
                return new System.Comparison<System.Collections.Generic.KeyValuePair<System.Int32, System.Int32>>((x, y) =>
                {
                    return ((Func<System.Collections.Generic.KeyValuePair<System.Int32, System.Int32>, System.Collections.Generic.KeyValuePair<System.Int32, System.Int32>, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.SchoolupVO>();
            mApp.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int32, System.Int32>, System.Int32>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.SDKManagement.ServerListRespondArgs>();
            // Action over a script object and two Booleans.
            mApp.DelegateManager.RegisterMethodDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, System.Boolean, System.Boolean>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ThroneData, System.Boolean>();
            // Predicate<ThroneData>, wrapping the Func registered on the line before.
            mApp.DelegateManager.RegisterDelegateConvertor<System.Predicate<AldaRix.GameLogic.ThroneData>>((act) =>
            {
                return new System.Predicate<AldaRix.GameLogic.ThroneData>((obj) =>
                {
                    return ((Func<AldaRix.GameLogic.ThroneData, System.Boolean>)act)(obj);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int32, Server.Data.FairyData>, System.Collections.Generic.KeyValuePair<System.Int32, Server.Data.FairyData>, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<System.Collections.Generic.KeyValuePair<System.Int32, Server.Data.FairyData>>>((act) =>
            {
                return new System.Comparison<System.Collections.Generic.KeyValuePair<System.Int32, Server.Data.FairyData>>((x, y) =>
                {
                    return ((Func<System.Collections.Generic.KeyValuePair<System.Int32, Server.Data.FairyData>, System.Collections.Generic.KeyValuePair<System.Int32, Server.Data.FairyData>, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.GoodVO, AldaRix.GameLogic.GoodVO, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.GoodVO>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.GoodVO>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.GoodVO, AldaRix.GameLogic.GoodVO, System.Int32>)act)(x, y);
                });
            });
            // Sorting a list of UIViewAdapter.Adaptor instances with a script lambda needs this
            // pair, separate from the ILTypeInstance comparer.
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.UIViewAdapter.Adaptor, AldaRix.GameLogic.UIViewAdapter.Adaptor, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.UIViewAdapter.Adaptor>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.UIViewAdapter.Adaptor>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.UIViewAdapter.Adaptor, AldaRix.GameLogic.UIViewAdapter.Adaptor, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityVO, AldaRix.GameLogic.ActivityVO, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.ActivityVO>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.ActivityVO>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.ActivityVO, AldaRix.GameLogic.ActivityVO, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityOpenInfo, AldaRix.GameLogic.ActivityOpenInfo, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.ActivityOpenInfo>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.ActivityOpenInfo>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.ActivityOpenInfo, AldaRix.GameLogic.ActivityOpenInfo, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.RoleTipVO, AldaRix.GameLogic.RoleTipVO, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.RoleTipVO>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.RoleTipVO>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.RoleTipVO, AldaRix.GameLogic.RoleTipVO, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<Server.Data.MsgActivityLevelItem, Server.Data.MsgActivityLevelItem, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<Server.Data.MsgActivityLevelItem>>((act) =>
            {
                return new System.Comparison<Server.Data.MsgActivityLevelItem>((x, y) =>
                {
                    return ((Func<Server.Data.MsgActivityLevelItem, Server.Data.MsgActivityLevelItem, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<Server.Data.MActivityTabItem, Server.Data.MActivityTabItem, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<Server.Data.MActivityTabItem>>((act) =>
            {
                return new System.Comparison<Server.Data.MActivityTabItem>((x, y) =>
                {
                    return ((Func<Server.Data.MActivityTabItem, Server.Data.MActivityTabItem, System.Int32>)act)(x, y);
                });
            });
            // Mixed-argument shapes: a Func from TotalServiceVO and Int32 to Boolean, and a
            // four-argument Action of Int32, Object, Int64 and Int32.
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.TotalServiceVO, System.Int32, System.Boolean>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Int32, System.Object, System.Int64, System.Int32>();
            mApp.DelegateManager.RegisterFunctionDelegate<Server.Data.ShopInfoData, Server.Data.ShopInfoData, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<Server.Data.ShopInfoData>>((act) =>
            {
                return new System.Comparison<Server.Data.ShopInfoData>((x, y) =>
                {
                    return ((Func<Server.Data.ShopInfoData, Server.Data.ShopInfoData, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<Server.Data.ShopItemData, Server.Data.ShopItemData, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<Server.Data.ShopItemData>>((act) =>
            {
                return new System.Comparison<Server.Data.ShopItemData>((x, y) =>
                {
                    return ((Func<Server.Data.ShopItemData, Server.Data.ShopItemData, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<Server.Data.FenYeTableData, Server.Data.FenYeTableData, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<Server.Data.FenYeTableData>>((act) =>
            {
                return new System.Comparison<Server.Data.FenYeTableData>((x, y) =>
                {
                    return ((Func<Server.Data.FenYeTableData, Server.Data.FenYeTableData, System.Int32>)act)(x, y);
                });
            });
            // Comparer for KeyValuePair<Int64, ILTypeInstance>, the Int64-keyed counterpart of the
            // Int32-keyed script-value comparer at the top.
            mApp.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int64, ILRuntime.Runtime.Intepreter.ILTypeInstance>, System.Collections.Generic.KeyValuePair<System.Int64, ILRuntime.Runtime.Intepreter.ILTypeInstance>, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<System.Collections.Generic.KeyValuePair<System.Int64, ILRuntime.Runtime.Intepreter.ILTypeInstance>>>((act) =>
            {
                return new System.Comparison<System.Collections.Generic.KeyValuePair<System.Int64, ILRuntime.Runtime.Intepreter.ILTypeInstance>>((x, y) =>
                {
                    return ((Func<System.Collections.Generic.KeyValuePair<System.Int64, ILRuntime.Runtime.Intepreter.ILTypeInstance>, System.Collections.Generic.KeyValuePair<System.Int64, ILRuntime.Runtime.Intepreter.ILTypeInstance>, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.WorldBossItemData, AldaRix.GameLogic.WorldBossItemData, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.WorldBossItemData>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.WorldBossItemData>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.WorldBossItemData, AldaRix.GameLogic.WorldBossItemData, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<Server.Data.FairyData, Server.Data.FairyData, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<Server.Data.FairyData>>((act) =>
            {
                return new System.Comparison<Server.Data.FairyData>((x, y) =>
                {
                    return ((Func<Server.Data.FairyData, Server.Data.FairyData, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.BaoShiVO, AldaRix.GameLogic.BaoShiVO, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.BaoShiVO>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.BaoShiVO>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.BaoShiVO, AldaRix.GameLogic.BaoShiVO, System.Int32>)act)(x, y);
                });
            });
            // These two calls are not delegate registrations: they give ProtoBuf.PType the private
            // methods below, bound to this instance and so to its mApp, letting PType create and
            // identify script types.
            ProtoBuf.PType.RegisterFunctionCreateInstance(PType_CreateInstance);
            ProtoBuf.PType.RegisterFunctionGetRealType(PType_GetRealType);
            // Delegate registrations resume after the PType hooks.
            mApp.DelegateManager.RegisterMethodDelegate<ZalbeRia.Texture2D>();
            mApp.DelegateManager.RegisterMethodDelegate<Server.Data.BangHuiChuanDaoMemberData, PELLAREX.Widget>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ExcellentExchangeVO, AldaRix.GameLogic.ExcellentExchangeVO, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.ExcellentExchangeVO>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.ExcellentExchangeVO>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.ExcellentExchangeVO, AldaRix.GameLogic.ExcellentExchangeVO, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<Server.Data.FairyData, Server.Data.FairyData, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<Server.Data.FairyData>>((act) =>
            {
                return new System.Comparison<Server.Data.FairyData>((x, y) =>
                {
                    return ((Func<Server.Data.FairyData, Server.Data.FairyData, System.Int32>)act)(x, y);
                });
            });
            // Actions over numbers and views: an Int32 pair, an Int32 with a StoreItemView, and
            // Int32, Int32, Single.
            mApp.DelegateManager.RegisterMethodDelegate<System.Int32, System.Int32>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Int32, AldaRix.GameLogic.StoreItemView>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Int32, System.Int32, System.Single>();
            mApp.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int32, Server.Data.MActivityRoleActivityLevelInfo>, System.Collections.Generic.KeyValuePair<System.Int32, Server.Data.MActivityRoleActivityLevelInfo>, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<System.Collections.Generic.KeyValuePair<System.Int32, Server.Data.MActivityRoleActivityLevelInfo>>>((act) =>
            {
                return new System.Comparison<System.Collections.Generic.KeyValuePair<System.Int32, Server.Data.MActivityRoleActivityLevelInfo>>((x, y) =>
                {
                    return ((Func<System.Collections.Generic.KeyValuePair<System.Int32, Server.Data.MActivityRoleActivityLevelInfo>, System.Collections.Generic.KeyValuePair<System.Int32, Server.Data.MActivityRoleActivityLevelInfo>, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<Server.Data.ParallelData, Server.Data.ParallelData, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<Server.Data.ParallelData>>((act) =>
            {
                return new System.Comparison<Server.Data.ParallelData>((x, y) =>
                {
                    return ((Func<Server.Data.ParallelData, Server.Data.ParallelData, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterMethodDelegate<ZalbeRia.Vector2, ZalbeRia.Vector2>();
            mApp.DelegateManager.RegisterFunctionDelegate<Server.Data.GemConfigData, Server.Data.GemConfigData, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<Server.Data.GemConfigData>>((act) =>
            {
                return new System.Comparison<Server.Data.GemConfigData>((x, y) =>
                {
                    return ((Func<Server.Data.GemConfigData, Server.Data.GemConfigData, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterMethodDelegate<System.String, System.Int32>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameCore.RoleSpriteBase>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ActivityVO, System.Boolean>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ActivityVO>();
            // Func<DateTime, Int64>: a script method turning a DateTime into a 64-bit integer.
            mApp.DelegateManager.RegisterFunctionDelegate<System.DateTime, System.Int64>();
            // A run of Func shapes over ActivityVO, each with a different argument and return
            // list; a script method passed as any of them needs its exact shape registered.
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityVO, System.Int32>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityVO, System.String>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityVO, System.Boolean, System.Int32>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityVO, System.String, System.String>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityVO, System.Boolean, System.String, System.String>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityVO, System.Boolean, System.Boolean>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityVO, System.DateTime, System.Boolean>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityVO, System.Boolean>();
            // Funcs returning KeyValuePair<Boolean, Boolean> or KeyValuePair<Boolean, String>
            // carry two results in one return value; their type arguments must match the native
            // delegate type exactly.
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SystemHelpModes, System.Collections.Generic.List<System.Int32>, System.Boolean>();
            mApp.DelegateManager.RegisterFunctionDelegate<System.Int32, System.Collections.Generic.List<System.Int32>, System.Boolean>();
            mApp.DelegateManager.RegisterFunctionDelegate<System.Int32, System.Boolean, System.Boolean, System.Boolean, System.Collections.Generic.KeyValuePair<System.Boolean, System.Boolean>>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SystemHelpModes, System.Int32, System.Boolean, System.Collections.Generic.KeyValuePair<System.Boolean, System.Boolean>>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SystemOpenVO, System.Int32, System.Boolean, System.Collections.Generic.KeyValuePair<System.Boolean, System.String>>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.HeadInfoBtnConfgVO, AldaRix.GameLogic.HeadInfoBtnConfgVO, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.HeadInfoBtnConfgVO>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.HeadInfoBtnConfgVO>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.HeadInfoBtnConfgVO, AldaRix.GameLogic.HeadInfoBtnConfgVO, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityPointAwardVO, AldaRix.GameLogic.ActivityPointAwardVO, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<AldaRix.GameLogic.ActivityPointAwardVO>>((act) =>
            {
                return new System.Comparison<AldaRix.GameLogic.ActivityPointAwardVO>((x, y) =>
                {
                    return ((Func<AldaRix.GameLogic.ActivityPointAwardVO, AldaRix.GameLogic.ActivityPointAwardVO, System.Int32>)act)(x, y);
                });
            });
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ActivityPointAwardVO>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityPointAwardVO, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Int32, System.Int32>>>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameCore.HudWidgetAttachment>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameCore.HudWidgetAttachment, PELLAREX.ProgressBar, System.String[]>();
            mApp.DelegateManager.RegisterMethodDelegate<Server.Data.EnterFubenRsp>();
            mApp.DelegateManager.RegisterMethodDelegate<Server.Data.GetFubenBeginInfoRsp>();
            mApp.DelegateManager.RegisterMethodDelegate<Server.Data.FuBenTargetData>();
            mApp.DelegateManager.RegisterMethodDelegate<Server.Data.FuBenTongGuanData>();
            mApp.DelegateManager.RegisterMethodDelegate<Server.Data.StoryCopyMapinfo>();
            mApp.DelegateManager.RegisterMethodDelegate<PELLAREX.CanvasPanel>();
            // Funcs returning ColorRuleOverrideResult; Func<GSprite, ...> and Func<RoleSpriteBase,
            // ...> are different delegate types, so each parameter type needs its own entry.
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameCore.GSprite, AldaRix.GameCore.ColorRuleOverrideResult>();
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameCore.RoleSpriteBase, AldaRix.GameCore.ColorRuleOverrideResult>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameCore.MonsterSprite>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Int32, System.Int32, PELLAREX.TMImage>();
            // Func with four arguments (MapGameMode, RoleSpriteBase, GSprite, Boolean) returning
            // Int32.
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameCore.MapGameMode, AldaRix.GameCore.RoleSpriteBase, AldaRix.GameCore.GSprite, System.Boolean, System.Int32>();
            mApp.DelegateManager.RegisterMethodDelegate<System.Int32, System.Int32>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.SDKManagement.ServerListRespondArgs>();
            mApp.DelegateManager.RegisterMethodDelegate<System.String, System.Int32, System.Int32>();
            mApp.DelegateManager.RegisterFunctionDelegate<System.Int32, System.Boolean>();
            mApp.DelegateManager.RegisterFunctionDelegate<System.Int32, System.Int32>();
            mApp.DelegateManager.RegisterFunctionDelegate<System.Int64, System.Int32>();
            // Func from GoodsTipsButtonVO, GoodsData and GoodTipView to Boolean.
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.GoodsTipsButtonVO, Server.Data.GoodsData, AldaRix.GameLogic.GoodTipView, System.Boolean>();
            // MercenaryShiJianData comparer Func followed by its Comparison convertor.
            mApp.DelegateManager.RegisterFunctionDelegate<Server.Data.MercenaryShiJianData, Server.Data.MercenaryShiJianData, System.Int32>();
            mApp.DelegateManager.RegisterDelegateConvertor<System.Comparison<Server.Data.MercenaryShiJianData>>((act) =>
            {
                return new System.Comparison<Server.Data.MercenaryShiJianData>((x, y) =>
                {
                    return ((Func<Server.Data.MercenaryShiJianData, Server.Data.MercenaryShiJianData, System.Int32>)act)(x, y);
                });
            });
            // Final block: a Func<GSprite, Boolean> and Actions for SkillJoystickItem, Vector2 and
            // the MSDK result type.
            mApp.DelegateManager.RegisterFunctionDelegate<AldaRix.GameCore.GSprite, System.Boolean>();
            mApp.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.SkillJoystickItem, System.Boolean>();
            mApp.DelegateManager.RegisterMethodDelegate<ZalbeRia.Vector2>();
            mApp.DelegateManager.RegisterMethodDelegate<ZalbeRia.Vector2, System.Int64, System.Int32>();
            mApp.DelegateManager.RegisterMethodDelegate<ZalbeRia.MSDK.GallenexRet>();
        }

        /// <summary>
        /// Hook PType calls when it needs a new object of a script type: the domain instantiates
        /// the type by its full name with no constructor arguments.
        /// </summary>
        private object PType_CreateInstance(string typeName)
        {
            return mApp.Instantiate(typeName);
        }

        /// <summary>
        /// Hook PType calls to learn an object's real type. For a native object this is GetType();
        /// for a script object GetType() gives ILTypeInstance for every script class, so the script
        /// type's full name is looked up through PType.FindType instead. Example: an instance of
        /// script class A.B arrives as ILTypeInstance, ilObj.Type.FullName is "A.B", and
        /// FindType("A.B") is returned. A null o throws NullReferenceException at GetType.
        /// </summary>
        private Type PType_GetRealType(object o)
        {
            var type = o.GetType();
            // The check compares FullName as a string, so only objects whose runtime type is
            // exactly ILTypeInstance are remapped; any other type, including one derived from it,
            // is returned unchanged.
            if (type.FullName == "ILRuntime.Runtime.Intepreter.ILTypeInstance")
            {
                var ilObj = o as ILRuntime.Runtime.Intepreter.ILTypeInstance;
                type = ProtoBuf.PType.FindType(ilObj.Type.FullName);
            }
            return type;
        }

        /// <summary>
        /// Wraps the new script object in a HotfixObject that keeps the type name, which Invoke
        /// later uses to find methods; rArgs are passed to the script constructor.
        /// </summary>
        public override HotfixObject Instantiate(string rTypeName, params object[] rArgs)
        {
            HotfixObject lHotfixObj = new HotfixObject(this, rTypeName);
            lHotfixObj.Object = this.mApp.Instantiate(rTypeName, rArgs);
            return lHotfixObj;
        }

        /// <summary>
        /// Returns the domain's object typed as T, with no HotfixObject wrapper and no stored type
        /// name.
        /// </summary>
        public override T Instantiate<T>(string rTypeName, params object[] rObjs)
        {
            return mApp.Instantiate<T>(rTypeName, rObjs);
        }

        /// <summary>
        /// Calls a method on a wrapped script object: the method is looked up on
        /// rHotfixObj.TypeName by name and argument count, and the wrapped object is passed as
        /// this.
        /// </summary>
        public override object Invoke(HotfixObject rHotfixObj, string rMethodName, params object[] rArgs)
        {
            return mApp.Invoke(rHotfixObj.TypeName, rMethodName, rHotfixObj.Object, rArgs);
        }

        /// <summary>
        /// Looks up the receiver for this module type through ModuleManager, then calls the method
        /// on it. Which instance comes back, and whether one is created, is decided inside
        /// ModuleManager. A type the hot-update assembly does not hold gives null.
        /// </summary>
        public override object InvokeModuleMethod(string rTypeName, string rMethodName, params object[] rArgs)
        {
            // A name that resolves to a native CLR type is rejected here too, since only ILType
            // passes this check.
            if (!(mApp.GetType(rTypeName) is ILType))
                return null;
            // ModuleManager supplies the receiver; the same lookup serves the GetUILogic
            // redirection when its type argument is a script class.
            ILTypeInstance mUIILInstance = ModuleManager.Instance.GetHotfixUILogic(this.mApp, rTypeName);

            return mApp.Invoke(rTypeName, rMethodName, mUIILInstance, rArgs);
        }

        /// <summary>
        /// Finds the method on rParentType rather than on the object's own type name; the wrapped
        /// object is still passed as this.
        /// </summary>
        public override object InvokeParent(HotfixObject rHotfixObj, string rParentType, string rMethodName, params object[] rArgs)
        {
            return mApp.Invoke(rParentType, rMethodName, rHotfixObj.Object, rArgs);
        }

        /// <summary>
        /// Static call: the instance passed is null, so rMethodName must name a static method of
        /// rTypeName.
        /// </summary>
        public override object InvokeStatic(string rTypeName, string rMethodName, params object[] rArgs)
        {
            return mApp.Invoke(rTypeName, rMethodName, null, rArgs);
        }

        /// <summary>
        /// Takes every entry of the domain's LoadedTypes and returns its ReflectionType, so the
        /// array reflects what the domain has resolved at the moment of the call.
        /// </summary>
        public override Type[] GetTypes()
        {
            return mApp.LoadedTypes.Values.Select(x => x.ReflectionType).ToArray();
        }
        /// <summary>
        /// Scans the public methods of ModuleManager for GetUILogic and redirects only the overload
        /// with one generic parameter; non-generic overloads keep their normal binding, and the
        /// redirection body itself calls the non-generic GetUILogic(Type).
        /// </summary>
        unsafe void SetupCLRRedirection2()
        {
            var arr = typeof(AldaRix.GameFramework.ModuleManager).GetMethods();
            foreach (var i in arr)
            {
                if (i.Name == "GetUILogic")
                {
                    if (i.GetGenericArguments().Length == 1)
                    {
                        // From here on, interpreted calls to GetUILogic<T>() run the static
                        // GetUILogic below instead of the native generic method.
                        mApp.RegisterCLRMethodRedirection(i, GetUILogic);
                    }
                }
            }
        }

        /// <summary>
        /// Writes CLR binding source for the currently loaded domain into outpath, so it must run
        /// after InitApp; that generated code is what CLRBindings.Initialize installs on later
        /// runs. ILRuntimeCLRBinding.GenerateStripBinding is then called with the same path.
        /// </summary>
        public void GenerateBindingCode(string outpath)
        {
            ILRuntime.Runtime.CLRBinding.BindingCodeGenerator.GenerateBindingCode(this.mApp, outpath);

            ILRuntimeCLRBinding.GenerateStripBinding(outpath);
        }
        /// <summary>
        /// Redirection body for ModuleManager.GetUILogic&lt;T&gt;(). The interpreter passes its
        /// evaluation stack: with no ordinary arguments, the only slot below __esp is the
        /// ModuleManager the call was made on. The result replaces that slot, and the returned
        /// pointer marks the new stack top.
        /// </summary>
        static unsafe StackObject* GetUILogic(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __esp points just past the last pushed value, so __esp - 1 holds the receiver.
            ptr_of_this_method = __esp - 1;
            AldaRix.GameFramework.ModuleManager instance_of_this_method = StackObject.ToObject(ptr_of_this_method, __domain, __mStack) as AldaRix.GameFramework.ModuleManager;
            // A null receiver raises NullReferenceException, as a native instance call on null
            // would.
            if (instance_of_this_method == null)
                throw new System.NullReferenceException();
            // The receiver slot is released before the result is written into the same position.
            __intp.Free(ptr_of_this_method);

            // GenericArguments holds the T used at the call site as an IType. Example: with T a
            // native class it is a CLRType, so TypeForCLR hands the System.Type to the non-generic
            // GetUILogic(Type); with T a script class it is an ILType, so its full name goes to
            // GetHotfixUILogic, the lookup InvokeModuleMethod also uses.
            var genericArguments = __method.GenericArguments;
            if (genericArguments != null && genericArguments.Length == 1)
            {
                var type = genericArguments[0];
                object result_of_this_method = null;
                if (type is CLRType)
                {
                    result_of_this_method = instance_of_this_method.GetUILogic(type.TypeForCLR);
                }
                else
                {
                    result_of_this_method = instance_of_this_method.GetHotfixUILogic(__domain, type.FullName);
                }
                // PushObject writes the result, which may be null, into the former receiver slot
                // and returns the pointer just past it, so one value now sits where the receiver
                // was.
                return ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
            }

            // Without exactly one generic argument nothing is pushed and __esp is returned as it
            // came in.
            return __esp;
        }
    }


}
