using ZalbeRia;
using PELLAREX;
namespace AldaRix.GameLogic
{
    /// <summary>
    /// 包立说明item数据
    /// </summary>
    public class BaoLiInstructionItemData
    {
        /// <summary>
        /// 图片路径
        /// </summary>
        public string picturePath;
        /// <summary>
        /// 内容，格式化字符串
        /// </summary>
        public string contentText;
        /// <summary>
        /// Format arguments for contentText. Null or empty means the text is shown unformatted.
        /// </summary>
        public object[] param;
    }
}
