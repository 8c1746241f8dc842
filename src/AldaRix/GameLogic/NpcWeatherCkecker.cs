/*
 * Environment checker that loops a weather-specific animation on an NPC while the current weather
 * has one configured. CheckSpecial reports a trigger only when an act exists and none has been
 * started yet. Trigger starts the act and returns 0, and a weather with no act resets mStart and
 * sets the controller back to the default action.
 */
using ZalbeRia;
using Server.Data;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class NpcWeatherCkecker : BaseActChecker
    {
        public bool mStart = false;
        public int mCurWeather = 0;
        public NpcWeatherCkecker(NpcSprite npc, NpcController controller) :base(npc,controller)
        {
            mFrame = 10;
            mActType = NpcActType.EnvAct;
        }

        public override bool CheckSpecial()
        {   
            mCurWeather = (int)NpcBehiviorLogic.GetCurWeather();
            if (mNpcInfo.WeatherActs.ContainsKey(mCurWeather))
            {
                if (!mStart)
                    return true;
            }
            else
            {
                mStart = false;
                mController.CurActionType = NpcActType.DefaultAct;
            }
            return false;
        }

        public override int Trigger()
        {   mStart = true;
            mController.CurActionType = NpcActType.EnvAct;
           
            mCurSprite.Animation.Play(mNpcInfo.WeatherActs[mCurWeather], WrapMode.Loop);
            return 0;
        }
            
        public override void NoTrigger()
        {   
            mStart = false;
        }
     } 
}
