using Server.Data;
using System;


    /// <summary>
    /// buff冷却时间
    /// </summary>
    public class BuffCooling
    {
        /// <summary>
        /// Buff数据
        /// </summary>
        public BuffData Data;
        /// <summary>
        /// 剩余时间
        /// </summary>
        public float RemainTime;
        /// <summary>
        /// 开始计时的时间
        /// </summary>
        public int StartTick;
        /// <summary>
        /// buff结束时，Game层回调
        /// </summary>
        public Action<int> TimeOutAction;
    }
