/*
 * Keeps one logic module per type name, created on first request and reused afterward, whether the
 * type comes from compiled code or from the script domain. It also tracks which modules are open.
 * RecordUIOpen adds a module to the opened list at once, while RecordUIClose only queues a
 * removal, which Update applies at the start of its next call before updating each opened module.
 * During lock screen, Update runs only the modules that LockScreenIsNeedUpdate accepts.
 * CloseAllUILogic, ResetData and OnReconnect are sent to every cached module, and the first two
 * can skip one type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using AldaRix.GameLogic;
using AldaRix.GameLogic.LogicModuleAdapter;
using ILRuntime.Reflection;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ZalbeRia;

namespace AldaRix.GameFramework
{
    public class ModuleManager
    {
        private static ModuleManager instance = new ModuleManager();

        public static ModuleManager Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Keyed by full type name for compiled types and by script type name for script modules.
        /// Entries are never removed, so a closed module is reused the next time it opens.
        /// </summary>
        private Dictionary<string, LogicModuleBase> mUILogics = new Dictionary<string, LogicModuleBase>();

        /// <summary>
        /// Types that keep updating during lock screen. Script modules are matched against it
        /// through their reflection type.
        /// </summary>
        public static List<Type> listLockScreenModule = new List<Type>();

        /// <summary>
        /// Opens the cached or newly created instance, so repeated calls reopen the same object
        /// with new arguments.
        /// </summary>
        public T OpenUILogic<T>(params object[] argument) where T : LogicModuleBase, new()
        {
            T module = GetUILogic<T>();
            module.Open(argument);
            return module;
        }

        /// <summary>
        /// Cached by Type.FullName. A module stored under the same key by the untyped path is
        /// returned through "as T" and may come back null if its type differs.
        /// </summary>
        public T GetUILogic<T>() where T : LogicModuleBase, new()
        {
            var t = typeof(T);
            string key = t.FullName;
            LogicModuleBase logic;
            if (mUILogics.TryGetValue(key, out logic)) return logic as T;

            T tInstance = new T();
            mUILogics.Add(key, tInstance);
            return tInstance;
        }

        /// <summary>
        /// Hotfix modules are keyed by the script type name, as GetUILogic&lt;T&gt; keys them. The
        /// stored value is the module's CLR side, and the script instance is returned from it.
        /// </summary>
        public ILTypeInstance GetHotfixUILogic(ILRuntime.Runtime.Enviorment.AppDomain appdomain, string key)
        {
            LogicModuleBase logic;
            if (mUILogics.TryGetValue(key, out logic))
                return appdomain.GetInstance(logic);

            // A first request instantiates the script type and caches its CLR-side object under
            // the script name.
            ILTypeInstance instance = appdomain.Instantiate(key);
            mUILogics.Add(key, (LogicModuleBase)instance.CLRInstance);
            return instance;
        }

        /// <summary>
        /// Creates the instance from the given type, whichever assembly defines it, and stores it
        /// under its name.
        /// </summary>
        public object GetUILogic(Type t)
        {
            LogicModuleBase logic;
            if (mUILogics.TryGetValue(t.FullName, out logic)) return logic;

            object inst = Activator.CreateInstance(t);
            mUILogics.Add(t.FullName, inst as LogicModuleBase);
            return inst;
        }

        /// <summary>
        /// Does nothing if the type was never requested.
        /// </summary>
        public void CloseUILogic(Type t)
        {
            LogicModuleBase logic;
            if (mUILogics.TryGetValue(t.FullName, out logic))
            {
                logic.Close();
            }
        }

        public void CloseAllUILogic(Type except = null)
        {
            // All modules are collected before any Close runs, so Close code that changes the
            // cache cannot disturb the dictionary enumeration.
            var list = new List<LogicModuleBase>();
            var enumerator = mUILogics.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (except != null && (enumerator.Current.Key == except.FullName)) continue;
                list.Add(enumerator.Current.Value);
            }
            // Each Close is handled separately. A module that throws is logged, with its script
            // type named when it is an Adaptor, and the remaining modules still close.
            for (var i = 0; i < list.Count; i++)
                try
                {
                    list[i].Close();
                }
                catch (Exception ex)
                {
                    if(list[i] != null)
                    {
                        Adaptor adapter = list[i] as Adaptor;
                        if (adapter != null)
                        {
                            Debug.LogError("热更新工程的逻辑类Close时有问题:" + adapter.ILInstance.Type.FullName);
                        }
                        Debug.LogError("客户端同学检查下代码_异常关闭的模块类为:" + list[i].GetType().FullName + " ex:" + ex.Message);
                    }
                }
            list.Clear();
        }

        /// <summary>
        /// A module that throws from OnResetData is logged and the rest still reset. except is
        /// matched by full name, like the cache key.
        /// </summary>
        public void ResetData(BackLoginEvent backEvent, Type except = null)
        {
            var enumerator = mUILogics.GetEnumerator();
            string exceptStr = except == null ? null : except.FullName;
            while (enumerator.MoveNext())
            {
                if (exceptStr != null && (enumerator.Current.Key == exceptStr)) continue;
                try
                {
                    enumerator.Current.Value.OnResetData(backEvent);
                }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                }
            }
        }

        public void OnReconnect()
        {
            // An exception from any OnReconnect propagates and ends the broadcast for the
            // remaining modules.
            var enumerator = mUILogics.GetEnumerator();
            while (enumerator.MoveNext()) enumerator.Current.Value.OnReconnect();
        }

        /// <summary>
        /// Update iterates mOpenedUILogics. mDelayedCloseOps holds modules closed since the last
        /// Update, and they leave the opened list only when Update starts.
        /// </summary>
        List<LogicModuleBase> mOpenedUILogics = new List<LogicModuleBase>();
        List<LogicModuleBase> mDelayedCloseOps = new List<LogicModuleBase>();
        public void Update()
        {
            // Pending closes are applied before the loop. A module closed during this frame's loop
            // therefore still gets this frame's Update and is dropped next frame.
            var delayedOpCount = mDelayedCloseOps.Count;
            if (delayedOpCount > 0)
            {
                for (int i = 0; i < delayedOpCount; i++) mOpenedUILogics.Remove(mDelayedCloseOps[i]);
                mDelayedCloseOps.Clear();
            }

            try
            {
                bool isLockScreen = Global.Data.IsInLockScreen;
                // iEnd is fixed before the loop, so modules recorded as open during it start
                // updating next frame. The try covers the whole loop, so an exception skips the
                // remaining modules for this frame.
                for (int i = 0, iEnd = mOpenedUILogics.Count; i < iEnd; i++)
                {
                    if (!isLockScreen || LockScreenIsNeedUpdate(mOpenedUILogics[i]))
                    {
                        mOpenedUILogics[i].Update();
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
        }

        /// <summary>
        /// Checks, in order, the module's own LockScreenIsRunUpdate, its CLR type in
        /// listLockScreenModule, and, for a module whose type is exactly Adaptor, its script type's
        /// ReflectionType in the same list. The first match returns true.
        /// </summary>
        public static bool LockScreenIsNeedUpdate(LogicModuleBase module)
        {
            if (module.LockScreenIsRunUpdate())
            {
                return true;
            }

            if(listLockScreenModule.Contains(module.GetType()))
            {
                return true;
            }

            if (module.GetType() == typeof(Adaptor))
            {
                Adaptor adaptor = module as Adaptor;
                if(adaptor != null)
                {
                    if(adaptor.ILInstance != null)
                    {
                        var iType = adaptor.ILInstance.Type;
                        bool iNeedUpdate = listLockScreenModule.Contains(iType.ReflectionType);
                        if(UIViewManager.LockScreenIsDebug)
                        {
                            Debug.LogError("Module 2ilType:" + iType + " TypeForCLR:" + iType.TypeForCLR + " TypeReflectionType:" + iType.ReflectionType + " iNeedUpdate:" + iNeedUpdate + " frameCount:" + Time.frameCount);
                        }
                        if(iNeedUpdate)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Reopening a module whose close is still pending only cancels that close, because the
        /// module never left mOpenedUILogics. Closing and then opening in one frame leaves one
        /// entry, not two.
        /// </summary>
        public void RecordUIOpen(LogicModuleBase logic)
        {
            if (!mDelayedCloseOps.Remove(logic)) mOpenedUILogics.Add(logic);
        }
        /// <summary>
        /// Duplicate closes are ignored, so Update runs one Remove per module.
        /// </summary>
        public void RecordUIClose(LogicModuleBase logic)
        {
            if (!mDelayedCloseOps.Contains(logic)) mDelayedCloseOps.Add(logic);
        }
    }
}
