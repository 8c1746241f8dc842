/*
 * Animates a number from StrtValue to EndValue over Time seconds, counted from the clock reading
 * taken in Start. CreateTweenNumber fills the fields and calls Start, so a tween it returns is
 * already running. Each OnUpdate call computes the value for the current moment and marks the
 * tween finished once the elapsed time reaches Time.
 */
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 动态数值
    /// </summary>
    public class TweenPropertyData
    {
        public float StrtValue;

        public float EndValue;

        public float Time;

        //======================
        public float startMillSecond;

        public float currentValue;

        public bool isInt;

        public bool tweenIsFinish;

        public bool IsInt
        {
            get { return isInt; }
        }

        public TweenPropertyData()
        {
        }

        public void Start()
        {
            // The name is fully qualified because the Time field hides the ZalbeRia.Time type
            // inside this class.
            startMillSecond = ZalbeRia.Time.milliseconds;

            // A Time of 0 asks for an automatic duration. Integer example: 0 to 30 gives 1 +
            // 30/100 = 1.3, while 0 to 80 gives 1.8 and is limited to 1.5. A decreasing range
            // gives less than 1 and is raised to 1.
            if (Time == 0)
            {
                //数值大的话，时间延长,
                if (IsInt)
                {
                    Time = 1f + (EndValue - StrtValue) / 100;
                }
                else
                {
                    Time = 1f + (EndValue - StrtValue) / 10;
                }

                Time = Mathf.Clamp(Time, 1, 1.5f);
            }
        }

        public float OnUpdate()
        {
            // Elapsed milliseconds are divided by 1000 so the result is in seconds, matching Time.
            float delta = (ZalbeRia.Time.milliseconds - startMillSecond) / 1000;
            currentValue = Mathf.Lerp(StrtValue, EndValue, delta / Time);
            tweenIsFinish = (delta / Time) >= 1;
            return currentValue;
        }

        public bool TweenIsFinish()
        {
            return tweenIsFinish;
        }

        /// <summary>
        /// 初始化时间缓动数值
        /// </summary>
        public static TweenPropertyData CreateTweenNumber(float StrtValue, float EndValue, bool isInt, float Time = 0)
        {
            TweenPropertyData vo = new TweenPropertyData();

            vo.StrtValue = StrtValue;
            vo.EndValue = EndValue;
            vo.Time = Time;
            vo.isInt = isInt;
            vo.Start();

            return vo;
        }
    }
}
