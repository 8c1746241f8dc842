    /// <summary>
    /// 用于构造Buff，保存相应信息
    /// </summary>
    public class BuffIconInfo
    {
        /// <summary>
        /// 抬头部分显示数据
        /// </summary>
        public string path;
        /// <summary>
        /// Buff个数
        /// </summary>
        public int count;

        /// <summary>
        /// 永久性buff 为 -1
        /// </summary>
        public long endTime;
        /// <summary>
        /// buff持续类型，1永久，2时间
        /// </summary>
        public BuffDurType durType;
    }
