/*
 * Holds one chat-bubble row read from an XML element. CopyFrom fills every field from attributes,
 * turning the trigger lists into comma-separated int arrays. Content looks up the stored key
 * through MultiLangModule on each read, so it follows the current language without being cached.
 */
using Mellalia.Xml;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class ChatVO : TableVO
    {
        public string Content_Key;                          //内容
        public string Voice;                                //语音
        public string Action;                               //播放动作
        public WrapMode PlayMode;                           //播放模式
        public int[] Weather;                               //触发天气
        public int[] Period;                                //触发时段
        public int[] Era;                                   //触发时代
        public int[] School;                                //触发场景
        public int ShowTime;                                //气泡展开时间（毫秒）

        public string Content                               //内容
        {
            get { return MultiLangModule.GetLangConfig(Content_Key); }
        }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);

            Content_Key = xml.GetAttributeStr("Text");

            Voice = xml.GetAttributeStr("Voice");

            // Action is read as "name|mode". Both parts are used only when there are exactly two
            // parts.
            string[] temp = xml.GetAttributeStringArray("Action", '|');
            if (temp.Length == 2)
            {
                Action = temp[0];

                // The second part is converted with SafeConvertToInt32 and then cast straight to
                // WrapMode. For example, "Idle|2" gives Action "Idle" and PlayMode (WrapMode)2.
                int wrapmode = ConvertExt.SafeConvertToInt32(temp[1]);
                PlayMode = (WrapMode)(wrapmode == 1 ? 1 : wrapmode);
            }
            else
            {
                // Any other number of parts, including a missing attribute, clears the action and
                // falls back to Loop.
                Action = string.Empty;
                PlayMode = WrapMode.Loop;
            }

            Weather = xml.GetAttributeIntArray("Weather", ',');

            Period = xml.GetAttributeIntArray("Period", ',');

            Era = xml.GetAttributeIntArray("Era", ',');

            School = xml.GetAttributeIntArray("School", ',');

            // The attribute is named "Time", not "ShowTime", and -1 is passed as the default.
            ShowTime = xml.GetAttributeInt("Time", -1);
        }
    }
}
