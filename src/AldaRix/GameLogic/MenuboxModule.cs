/*
 * A logic module whose open and close hooks do nothing; it only owns one MenuBoxData, created with
 * the module and handed out by GetModuleData.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class MenuBoxModule : LogicModuleBase
    {
		public MenuBoxData mMenuBoxData = new MenuBoxData();
        protected internal override void InternalOpen(params object[] argument)
        { 
        }

        protected override void InternalClose()
        {
        }

        public MenuBoxData GetModuleData()
        {
            return mMenuBoxData;
        }
    }
}
