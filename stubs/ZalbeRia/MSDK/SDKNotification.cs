// Stands in for the engine's managed API: routes keyed SDK replies to the handler registered
// under the same key.
using System;
using System.Collections.Generic;

namespace ZalbeRia.MSDK
{
    public static class SDKNotification
    {
        private static readonly Dictionary<string, Action<string>> mHandlers = new Dictionary<string, Action<string>>();

        public static void AddNotification(string key, Action<string> handler)
        {
            mHandlers[key] = handler;
        }

        public static void RemoveNotification(string key)
        {
            mHandlers.Remove(key);
        }

        /// <summary>
        /// A reply under a key nobody registered reaches nothing.
        /// </summary>
        public static void DispatchNotice(string key, string jsonData)
        {
            Action<string> handler;
            if (key != null && mHandlers.TryGetValue(key, out handler))
                handler(jsonData);
        }
    }
}
