using Server.Data;


    /// <summary>
    /// BuffGroup对应数据
    /// </summary>
    public class BuffGroupData
    {
        /// <summary>
        /// GroupBuffID
        /// </summary>
        public int GroupID;
        /// <summary>
        /// 用于显示Buff信息和持续时间，引用组内Buff的值
        /// </summary>
        public BuffData MinResTimeBuffData;
        /// <summary>
        /// 用于delay到期的标识，引用值同上
        /// </summary>
        public BuffData MaxResTimeBuffData;
        /// <summary>
        /// 用于显示优先级高的作为信息，引用值同上
        /// </summary>
        public BuffData PriorityBuffData;
        /// <summary>
        /// 组内Buff数据
        /// </summary>
        public System.Collections.Generic.List<BuffData> BuffList;
    }
