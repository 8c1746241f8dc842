/*
 * Runs a single inactivity timer that opens UI window 1000010 when it fires. Start replaces any
 * earlier timer and takes its interval from the current map's SettingMapVO.PowerSaveModeTime when
 * that is positive, otherwise from 300000. ReDotime and ResetTimeOnResume call Start on the
 * existing timer, and Stop disposes it.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    public class InputListenerManager
    {
        public static InputListenerManager instance = new InputListenerManager();

        public static InputListenerManager Instance
        {
            get
            {
                return instance;
            }
        }

        public DispatcherTimer mInactivateTimer;

        public void Start()
        {
            // Disposes any earlier timer first, so repeated Start calls do not leave an old timer
            // alive.
            Stop();
            mInactivateTimer = new DispatcherTimer("InputListenerManager");
            int timerTime = 300000;//5分钟
            SettingMapVO vo = null;
            // Without role data the lookup is skipped and the default interval stays.
            if (Global.Data != null && Global.Data.roleData != null)
            {
                vo = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);
            }
            if (vo != null && vo.PowerSaveModeTime > 0)
            {
                timerTime = vo.PowerSaveModeTime;
            }
            // The value is in milliseconds (the default of 300000 is 5 minutes) and is converted to
            // seconds for IntervalSeconds.
            mInactivateTimer.IntervalSeconds = timerTime / 1000f;
            // One-shot: after opening the window, the timer disposes itself and clears the field.
            // After that, ResetTimeOnResume and ReDotime have nothing to restart until Start runs
            // again.
            mInactivateTimer.Tick = (s, e) =>
            {
                UIViewManager.Instance.OpenWindow(1000010);
                mInactivateTimer.Dispose();
                mInactivateTimer.Tick = null;
                mInactivateTimer = null;
            };
            mInactivateTimer.Start();
        }

        public void ResetTimeOnResume()
        {
            if (mInactivateTimer != null)
                mInactivateTimer.Start();
        }

        public void ReDotime()
        {
            //主动关闭节能模式
            UIEventCenter.Instance.Execute((int)EventType.AnyClickScreenGame, DefaultEventObject.EmptyEventObject);
            if (mInactivateTimer != null)
                mInactivateTimer.Start();
        }

        public void Stop()
        {
            if (mInactivateTimer != null)
            {
                mInactivateTimer.Dispose();
                mInactivateTimer = null;
            }
        }
    }
}
