/*
 * Stores, for each integer id, a list of callbacks that take SocketConnectEventArgs, so callers
 * can subscribe, unsubscribe and fire them by id. Execute runs an id's callbacks in the order they
 * were registered. A lazily created static instance provides a shared registry, though the public
 * constructor still allows separate ones.
 */
using System;
using System.Collections.Generic;
using AldaRix.Network;

namespace AldaRix.GameLogic
{
    public class NotificationCenter
    {
        public static NotificationCenter instance;
        public static NotificationCenter Instance
        {
            get
            {
                // The instance is created on first access, not when the type loads.
                if (instance == null)
                {
                    instance = new NotificationCenter();
                }

                return instance;
            }
        }

        public Dictionary<int, List<Action<SocketConnectEventArgs>>> observers
             = new Dictionary<int, List<Action<SocketConnectEventArgs>>>();

        public NotificationCenter() { }

        public void RegisterObserver(int id, Action<SocketConnectEventArgs> action)
        {
            if (observers.TryGetValue(id, out List<Action<SocketConnectEventArgs>> list))
            {
                // Delegate equality compares target and method, so registering the same handler
                // twice under one id keeps a single entry.
                if (!list.Contains(action))
                {
                    list.Add(action);
                }
            }
            else
            {
                list = new List<Action<SocketConnectEventArgs>>(1);
                list.Add(action);
                observers.Add(id, list);
            }
        }

        public void UnRegisterObserver(int id, Action<SocketConnectEventArgs> action)
        {
            if (observers.TryGetValue(id, out List<Action<SocketConnectEventArgs>> list))
            {
                // Even when its last callback is removed, the id's list stays in the dictionary.
                list.Remove(action);
            }
        }

        public void Execute(int id, SocketConnectEventArgs obj)
        {
            if (observers.TryGetValue(id, out List<Action<SocketConnectEventArgs>> list))
            {
                // Count is read again on each pass, so a callback added to this id during the loop
                // also runs in this call.
                for (int i = 0; i < list.Count; i++)
                {
                    // RegisterObserver does not reject null, so a null entry may be stored and is
                    // skipped here.
                    if (list[i] != null)
                    {
                        list[i](obj);
                    }
                }
            }
        }

        public void ClearObservers()
        {
            observers.Clear();
        }
    }
}
