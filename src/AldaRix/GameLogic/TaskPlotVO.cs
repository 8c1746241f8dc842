namespace AldaRix.GameLogic
{
    using Mellalia.Xml;

    public class TaskPlotVO : TableVO
    {
        public int OccupCondition;
        public int TriggerCondition;
        public int TimeParameters;
        public int PostWizardID;
        public int PostOpenID;
        public int TalkID;
        public int FinishCG;
        public string TalkSoundID;

        public override void CopyFrom(XElement xml)
        {
            this.ID = xml.GetAttributeInt("ID", -1);
            this.OccupCondition = xml.GetAttributeInt("OccupCondition", -1);
            this.TriggerCondition = xml.GetAttributeInt("TriggerCondition", -1);
            this.TimeParameters = xml.GetAttributeInt("TimeParameters", -1);
            this.PostWizardID = xml.GetAttributeInt("PostWizardID", -1);
            this.PostOpenID = xml.GetAttributeInt("PostOpenID", -1);
            this.FinishCG = xml.GetAttributeInt("FinishCG", -1);
            this.TalkSoundID = xml.GetAttributeStr("TalkSoundID");
            this.TalkID = xml.GetAttributeInt("TalkID", -1);
        }

        /// <summary>
        /// Splits on full-width '｝'. A segment of the form "npc,xtext" keeps the NPC ID before the
        /// comma and skips one character after it. A segment with no comma before '｛' takes the text after '｛'
        /// and parses the NPC from the prefix before it. With neither, NpcID is -1. Returns null
        /// for null or empty input.
        /// </summary>
        public static TalkTextNode[] ParseTalkContents(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            string[] strArray2 = text.Split(new char[] { '｝' }, System.StringSplitOptions.RemoveEmptyEntries);
            TalkTextNode[] textNodeArray = new TalkTextNode[strArray2.Length];
            for (int i = 0; i < strArray2.Length; i++)
            {
                TalkTextNode node = new TalkTextNode();
                int index = strArray2[i].IndexOf(',');
                int braceIndex = strArray2[i].IndexOf('｛');
                if (index < 0 || (braceIndex >= 0 && braceIndex < index))
                {
                    index = strArray2[i].IndexOf('｛');
                    if (index < 0)
                    {
                        node.TalkText = strArray2[i];
                    }
                    else
                    {
                        node.TalkText = strArray2[i].Substring(index + 1);
                    }
                }
                else
                {
                    // Skips the comma and one more character. For example, "5,｛hi" gives NpcID 5
                    // and text "hi".
                    node.TalkText = strArray2[i].Substring(index + 2);
                }
                if (index >= 0)
                {
                    // TryParse leaves NpcID at 0 if the prefix is not a number.
                    int.TryParse(strArray2[i].Substring(0, index), out node.NpcID);
                }
                else
                {
                    node.NpcID = -1;
                }
                textNodeArray[i] = node;
            }
            return textNodeArray;
        }
    }
}
