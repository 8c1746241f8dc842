/*
 * Three tables of skill trigger bubbles read from XML, whose text attribute may carry a display
 * time as "time;text". SkilltriggerVO keeps a language key, splits the translated text lazily and
 * resets it on a language switch. ActiveSkillTriggerVO and BuffTriggerVO split the raw attribute
 * once, in CopyFrom. BuffTriggerVO also indexes each row in a static dictionary keyed by its
 * SkillID attribute.
 */
using FlatBuffers;
using System.Collections.Generic;
using WELDAZO;
using ZalbeRia;
using Mellalia.Contract;
using Mellalia.Xml;
namespace AldaRix.GameLogic
{
    // 技能触发VO
    public class SkilltriggerVO : TableVO
    {
        /// <summary>
        /// Filled from the translated text by init; a null _Text means it has not been parsed yet.
        /// </summary>
        public string _Text;
        public int _ShowTime;

        public int Show;
        public int skillid;
        public int SkillType;

        public string _textKey;

        /// <summary>
        /// 触发文本
        /// </summary>
        public string Text { get { init(); return _Text; } }
        /// <summary>
        /// 触发气泡显示时间
        /// </summary>
        public int ShowTime { get { init(); return _ShowTime; } }
        public SkilltriggerVO()
        {

        }

        /// <summary>
        /// Runs once per language. "2000;Hello" gives ShowTime 2000 and Text "Hello". A text
        /// without ';' shows for 3000, and three or more parts give an empty text with 3000.
        /// </summary>
        public void init()
        {
            if (_Text != null)
            {
                return;
            }
            string[] values = MultiLangModule.GetLangConfig(_textKey).Split(';');
            if (values.Length == 2)
            {
                _Text = values[1];
                _ShowTime = ConvertExt.SafeConvertToInt32(values[0]);
            }
            else if (values.Length == 1)
            {
                _Text = values[0];
                _ShowTime = 3000;
            }
            else
            {
                _Text = string.Empty;
                _ShowTime = 3000;
            }
        }
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("Id", -1);
            _textKey = xml.GetAttributeStr("Text");
            Show= xml.GetAttributeInt("Show", -1);
            skillid= xml.GetAttributeInt("skillid", -1);
            SkillType= xml.GetAttributeInt("SkillType", -1);
        }

        /// <summary>
        /// Clearing _Text makes the next Text or ShowTime read call init again against the new
        /// language.
        /// </summary>
        public override void OnSwitchLangue()
        {
            _Text = null;
        }
    }
}

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 技能触发文本VO
    /// </summary>
    public class ActiveSkillTriggerVO : TableVO
    {
        public string Text;
        public int Show;
        public int ShowTime;

        public int skillid;
        public int SkillType;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("Id", -1);
            Text = xml.GetAttributeStr("Text");
            // The split works on the raw attribute, not on translated text; with three or more
            // parts, Text keeps the whole raw value and ShowTime stays 0.
            string[] values = xml.GetAttributeStr("Text").Split(';');
            if (values.Length == 2)
            {
                Text = values[1];
                ShowTime = ConvertExt.SafeConvertToInt32(values[0]);
            }
            else if (values.Length == 1)
            {
                Text = values[0];
                ShowTime = 3000;
            }
            skillid = xml.GetAttributeInt("skillid", -1);
            SkillType = xml.GetAttributeInt("SkillType", -1);
        }
    }

    /// <summary>
    /// 技能Buff触发文本VO
    /// </summary>
    public class BuffTriggerVO : TableVO
    {
        /// <summary>
        /// Filled only from CopyFrom; rows that share a SkillID overwrite each other, and the last
        /// one loaded wins.
        /// </summary>
        public static Dictionary<int, BuffTriggerVO> BuffTriggerVODict = new Dictionary<int, BuffTriggerVO>();
        public string Text;
        public int Show;
        public int ShowTime;
        public int SkillID;

        public int skillid;
        public int SkillType;
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            // Same "time;text" split as above; with three or more parts, Text and ShowTime are
            // left unset.
            string[] values = xml.GetAttributeStr("Text").Split(';');
            if (values.Length == 2)
            {
                Text = values[1];
                ShowTime = ConvertExt.SafeConvertToInt32(values[0]);
            }
            else if (values.Length == 1)
            {
                Text = values[0];
                ShowTime = 3000;
            }
            Show = xml.GetAttributeInt("Show", -1);
            skillid = xml.GetAttributeInt("skillid", -1);


            SkillID = xml.GetAttributeInt("SkillID", -1);//对应的BUFF

            SkillType = xml.GetAttributeInt("SkillType", -1);

            BuffTriggerVODict[SkillID] = this;
        }
        public static BuffTriggerVO GetBuffTriggerVOBySkillID(int skillID)
        {
            // Init is called first because the dictionary gains rows only as they pass through
            // CopyFrom.
            ConfigVO<BuffTriggerVO>.Instance.Init();
            BuffTriggerVO vo = null;
            BuffTriggerVODict.TryGetValue(skillID,out vo);
            return vo;
        }
    }
}
