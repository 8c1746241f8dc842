/*
 * Reads a guild log event type and registers it in two static tables keyed by child type: its
 * translated message and its parent type.
 */
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 行会日志类型 
    /// </summary>
    public class ZhanMengEventVO :TableVO
    {
        //父类型
        public int ParentType;
        //类型
        public int ChildType;
        //日志类型
        public string Content;
        //类型输入的id对应type type为父类下id 
        public static Dictionary<int, string> EventTypeDict = new Dictionary<int, string>();
        public static Dictionary<int, int> EventTypeRelationDict = new Dictionary<int, int>();

        
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            ParentType = xml.GetAttributeInt("FatherType", -1);
            ChildType = xml.GetAttributeInt("SonType", -1);
            Content = xml.GetAttributeStr("Message");
            // The message is translated at load time, so the table keeps the language active then;
            // a repeated child type overwrites the earlier row's entries.
            EventTypeDict[ChildType] = Content_Language();
            EventTypeRelationDict[ChildType] = ParentType;
        }
        public string Content_Language()
        {
            return MultiLangModule.GetLangConfig(Content);
        }


    }
}
