/*
 * Story animation rows from XML. CopyFrom reads resource names, transition and display flags, chat
 * IDs and music. GetSequenceRes picks the sequence resource for a role sex, falling back to the
 * current role's sex and then to the first entry.
 */
using WELDAZO;
using Mellalia.Xml;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class StoryAnimationVO : TableVO
    {
        public string[] SequenceRes;
        public int Type;//是否Lua
        public int EffectID;
        public int Transition;
        public int TransitionOut;
        public int IsPlayer;
        public bool ShowNpc;
        public int IsShowSkipBtn;
        public int ShowWeapon;
        public bool ShowWing;
        public bool IsStayAtLast;
        public bool IsLoop;
        public float CullingDis;
        public int[] Chat;
        public string BGM;
        public string PackageName;
        public bool PlayNow;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            // One resource per sex, separated by '|' and indexed directly by GetSequenceRes.
            SequenceRes = xml.GetAttributeStringArray("SequenceRes", '|');
            var _time = xml.GetAttributeIntArray("Time", ',');
            Type = xml.GetAttributeInt("Type", -1);
            EffectID = xml.GetAttributeInt("EffectID", -1);
            Transition = xml.GetAttributeInt("Transition", -1);
            TransitionOut = xml.GetAttributeInt("TransitionOut", -1);
            IsPlayer = xml.GetAttributeInt("IsPlayer", -1);
            // Each bool flag here is true only for a positive attribute; a missing one reads as -1
            // and gives false.
            ShowNpc = xml.GetAttributeInt("ShowNpc", -1) > 0;
            IsShowSkipBtn = xml.GetAttributeInt("IsShowSkipBtn", -1);
            ShowWeapon = xml.GetAttributeInt("ShowWeapon", -1);
            ShowWing = xml.GetAttributeInt("ShowWing", -1) > 0;
            IsStayAtLast = xml.GetAttributeInt("IsStayAtLast", -1) > 0;
            IsLoop = xml.GetAttributeInt("IsLoop", -1) > 0;
            CullingDis = xml.GetAttributeFloat("CullingDis", -1.0f);
            Chat = xml.GetAttributeIntArray("Chat", ',');
            BGM = xml.GetAttributeStr("BGM");
            PackageName = xml.GetAttributeStr("PackageName");
            PlayNow = xml.GetAttributeInt("PlayNow", -1) > 0;
        }

        /// <summary>
        /// A negative sex means "use the current role": Global.Data.roleData.RoleSex if a role
        /// exists, otherwise 0.
        /// </summary>
        public string GetSequenceRes(int sex)
        {
            if(sex < 0)
            {
                if(Global.Data.roleData != null)
                {
                    sex = Global.Data.roleData.RoleSex;
                }
                else
                {
                    sex = 0;
                }
            }
            // An index past the end falls back to the first entry, and an empty array gives
            // string.Empty; with two entries, sex 1 picks the second and sex 4 the first.
            if (sex >= 0 && sex < SequenceRes.Length)
            {
                return SequenceRes[sex];
            }
            else if(SequenceRes.Length > 0)
            {
                return SequenceRes[0];
            }
            return string.Empty;
        }
    }
}
