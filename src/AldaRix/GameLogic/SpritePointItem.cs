/*
 * Holds per-sprite state for a radar map point, plus flags that sort the sprite into a map point
 * type. These holders are recycled through a shared static pool: callers Pop one, fill it and Push
 * it back.
 */
using System.Collections.Generic;
using AldaRix.GameCore;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class SpritePointItem
    {
        public ZalbeRia.Vector2 slotPos;
        public GSprite sprite = null;
        public GRadarMapPoint pointUI = null;
        public bool isInVisibleArea = false;

        //以下判断是否为可显示在小地图上的对象
        public bool RoleTypeInited = false;
        public bool IsTeamate = false;
        public bool IsDeadTeamate = false;
        public bool IsTeamLeader = false;
        public bool IsEnemy = false;
        public bool IsAlly = false;

        /// <summary>
        /// Checks the flags in a fixed priority: teammate first (dead before leader), then enemy,
        /// then ally only when showAlly is true. Anything else, including an ally with showAlly
        /// false, is OtherRole.
        /// </summary>
        public MapPointType GetOtherRoleType(bool showAlly)
        {
            if (IsTeamate)
            {
                if (IsDeadTeamate)
                    return MapPointType.TeamDie;
                else if (IsTeamLeader)
                    return MapPointType.TeamLeader;
                else
                    return MapPointType.Team;
            }
            else if (IsEnemy)
            {
                return MapPointType.Enemy;
            }
            else if (IsAlly & showAlly)
            {
                return MapPointType.ZM;
            }
            else
            {
                return MapPointType.OtherRole;
            }
        }

        public static List<SpritePointItem> SpriteItemPool = new List<SpritePointItem>(128);

        /// <summary>
        /// Takes the most recently pushed item from the end of the list, or allocates a new one
        /// when the pool is empty.
        /// </summary>
        public static SpritePointItem PopSpritePointItem()
        {
            if (SpriteItemPool.Count > 0)
            {
                var ret = SpriteItemPool[SpriteItemPool.Count - 1];
                SpriteItemPool.RemoveAt(SpriteItemPool.Count - 1);
                return ret;
            }
            else
                return new SpritePointItem();
        }

        public static void PushSpritePointItem(SpritePointItem item)
        {
            // Only up to 64 items are kept; an item pushed when the pool already holds 64 is
            // neither reset nor stored. slotPos is not cleared on reset.
            if (SpriteItemPool.Count < 64)
            {
                item.pointUI = null;
                item.sprite = null;
                item.isInVisibleArea = false;

                item.RoleTypeInited = false;
                item.IsTeamate = false;
                item.IsDeadTeamate = false;
                item.IsTeamLeader = false;
                item.IsEnemy = false;
                item.IsAlly = false;

                SpriteItemPool.Add(item);
            }
        }
    }
}
