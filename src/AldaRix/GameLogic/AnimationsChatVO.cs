/*
 * Holds one animation chat row: chat type, localized text key, display time, colour string and
 * speed, parsed from XML.
 */
using AldaRix.GameFramework;
using Server.Data;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class AnimationsChatVO : TableVO
    {
        public int ChatType;
        /// <summary>
        /// 索引
        /// </summary>
        public string _Chat_Key;
        /// <summary>
        /// The localized text is fetched on each access from the stored key.
        /// </summary>
        public string Chat { get { return MultiLangModule.GetLangConfig(_Chat_Key); } }
        public float ChatTime;
        public string ChatColoer;
        public float Speed;
        /// <summary>
        /// Missing numeric attributes become -1, including the two float fields.
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            this.ChatType = xml.GetAttributeInt("ChatType", -1);
            this._Chat_Key = xml.GetAttributeStr("Chat");
            this.ChatTime = xml.GetAttributeFloat("ChatTime", -1);
            this.ChatColoer = xml.GetAttributeStr("ChatColoer");
            this.Speed = xml.GetAttributeFloat("Speed", -1);

        }

    }
}
