/*
 * Holds one menu button's name, flag path, system-open id (default 0) and trailing help values.
 */
using AldaRix.Audio;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using static ZalbeRia.Physics;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class MenuButtonData
    {
        public string Name;
        public string FlagPath;
        public object[] HelpData;
        public int SystemOpenId;
        /// <summary>
        /// Arguments after systemOpenId land in helpData; when none are given, HelpData becomes an
        /// empty array.
        /// </summary>
        public MenuButtonData(string name, string flagPath, int systemOpenId = 0, params object[] helpData)
        {
            Name = name;
            FlagPath = flagPath;
            HelpData = helpData;
            SystemOpenId = systemOpenId;
        }
    }
}
