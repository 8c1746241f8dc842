/*
 * Holds one prompt's text, callbacks and countdown. SetShowTime fixes the countdown window from
 * Time.milliseconds. HintMessageModule then reads CloseMilliseconds, SmallTimeFinishIsRunYesEvent,
 * IsSelectToggle and ignoreTime to decide which callback runs and how long the type stays
 * suppressed.
 */
using System;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class HintMessageData
    {
        public HintMessageType messageType; //点击确认记住下次不提示,屏蔽当前时间毫秒数+ignoreTime,标识为这个枚举值的提示框
        public HintMessageToggleEvent toggleEvent; //最省事的屏蔽方式
        public string title;
        public string dest;
        public bool IsSelectToggle; //选中复选框
        public bool IsShowToggle; //以后不再提示显示
        public string smallText;
        public bool defaultSelectNo = false;

        public int _startMilliseconds;
        public int _closeMilliseconds;
        public int _showTimeMillisecond;
        public bool _smallTimeFinishIsRunYesEvent; //倒计时走完才执行确定事件 否则执行取消事件
        
        /// <summary>
        /// Seconds for which HintMessageModule suppresses this messageType after the countdown ends
        /// with IsSelectToggle set.
        /// </summary>
        public int ignoreTime;
        public Action actYes = null;
        public Action actNo = null;

        /// <summary>
        /// Time is in seconds and anything below 1 becomes 1. At 5000 ms with time 10, close is
        /// 15000, and GetTimeProgress at 10000 ms returns 0.5, passing 1 after close.
        /// </summary>
        public void SetShowTime(int time, bool smallTimeFinishIsRunYesEvent = true)
        {
            if (time <= 0)
            {
                time = 1;
            }
            _startMilliseconds = Time.milliseconds;
            _closeMilliseconds = Time.milliseconds + time * 1000;
            _showTimeMillisecond = time * 1000;
            _smallTimeFinishIsRunYesEvent = smallTimeFinishIsRunYesEvent;
        }

        public float GetTimeProgress()
        {
            return (Time.milliseconds - _startMilliseconds) / (float)_showTimeMillisecond;
        }

        public int CloseMilliseconds
        {
            get
            {
                return _closeMilliseconds;
            }
        }

        public bool SmallTimeFinishIsRunYesEvent
        {
            get { return _smallTimeFinishIsRunYesEvent; }
        }
    }
}
