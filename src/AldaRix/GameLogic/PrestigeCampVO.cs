/*
 * Holds two XML-loaded config rows. DayPrestigeNpcVO turns its CampNpc text into pairs of camp and
 * NPC ids, and PrestigeCampVO holds a camp's display data. PrestigeCampVO keeps language keys in
 * its _KeyString fields and passes them to MultiLangModule.GetLangConfig on every read of Name,
 * MapName and the other text properties. Its static helpers read the whole PrestigeCampVO config
 * to find a name by id or the smallest and largest ids.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// One parsed camp and NPC pair, with the raw group text kept in campString.
    /// </summary>
    public class DaylyPrestigeNpcData
    {
        public string campString;
        public int campId;
        public int npcId;
    }

    public class DayPrestigeNpcVO : TableVO
    {
        public string CampNpc;

        /// <summary>
        /// Filled by CopyFrom, which appends without clearing first, so a second CopyFrom on the
        /// same instance adds the pairs again.
        /// </summary>
        public List<DaylyPrestigeNpcData> campNpcPairList = new List<DaylyPrestigeNpcData>();

        public override void CopyFrom(XElement xml)
        {
            xml.ParseInt("ID", ref ID);
            xml.ParseStr("CampNpc", ref CampNpc);

            // Each '|' group must read 'campId,npcId', so "1,100|2,200" yields the pairs (1,100)
            // and (2,200). A group with one part throws IndexOutOfRangeException, and a non-number
            // throws FormatException.
            string[] arr = CampNpc.Split('|');
            for (int i = 0; i < arr.Length; ++i)
            {
                DaylyPrestigeNpcData data = new DaylyPrestigeNpcData();
                data.campString = arr[i];
                string[] strArr = arr[i].Split(',');
                data.campId = int.Parse(strArr[0]);
                data.npcId = int.Parse(strArr[1]);

                campNpcPairList.Add(data);
            }
        }
    }

    public class PrestigeCampVO : TableVO
    {
        public string _KeyString;//Name
        public int OpenType;//类型ID : //1角色等级 2：剧情ID
        public int OpenLevel;//开放等级/开放剧情
        public string Image;
        public string Describe;
        public string _KeyString3;//MapName
        public string Throne;
        public string ThroneImage;
        public string _KeyString4;//ThroneName
        public string ThroneNameImage;
        public string TaskImage;
        public string TaskBottomImage;
        public string BottomImage;
        public string AttributeBottomImage;
        public string SpecialImage;
        public string _KeyString1;//TaskDescribe
        public string BackImage;
        public string _KeyString2;//ThroneEnterName
        public string ShowImage;
		public int ThroneOpenTyp;
        public string ThroneOpenLevel;
        /// <summary>
        /// Ids parsed from Throne; null when Throne is empty.
        /// </summary>
        public int[] throneIdArray = null;

        public string Name
        {
            // The key is looked up on every access; nothing is cached.
            get { return MultiLangModule.GetLangConfig(_KeyString); }
        }

        public string MapName
        {
            get { return MultiLangModule.GetLangConfig(_KeyString3); }
        }

        public string ThroneName
        {
            get { return MultiLangModule.GetLangConfig(_KeyString4); }
        }

        public string TaskDescribe
        {
            get { return MultiLangModule.GetLangConfig(_KeyString1); }
        }

        public string ThroneEnterName
        {
            get { return MultiLangModule.GetLangConfig(_KeyString2); }
        }

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseStr("Name", ref _KeyString);
            xml.ParseInt("OpenType", ref OpenType);
            xml.ParseInt("OpenLevel", ref OpenLevel);

			xml.ParseInt("ThroneOpenTyp", ref ThroneOpenTyp);
			xml.ParseStr("ThroneOpenLevel", ref ThroneOpenLevel);

			xml.ParseStr("Image", ref Image);
            xml.ParseStr("Describe", ref Describe);
            xml.ParseStr("MapName", ref _KeyString3);
            xml.ParseStr("Throne", ref Throne);
            xml.ParseStr("ThroneImage", ref ThroneImage);
            xml.ParseStr("ThroneName", ref _KeyString4);
            xml.ParseStr("ThroneNameImage", ref ThroneNameImage);
            xml.ParseStr("TaskImage", ref TaskImage);
            xml.ParseStr("TaskBottomImage", ref TaskBottomImage);
            xml.ParseStr("BottomImage", ref BottomImage);
            xml.ParseStr("AttributeBottomImage", ref AttributeBottomImage);
            xml.ParseStr("SpecialImage", ref SpecialImage);
            xml.ParseStr("TaskDescribe", ref _KeyString1);
            xml.ParseStr("BackImage", ref BackImage);
            xml.ParseStr("ThroneEnterName", ref _KeyString2);
            xml.ParseStr("ShowImage", ref ShowImage);

            if (!string.IsNullOrEmpty(Throne))
            {
                // TMTools.ParseStringToIntArray splits Throne on '|' into the id array.
                throneIdArray = TMTools.ParseStringToIntArray(Throne, '|');
            }
		}

        public static string GetName(int id)
        {
            PrestigeCampVO configVo = ConfigVO<PrestigeCampVO>.Instance.GetData(id);
            // An unknown id gives an empty string rather than null.
            if (configVo == null) return string.Empty;

            return configVo.Name;
        }

        public static int MaxInfluenceId()
        {
            // Starts at 0, so an empty config, or one with only negative ids, returns 0.
            int maxKey = 0;

            Dictionary<int, PrestigeCampVO> dic = ConfigVO<PrestigeCampVO>.Instance.GetData();
            var enumeratorD = dic.GetEnumerator();
            while (enumeratorD.MoveNext())
            {
                if (maxKey < enumeratorD.Current.Key) maxKey = enumeratorD.Current.Key;

            }
            // The enumerator is used directly rather than through foreach, so it is disposed here.
            enumeratorD.Dispose();

            return maxKey;
        }
        public static int MinInfluenceId()
        {
            // Starts at int.MaxValue, which is what an empty config returns.
            int minKey = int.MaxValue;

            Dictionary<int, PrestigeCampVO> dic = ConfigVO<PrestigeCampVO>.Instance.GetData();
            var enumeratorD = dic.GetEnumerator();
            while (enumeratorD.MoveNext())
            {
                if (minKey > enumeratorD.Current.Key) minKey = enumeratorD.Current.Key;

            }
            enumeratorD.Dispose();

            return minKey;
        }
    }
}
