/*
 * Describes one spirit slot and its unlock rule: a minimum role level plus a second condition read
 * from 'unlock' as 'kind,value'. IsUnLock checks the role level first, then compares either the
 * star or the level argument with that value.
 */
using System;
using AldaRix.GameLogic;
using PELLAREX;
using Mellalia.Xml;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 精灵小槽位VO
    /// </summary>
    public class FairySlotVO : TableVO
    {
        public int Type;            // 类型
        public string unlock;           // 解锁条件
        public int unlockValue;         // 解锁条件的值
        public string Description;  // 描述
        public int Level;           // 解锁等级
        public string Param;        // 显示公式

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Type = xml.GetAttributeInt("Type", -1);
            Description = xml.GetAttributeStr("Description");
            Level = xml.GetAttributeInt("level", -1);
            // Only an exact 'kind,value' pair is stored; otherwise unlock stays null and
            // unlockValue stays 0, so IsUnLock then compares the level argument with 0.
            string[] unLockConditions = xml.GetAttributeStr("unlock").Split(',');
            if (unLockConditions.Length == 2)
            {
                unlock = unLockConditions[0];
                unlockValue = ConvertExt.SafeConvertToInt32(unLockConditions[1]);
            }
            Param = xml.GetAttributeStr("Param");
        }

        public bool IsUnLock(int star, int level)
        {
            if (Global.Data.roleData.Level < Level) return false;
            // Kind '2' compares stars; any other kind, including none, compares the level
            // argument. With 'unlock' set to '2,3', a star of 3 passes once the role level is met.
            if (unlock == "2")
            {
                return star >= unlockValue;
            }
            else
            {
                return level >= unlockValue;
            }
        }

        public string GetDescription_Language() { return MultiLangModule.GetLangConfig(Description); }

        /// <summary>
        /// 精灵小槽位是否解锁 根据人物等级
        /// </summary>
        /// <returns></returns>
        public bool IsFairySlotUnLockForRoleLevel()
        {
            if (Global.Data.roleData.Level < Level) return false;
            return true;
        }

        /// <summary>
        /// 获取精灵小槽位解锁等级限制 根据人物等级
        /// </summary>
        /// <returns></returns>
        public string GetFairySlotUnLockRoleLevelLimit() {

            // Values above 100 are split into two parts for LevelShow2, so 305 gives 3 and 5.
            // Exactly 100 still uses LevelShow1.
            if (Level > 100) {
                return string.Format(Global.GetLang("LevelShow2"), (Level / 100), (Level % 100));
            }
            else 
            {
                return string.Format(Global.GetLang("LevelShow1"), Level);
            }
        }
    }
}
