/*
 * Measures the wall-clock time of named code sections in DateTime ticks and adds up repeated runs
 * for each name. Start stores a begin tick in the shared static _dict. End subtracts that tick and
 * adds the difference to the running total in _dictLog. Print logs that total and can optionally
 * remove it.
 */
using System;
using UnrealEngine;
using System.Collections.Generic;

namespace Mellalia.Xml
{
    /// <summary>
    /// 性能测试也
    /// </summary>
    public class Profiler
    {
        private static Dictionary<string, long> _dict = new Dictionary<string, long>();
        private static Dictionary<string, long> _dictLog = new Dictionary<string, long>();

        /// <summary>
        /// Only the begin marks are cleared, and the totals in _dictLog remain.
        /// </summary>
        public static void CLear()
        {
            _dict.Clear();
        }

        public static void Start(string name)
        {
            _dict[name] = DateTime.Now.Ticks;
        }

        public static void End(string name, bool immprint = false, bool debug = true)
        {
            long tickCurrent = DateTime.Now.Ticks;

            // An End call with no matching Start is ignored.
            if (_dict.ContainsKey(name))
            {
                long decTime = tickCurrent - _dict[name];
                long oldTime = 0;
                // When no total exists yet, oldTime stays at 0, so the first run sets the total.
                _dictLog.TryGetValue(name, out oldTime);
                _dictLog[name] = oldTime+decTime;

                if (immprint)
                {
                    if(debug)
                        ZalbeRia.Debug.Log(name + "   Cost Time:" + decTime, false, false);
                }
            }
        }

        public static void Print(string name, string prefix = "", bool clear = false)
        {
            if (_dictLog.ContainsKey(name))
            {
                long decTime = 0;
                _dictLog.TryGetValue(name, out decTime);
                ZalbeRia.Debug.Log(prefix + "  " + name + "   Cost Time:" + decTime, false, false);
                if (clear)
                    _dictLog.Remove(name);
            }
        }
    }
}
