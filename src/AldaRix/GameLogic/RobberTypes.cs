namespace AldaRix.GameLogic
{
    /// <summary>
    /// 敌人类型枚举
    /// </summary>
    public class RobberTypes
    {
        /// <summary>
        /// 最大值
        /// </summary>
        public static readonly byte Max = 0xF0;
        /// <summary>
        /// 室内场景NPC
        /// </summary>
        public static readonly byte InsideNpc = 0x10;
        /// <summary>
        /// 室外NPC
        /// </summary>
        public static readonly byte OutdoorNpc = 0x20;
        /// <summary>
        /// 自由NPC
        /// </summary>
        public static readonly byte FreedomNpc = 0x30;
        /// <summary>
        /// 获取类型ID
        /// </summary>
        public static byte GetRobberType(byte typeID)
        {
            // Keeps the high nibble, which holds the category. For example, 0x23 & 0xF0 = 0x20,
            // which is OutdoorNpc. Max is the mask, not a valid type.
            return (byte)(typeID & Max);
        }
    }

    /// <summary>
    /// 场景中的NPC类型
    /// </summary>
    public class RobberSceneType
    {
        /// <summary>
        /// 普通NPC
        /// </summary>
        public static readonly byte Normal = 0x01;
        /// <summary>
        /// 怪物NPC
        /// </summary>
        public static readonly byte Monster = 0x02;
        /// <summary>
        /// 火堆NPC
        /// </summary>
        public static readonly byte Fire = 0x04;

        /// <summary>
        /// 是否是普通NPC
        /// </summary>
        public static bool IsNormalNPC(byte typeID)
        {
            // The scene flags sit in the low bits and can combine. For example, 0x03 is both
            // Normal and Monster. The high-nibble category bits never affect these checks.
            return (typeID & Normal) > 0;
        }
        /// <summary>
        /// 是否是怪物NPC
        /// </summary>
        public static bool IsMonsterNPC(byte typeID)
        {
            return (typeID & Monster) > 0;
        }
        /// <summary>
        /// 是否是火堆NPC
        /// </summary>
        public static bool IsFireNPC(byte typeID)
        {
            return (typeID & Fire) > 0;
        }
    }

}
