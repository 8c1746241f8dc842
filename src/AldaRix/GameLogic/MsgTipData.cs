/*
 * Holds one queued tip: its kind, text, item id, item count and frame style, plus a ToString used
 * for log output.
 */
#region using


#endregion

namespace AldaRix.GameLogic
{
    public class MsgTipData
    {
        public MsgTipDataType messageDataType;
        public string contentText;
        public int itemId;
        public long itemCount;

        public bool isMaskImage;       //图片外框mask

        public override string ToString()
        {
            return "MsgTipData " + messageDataType + ", " + contentText + ", " + itemId;
        }
    }
}
