/*
 * Stay behaviour rows from XML. Each StayAct entry becomes an ActionInfo that pairs an animation
 * name with a WrapMode. The row also holds collision animations, a mount point and chat ID lists.
 */
using WELDAZO;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class ActionInfo
    {
        public string Name;
        public WrapMode Mode;

        /// <summary>
        /// Called with no arguments, an ActionInfo means "Stand", looped.
        /// </summary>
        public ActionInfo(string name = "Stand", WrapMode mode = WrapMode.Loop)
        {
            Name = name;
            Mode = mode;
        }

        public void Set(string name, WrapMode mode)
        {
            Name = name;
            Mode = mode;
        }
    }

    public class StayEventVO : TableVO
    {
        public string CollideAct_l;//角色碰撞的动作_左
        public string CollideAct_r;//角色碰撞的动作_右
        public bool IsRotaded;//是否反转
        public string InteractMount;//互动挂点
        public ActionInfo[] StayAct;//驻留动作名 循环方式
        public int[] NormalChat;//普通聊天[0]刷新时间，[1,2,3]随机出现
        public int[] BubbleChat;//气泡说话[0]刷新时间，[1,2,3]随机出现
        public int[] CollideChat;//碰撞时说话[1,2,3]随机出现


        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            CollideAct_l = xml.GetAttributeStr("CollideAct_L");
            CollideAct_r = xml.GetAttributeStr("CollideAct_R");
            // True only for a positive value; a missing attribute gives -1 and false.
            IsRotaded = xml.GetAttributeInt("IsRotaded", -1) > 0;
            InteractMount = xml.GetAttributeStr("InteractMount");


            // Entries are "name,mode" pairs split on '|', so "Idle,2|Wave,1" gives two ActionInfo
            // objects; each entry must contain a ',' because cost[1] is read without a length
            // check.
            string[] actEntries = xml.GetAttributeStringArray("StayAct", '|');
            StayAct = new ActionInfo[actEntries.Length];
            for (int i = 0; i < actEntries.Length; i++)
            {
                string[] cost = actEntries[i].Split(',');
                string name = cost[0];

                int mode = ConvertExt.SafeConvertToInt32(cost[1]);
                // The mode number is cast straight to WrapMode; both branches give the same value.
                WrapMode newMode = (WrapMode)((mode == 1) ? 1 : mode);
                ActionInfo info = new ActionInfo();
                info.Name = name;
                info.Mode = newMode;
                StayAct[i] = info;
            }

            NormalChat = xml.GetAttributeIntArray("NormalChat", ',');
            BubbleChat = xml.GetAttributeIntArray("BubbleChat", ',');
            CollideChat = xml.GetAttributeIntArray("CollideChat", ',');
        }
    }
}
