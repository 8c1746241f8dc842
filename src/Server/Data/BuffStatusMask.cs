using System.Collections.Generic;
using AldaRix.GameCore;

namespace Server.Data
{
    /// <summary>
    /// BUFF列表
    /// </summary>
    public static class BuffStatusMask
    {
        /// <summary>
        /// Maps a buff ID to its single bit. XuanYun alone covers two bits (6 and 43), so
        /// GetMask(6) does not equal XuanYun and is not a key of DictBuffDmgInfo; test it with
        /// (state &amp; mask) != 0 rather than ==. The composite masks read the fields above them
        /// during static initialization, which runs in textual order. They must stay below every
        /// mask they combine, or they will pick up 0. Adding two entries with the same mask value
        /// to DictBuffDmgInfo throws at type initialization.
        /// </summary>
        public static long GetMask(int buffID)
        {
            // GetMask(6) = 64. Only the low 6 bits of the shift count are used, so 64 gives 1, and
            // both 63 and -1 give the sign bit, the same value as Guarding.
            return ((long)0x01) << buffID;
        }

        ////////////////////////////////以下为当前版本已有的buff////////////////////////

        /// <summary>
        /// 为空时候的掩码
        /// </summary>
        public static readonly long None = 0;

        #region 技能效果类型BUFF

        /// <summary>
        /// 眩晕
        /// </summary>
        public static readonly long XuanYun = (1L << 6) | (1L << 43);

        /// <summary>
        /// 定身
        /// </summary>
        public static readonly long DingShen = 1L << 7;

        /// <summary>
        /// 禁言
        /// </summary>
        public static readonly long JinYan = 1L << 3;

        /// <summary>
        /// 免伤
        /// </summary>
        public static readonly long MianShang = 1L << 4;

        /// <summary>
        /// 减速
        /// </summary>
        public static readonly long JianSu = 1L << 5;

        /// <summary>
        /// 隐身
        /// </summary>
        public static readonly long YinShen = 1L << 62;

        /// <summary>
        /// 无敌
        /// </summary>
        public static readonly long WuDi = 1L << 1;


        /// <summary>
        /// vip将来的体验服用
        /// </summary>
        public static readonly long VipTrial = (1L << 22);

        /// <summary>
        /// 击倒
        /// </summary>
        public static readonly long JiDao = 1L << 9;

        /// <summary>
        /// 击退
        /// </summary>
        public static readonly long JiTui = 1L << 10;

        /// <summary>
        /// 击飞
        /// </summary>
        public static readonly long JiFei = 1L << 11;

        /// <summary>
        /// 冰冻
        /// </summary>
        public static readonly long BingDong = 1L << 12;

        /// <summary>
        /// 迁引
        /// </summary>
        public static readonly long QianYin = 1L << 13;

        /// <summary>
        /// 气绝
        /// </summary>
        public static readonly long QiShen = 1L << 14;

        /// <summary>
        /// 冰响
        /// </summary>
        public static readonly long BingXiang = 1L << 17;

        /// <summary>
        /// 怪物单元沉睡（不和主角产生任何战斗相关内容，也不受主角的检测）
        /// </summary>
        public static readonly long MonsterSleep = 1L << 15;

        /// <summary>
        /// 不稳定技能的变身状态标记
        /// </summary>
        public static readonly long BianShen = 1L << 16;

        /// <summary>
        /// 新增怪物皇城PK模式，变成紫名
        /// </summary>
        public static readonly long PurpleName = 1L << 60;

        /// <summary>
        /// 进入安全区的BUFF
        /// </summary>
        public static readonly long SafeRegion = 1L << 8;

        /// <summary>
        /// 战斗状态
        /// </summary>
        public static readonly long Fighting = 1L << 2;

        /// <summary>
        /// 守护状态：星象盘BUFF
        /// </summary>
        public static readonly long Guarding = unchecked(1L << 63);

        /// <summary>
        /// 免击状态
        /// </summary>
        public static readonly long ImmunityHit = 1L << 23;

        /// <summary>
        /// 致盲状态
        /// </summary>
        public static readonly long Blind = 1L << 24;

        /// <summary>
        /// 免疫暴击状态
        /// </summary>
        public static readonly long ImmunityCruel = 1L << 25;

        /// <summary>
        /// 至尊VIP击杀BOSS
        /// </summary>
        public static readonly long GoldBossVip = 1L << 27;

        /// <summary>
        /// 嘲讽
        /// </summary>
        public static readonly long ChaoFeng = 1L << 29;

        /// <summary>
        /// 沉睡
        /// </summary>
        public static readonly long Sleep = 1L << 41;

        /// <summary>
        /// 恐惧
        /// </summary>
        public static readonly long Fear = 1L << 42;

        /// <summary>
        /// 宠物沉默
        /// </summary>
        public static readonly long PetChenMo = 1L << 44;


        /// <summary>
        /// 附魂
        /// </summary>
        public static readonly long Enchantment = 1L << 20;

        /// <summary>
        /// 隐形移动掩码
        /// </summary>
        public static readonly long Hidden = 1L << 21;

        /// <summary>
        /// 禁止被攻击（不包括技能）
        /// </summary>
        public static readonly long NoBeAttack = 1L << 26;

        #endregion
                
        /// <summary>
        /// 不能移动的BUFF
        /// </summary>
        public static readonly long CantMove = XuanYun | JiDao | JiTui | JiFei | BingDong | QianYin | QiShen | BingXiang | Enchantment | ChaoFeng | Sleep | Fear;

        /// <summary>
        /// 禁止攻击
        /// </summary>
        public static readonly long CantAttack = XuanYun | DingShen | JinYan | QiShen | BingXiang | JiFei | JiTui | JiDao | BingDong | Enchantment | ChaoFeng | Sleep | Fear;

        /// <summary>
        /// 整体眩晕状态
        /// </summary>
        public static readonly long Stun = XuanYun | JiDao | JiFei | JiTui | BingDong | QianYin | QiShen | BingXiang | DingShen | Enchantment | Sleep;

        /// <summary>
        /// clientbuff的状态通道值（逆向图）
        /// </summary>
        public static readonly Dictionary<long, DmgInfoType> DictBuffDmgInfo = new Dictionary<long, DmgInfoType>() {
            { XuanYun, DmgInfoType.Vertigo } , 
            { DingShen, DmgInfoType.DingShen } , 
            { JianSu, DmgInfoType.JianSu } , 
            { JiDao, DmgInfoType.JiDao } , 
            { JiTui, DmgInfoType.JiTui } , 
            { JiFei, DmgInfoType.JiFei } , 
            { BingDong, DmgInfoType.BingDong } , 
            { Blind, DmgInfoType.Blind } , 
            { Enchantment, DmgInfoType.Enchantment } , 
            { JinYan, DmgInfoType.JinYan } , 
            { ChaoFeng, DmgInfoType.ChaoFeng } , 
            { Sleep, DmgInfoType.Sleep } , 
            { Fear, DmgInfoType.Fear } 
        };
    };
}
