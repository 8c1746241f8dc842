/*
 * Caches the joystick UI logic module for game code. Init fetches it from ModuleManager eagerly,
 * and reading joyStickLogic fetches it lazily if the field is still null. The stored reference is
 * then reused until something reassigns it.
 */
using AldaRix.Network;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class GameUI
    {
        public JoystickModule mJoyStickLogic;
        public JoystickModule joyStickLogic
        {
            get
            {
                if (mJoyStickLogic == null )
                {
                    mJoyStickLogic = ModuleManager.Instance.GetUILogic<JoystickModule>();
                }
                return mJoyStickLogic;
            }
            set
            {
                mJoyStickLogic = value;
            }
        }
        public void Init()
        {
            joyStickLogic = ModuleManager.Instance.GetUILogic<JoystickModule>();
        }
    }
}
