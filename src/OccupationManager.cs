/*
 * Forwards occupation body-part queries to static methods of the hotfix class
 * HotfixOccupationManager, boxing the arguments and casting the returned object.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;


/// <summary>
/// 职业系统
/// </summary>
 public  class OccupationManager {
        public static string GetNakePartNames(int sex, int groupIndex, int partIndex)
        {
            return (string)Framework.Hotfix.HotfixManager.Instance.InvokeStatic("HotfixOccupationManager", "GetNakePartNames", new object[] { sex, groupIndex, partIndex });
        }

        /// <summary>
        /// The cast expects the hotfix method to return a bool array.
        /// </summary>
        public static bool[] GetPartIndex(int sex, int groupIndex)
        {
            return (bool[])Framework.Hotfix.HotfixManager.Instance.InvokeStatic("HotfixOccupationManager", "GetPartIndex", new object[] { sex, groupIndex });
        }
     
 }
