/*
 * Describes what one combat hit produced, so the server can exchange it in binary form. The same
 * pattern also carries a sprite's flight and flight-state updates and a flight-simulation task
 * request. ResultDataBase packs yes/no outcomes into one 64-bit mask, Flags, behind properties
 * that can only add bits, and holds numeric amounts in plain fields. SpriteAttackResultData adds
 * actor, target, skill and part identifiers and serializes all fifteen fields by hand through
 * ProtoBuf.ProtoUtil: fromBytes walks tagged fields and toBytes sizes and then writes them. The
 * two sprite flight classes repeat that hand-written pattern, while CSTaskFlySimilate relies on
 * its attributes alone.
 */
using System;

namespace Server.Data
{
    /// <summary>
    /// All fields are public and mutable, so callers can read or overwrite any value directly. The
    /// boolean properties below are views over single bits of Flags rather than separate storage.
    /// Each property owns a distinct bit, so any number of them can be true at once.
    /// </summary>
    public class ResultDataBase
    {
        /// <summary>
        /// Bit mask of Flag values, where 0 means no outcome has been recorded. Property setters
        /// only OR bits in and never clear one, so dropping a flag means writing this field
        /// directly, for example Flags &amp;= ~(long)Flag.Dodge. Assigning it outright replaces
        /// every bit at once, which is what fromBytes does when it reads field 2.
        /// </summary>
        public long Flags = 0;

        /// <summary>
        /// 效果值：在战斗结算里用来存储加血之类的具体值
        /// </summary>
        public long EffectLifeV = 0;
        /// <summary>
        /// Mana amount that sits beside the life values. It is an int rather than a long, so it
        /// can't hold amounts beyond int range. It travels as field 4 of SpriteAttackResultData.
        /// </summary>
        public int EffectManaV = 0;
        /// <summary>
        /// 吸收值：在战斗结算里用来存储以百分比形式吸收造成的伤害为血多少
        /// </summary>
        public int AbsorbLifeV = 0;
        /// <summary>
        /// 尖刺值：在战斗结算里用来存储以血的形式具体
        /// </summary>
        public long ThronLifeV = 0;
        /// <summary>
        /// 守护盾吸收百分比
        /// </summary>
        public int HolyShieldAbsorption = 0;
        /// <summary>
        /// 尖刺守护盾吸收百分比
        /// </summary>
        public int ThronHolyShieldAbsorption = 0;
        /// <summary>
        /// 吸元素值：在战斗结算里用来存储以血的形式吸收造成的元素伤害为血多少
        /// </summary>
        public long ElementEffectLifeV = 0;

        /// <summary>
        /// 其他标记位
        /// </summary>
        public int FlagsElement = 0;

        /// <summary>
        /// 追击伤害
        /// </summary>
        public long pursuitLifeV = 0;

        /// <summary>
        /// 设置标记
        /// </summary>
        /// <param name="flag"></param>
        private void SetFlag(Flag flag)
        {
            // Bitwise OR keeps every bit already set, so setting the same flag twice changes
            // nothing and different flags coexist. For example, starting from Flags = 0, setting
            // PhyDmg (1) and then Lucky (1024) leaves Flags = 1025. The enum value is cast to long
            // to combine it with the long field.
            Flags |= (long)flag;
        }

        /// <summary>
        /// 获得标记
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public bool GetFlag(Flag flag)
        { 
            // Masks Flags with the flag's bit, and any non-zero result means set. With Flags =
            // 1025, GetFlag(Flag.Lucky) computes 1025 & 1024 = 1024, which is true, while
            // GetFlag(Flag.Dodge) computes 1025 & 2048 = 0, which is false. Passing a combined
            // mask returns true if at least one of its bits is set. Because it is public, this is
            // also how callers read flags that have no property, such as ElementDamage.
            return (Flags & (long)flag) != 0;
        }

        /// <summary>
        /// Every boolean property in this class follows this shape: the getter tests one Flag bit
        /// through GetFlag and the setter can only turn that bit on.
        /// </summary>
        public bool Fear
        {
            get
            {
                // Reads bit 52, which is the highest bit Flag currently defines.
                return GetFlag(Flag.Fear);
            }
            set
            {
                // Assigning false does nothing rather than clearing the bit. After Fear = true;
                // Fear = false; the getter still returns true.
                if(value) SetFlag(Flag.Fear);
            }
        }

        /// <summary>
        /// Bit 51; it has the same add-only setter as every other property here.
        /// </summary>
        public bool Sleep
        {
            get
            {
                return GetFlag(Flag.Sleep);
            }
            set
            {
                if(value) SetFlag(Flag.Sleep);
            }
        }

        /// <summary>
        /// Bit 50. The value is kept independently of the stun, sleep and fear bits, so a result
        /// can carry several control states together.
        /// </summary>
        public bool ChaoFeng
        {
            get
            {
                return GetFlag(Flag.ChaoFeng);
            }
            set
            {
                if (value) SetFlag(Flag.ChaoFeng);
            }
        }

        /// <summary>
        /// Bit 47 lies above the low 32 bits, so it can be stored only because Flags is a long.
        /// </summary>
        public bool OverRangeDamage
        {
            get
            {
                return GetFlag(Flag.OverRangeDamage);
            }
            set
            {
                if (value) SetFlag(Flag.OverRangeDamage);
            }
        }

        /// <summary>
        /// Bit 46; it is set and read the same way as the other flags.
        /// </summary>
        public bool Blind
        {
            get
            {
                return GetFlag(Flag.Blind);
            }
            set
            {
                if (value) SetFlag(Flag.Blind);
            }
        }

        /// <summary>
        /// Bit 44, tied to the Enchantment member of Flag.
        /// </summary>
        public bool Enchantment
        {
            get
            {
                return GetFlag(Flag.Enchantment);
            }
            set
            {
                if (value) SetFlag(Flag.Enchantment);
            }
        }

        /// <summary>
        /// 是否死亡
        /// </summary>
        public bool IsDead
        {
            get
            {
                // Bit 30, the highest Flag bit that is still built with a plain int shift.
                return GetFlag(Flag.IsDead);
            }
            set
            {
                // Once set, the dead bit stays on as far as these setters go; only a direct write
                // to Flags removes it.
                if (value) SetFlag(Flag.IsDead);
            }
        }

        /// <summary>
        /// 守护盾
        /// </summary>
        public bool HolyShield
        {
            get
            {
                // Only marks that the shield applied. The share it absorbed is held separately in
                // HolyShieldAbsorption.
                return GetFlag(Flag.HolyShield);
            }
            set
            {
                if (value) SetFlag(Flag.HolyShield);
            }
        }

        /// <summary>
        /// 物理伤害
        /// </summary>
        public bool PhyDmg
        {
            get
            {
                // Bit 0. The damage-kind bits (physical, magic, earth, ice, fire) are independent,
                // so more than one can be set on the same result.
                return GetFlag(Flag.PhyDmg);
            }
            set
            {
                if (value) SetFlag(Flag.PhyDmg);
            }
        }

        /// <summary>
        /// 魔法伤害
        /// </summary>
        public bool MgcDmg
        {
            get
            {
                return GetFlag(Flag.MgcDmg);
            }
            set
            {
                if (value) SetFlag(Flag.MgcDmg);
            }
        }

        /// <summary>
        /// 土伤害
        /// </summary>
        public bool EarthDmg
        {
            get
            {
                return GetFlag(Flag.EarthDmg);
            }
            set
            {
                if (value) SetFlag(Flag.EarthDmg);
            }
        }

        /// <summary>
        /// 冰伤害
        /// </summary>
        public bool IceDmg
        {
            get
            {
                return GetFlag(Flag.IceDmg);
            }
            set
            {
                if (value) SetFlag(Flag.IceDmg);
            }
        }

        /// <summary>
        /// 火伤害
        /// </summary>
        public bool FireDmg
        {
            get
            {
                return GetFlag(Flag.FireDmg);
            }
            set
            {
                if (value) SetFlag(Flag.FireDmg);
            }
        }

        /// <summary>
        /// 致命
        /// </summary>
        public bool Fatal
        {
            get
            {
                // Bit 9. It is stored separately from Lucky at bit 10, so each can be set without
                // the other.
                return GetFlag(Flag.Fatal);
            }
            set
            {
                if (value) SetFlag(Flag.Fatal);
            }
        }

        public bool Lucky
        {
            get
            {
                // Bit 10; see the note on the Lucky member of Flag for how bit values are built.
                return GetFlag(Flag.Lucky);
            }
            set
            {
                if (value) SetFlag(Flag.Lucky);
            }
        }

        /// <summary>
        /// 尖刺血
        /// </summary>
        public bool ThronLife
        {
            get
            {
                // Marks a thorn effect on life; the amount itself goes in ThronLifeV, which is
                // serialized as field 6.
                return GetFlag(Flag.ThronLife);
            }
            set
            {
                if (value) SetFlag(Flag.ThronLife);
            }
        }

        /// <summary>
        /// 尖刺魔法
        /// </summary>
        public bool ThronMana
        {
            get
            {
                return GetFlag(Flag.ThronMana);
            }
            set
            {
                if (value) SetFlag(Flag.ThronMana);
            }
        }

        /// <summary>
        /// 吸血。
        /// 这个标记，攻击方伤害后恢复血，被攻击方直接扣除损失的血，不会显示的不会表示伤害被吸收
        /// </summary>
        public bool StealLife
        {
            get
            {
                // Bit 7. It is stored independently of Absorb at bit 12, so each can be set
                // without the other.
                return GetFlag(Flag.StealLife);
            }
            set
            {
                if (value) SetFlag(Flag.StealLife);
            }
        }

        /// <summary>
        /// 吸魔法，
        /// 这个标记，攻击方伤害后恢复蓝，被攻击方直接扣除损失的蓝，不会显示的不会表示伤害被吸收
        /// </summary>
        public bool StealMana
        {
            get
            {
                return GetFlag(Flag.StealMana);
            }
            set
            {
                if (value) SetFlag(Flag.StealMana);
            }
        }

        /// <summary>
        /// 作为BUFF的时候是否为系统的给的。
        /// 系统的BUFF：
        /// 1.是死亡后不会立刻擦除的
        /// 2.非系统的，会随着死亡清理
        /// </summary>
        public bool System
        {
            get
            {
                // Bit 20. Because setters only OR bits in, this bit sits alongside whatever damage
                // or state bits the same result already carries.
                return GetFlag(Flag.System);
            }
            set
            {
                if (value) SetFlag(Flag.System);
            }
        }

        /// <summary>
        /// 消费，会发往客户端显示血或蓝减少了多少
        /// </summary>
        public bool Cost
        {
            get
            {
                return GetFlag(Flag.Cost);
            }
            set
            {
                if (value) SetFlag(Flag.Cost);
            }
        }

        /// <summary>
        /// 恢复，会发往客户端显示血或蓝增加了多少
        /// </summary>
        public bool Recover
        {
            get
            {
                return GetFlag(Flag.Recover);
            }
            set
            {
                if (value) SetFlag(Flag.Recover);
            }
        }

        /// <summary>
        /// 伤害，会发往客户端显示血减少了出过，主角和敌人血条有动画效果
        /// </summary>
        public bool Damage
        {
            get
            {
                // Bit 21. Damage, Cure, Cost and Recover are separate bits, so a single result may
                // set more than one of them.
                return GetFlag(Flag.Damage);
            }
            set
            {
                if (value) SetFlag(Flag.Damage);
            }
        }

        /// <summary>
        /// 治疗，会发往客户端显示血增加了出过，主角和敌人血条有动画效果
        /// </summary>
        public bool Cure
        {
            get
            {
                return GetFlag(Flag.Cure);
            }
            set
            {
                if (value) SetFlag(Flag.Cure);
            }
        }

        /// <summary>
        /// 物品，释放的时候会将表里的消费的物品扣除
        /// </summary>
        public bool Goods
        {
            get
            {
                return GetFlag(Flag.Goods);
            }
            set
            {
                if (value) SetFlag(Flag.Goods);
            }
        }

        /// <summary>
        /// 对方伤害闪避了的闪避标记
        /// </summary>
        public bool Dodge
        {
            get
            {
                // Bit 11. Setting it does not reset EffectLifeV or any other amount; those fields
                // keep whatever values they were given.
                return GetFlag(Flag.Dodge);
            }
            set
            {
                if (value) SetFlag(Flag.Dodge);
            }
        }

        /// <summary>
        /// 伤害吸收，以伤害百分比的形式记录了吸收的血。
        /// 这个标记：被攻击方会加血于是会发往前端显示，攻击方伤害会扣减于是会发往前端显示
        /// </summary>
        public bool Absorb
        {
            get
            {
                // Bit 12. The absorbed share is kept in AbsorbLifeV, an int serialized as field 5.
                return GetFlag(Flag.Absorb);
            }
            set
            {
                if (value) SetFlag(Flag.Absorb);
            }
        }

        /// <summary>
        /// 宠物
        /// </summary>
        public bool Pet
        {
            get
            {
                return GetFlag(Flag.Pet);
            }
            set
            {
                if (value) SetFlag(Flag.Pet);
            }
        }

        /// <summary>
        /// 无视对方伤害防御
        /// </summary>
        public bool DestoryDefense
        {
            get
            {
                return GetFlag(Flag.DestoryDefense);
            }
            set
            {
                if (value) SetFlag(Flag.DestoryDefense);
            }
        }

        /// <summary>
        /// 宠物攻击特殊状态
        /// </summary>
        public bool PetAttackSpecial
        {
            get
            {
                return GetFlag(Flag.PetAttackSpecial);
            }
            set
            {
                if (value) SetFlag(Flag.PetAttackSpecial);
            }
        }

        /// <summary>
        /// 免伤
        /// </summary>
        public bool MianShang
        {
            get
            {
                return GetFlag(Flag.MianShang);
            }
            set
            {
                if (value) SetFlag(Flag.MianShang);
            }
        }

        /// <summary>
        /// 眩晕标记
        /// </summary>
        public bool Vertigo
        {
            get
            {
                return GetFlag(Flag.Vertigo);
            }
            set
            {
                if (value) SetFlag(Flag.Vertigo);
            }
        }

        /// <summary>
        /// 伤害免疫
        /// </summary>
        public bool MianYi
        {
            get
            {
                // Reads Flag.DamageMianYi, so the property name and the enum member differ. Search
                // for DamageMianYi when tracing where this bit is produced or read.
                return GetFlag(Flag.DamageMianYi);
            }
            set
            {
                if (value) SetFlag(Flag.DamageMianYi);
            }
        }

        /// <summary>
        /// 定身状态
        /// </summary>
        public bool DingShen
        {
            get
            {
                return GetFlag(Flag.DingShen);
            }
            set
            {
                if (value) SetFlag(Flag.DingShen);
            }
        }

        /// <summary>
        /// 击倒标记
        /// </summary>
        public bool JiDao
        {
            get
            {
                return GetFlag(Flag.JiDao);
            }
            set
            {
                if (value) SetFlag(Flag.JiDao);
            }
        }

        /// <summary>
        /// 击退标记
        /// </summary>
        public bool JiTui
        {
            get
            {
                return GetFlag(Flag.JiTui);
            }
            set
            {
                if (value) SetFlag(Flag.JiTui);
            }
        }

        /// <summary>
        /// 击飞标记
        /// </summary>
        public bool JiFei
        {
            get
            {
                return GetFlag(Flag.JiFei);
            }
            set
            {
                if (value) SetFlag(Flag.JiFei);
            }
        }

        /// <summary>
        /// 冰冻标记
        /// </summary>
        public bool BingDong
        {
            get
            {
                return GetFlag(Flag.BingDong);
            }
            set
            {
                if (value) SetFlag(Flag.BingDong);
            }
        }

        /// <summary>
        /// 牵引标记
        /// </summary>
        public bool QianYin
        {
            get
            {
                return GetFlag(Flag.QianYin);
            }
            set
            {
                if (value) SetFlag(Flag.QianYin);
            }
        }

        /// <summary>
        /// 界空标记
        /// </summary>
        public bool JieKong
        {
            get
            {
                return GetFlag(Flag.JieKong);
            }
            set
            {
                if (value) SetFlag(Flag.JieKong);
            }
        }

        /// <summary>
        /// 减速标记
        /// </summary>
        public bool JianSu
        {
            get
            {
                return GetFlag(Flag.JianSu);
            }
            set
            {
                if (value) SetFlag(Flag.JianSu);
            }
        }

        /// <summary>
        /// 回复真空
        /// </summary>
        public bool NormalShield
        {
            get
            {
                // Bit 32, the first member that needs the long range of Flags.
                return GetFlag(Flag.NormalShield);
            }
            set
            {
                if (value) SetFlag(Flag.NormalShield);
            }
        }

        /// <summary>
        /// 技能一击必杀
        /// </summary>
        public bool DoubleAttack
        {
            get
            {
                // Bit 26; the stored bit is named DoubleAttack on both the property and the enum
                // member.
                return GetFlag(Flag.DoubleAttack);
            }
            set
            {
                if (value) SetFlag(Flag.DoubleAttack);
            }
        }

        /// <summary>
        /// 追击伤害标记
        /// </summary>
        public bool PursuitDmg
        {
            get
            {
                // Bit 34. The matching amount lives in pursuitLifeV, serialized as field 14; the
                // double, ignore and critical variants are separate bits, 35 to 37.
                return GetFlag(Flag.PursuitDmg);
            }
            set
            {
                if (value) SetFlag(Flag.PursuitDmg);
            }
        }

        /// <summary>
        /// 追击翻倍标记
        /// </summary>
        public bool PursuitDouble
        {
            get
            {
                return GetFlag(Flag.PursuitDouble);
            }
            set
            {
                if (value) SetFlag(Flag.PursuitDouble);
            }
        }

        /// <summary>
        /// 追击忽视标记
        /// </summary>
        public bool PursuitIgnore
        {
            get
            {
                return GetFlag(Flag.PursuitIgnore);
            }
            set
            {
                if (value) SetFlag(Flag.PursuitIgnore);
            }
        }

        /// <summary>
        /// 追击伤害视为真实伤害
        /// </summary>
        public bool TriggerBlock
        {
            get
            {
                // Bit 48, tied to the TriggerBlock member of Flag.
                return GetFlag(Flag.TriggerBlock);
            }
            set
            {
                if (value) SetFlag(Flag.TriggerBlock);
            }
        }

        /// <summary>
        /// 无敌标记
        /// </summary>
        public bool WuDi
        {
            get
            {
                // Bit 49; it is independent of the MianShang and DamageMianYi bits, so each of the
                // three can be set on its own.
                return GetFlag(Flag.WuDi);
            }
            set
            {
                if (value) SetFlag(Flag.WuDi);
            }
        }

        /// <summary>
        /// 追击暴击标记
        /// </summary>
        public bool PursuitLucky
        {
            get
            {
                return GetFlag(Flag.PursuitLucky);
            }
            set
            {
                if (value) SetFlag(Flag.PursuitLucky);
            }
        }

        /// <summary>
        /// 五行伤害类型
        /// </summary>
        public enum ElementFlag
        {
            /// <summary>
            /// Members take the sequential values 0 to 6 rather than one bit each. ENone is 0.
            /// </summary>
            ENone = 0,              // 无五行伤害
            EFire,                  // 火伤
            EWater,                 // 水伤
            EWind,                  // 风伤
            EEarth,                 // 地伤
            EDark,                  // 暗伤
            ELight,                 // 光伤
        }

        /// <summary>
        /// 设置五行标记
        /// </summary>
        /// <param name="flag"></param>
        private void SetElementFlag(ElementFlag flag)
        {
            // ORs the member's value into FlagsElement and keeps bits already there. ENone adds
            // nothing because its value is 0.
            FlagsElement |= (int)flag;
        }

        /// <summary>
        /// 获取五行标记
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        private bool GetElementFlag(ElementFlag flag)
        {
            // Returns true when FlagsElement shares any bit with the member's value. For ENone the
            // AND is always 0, so the result is always false.
            return (FlagsElement & (int)flag) != 0;
        }

        /// <summary>
        /// 眩晕状态下被攻击 
        /// </summary>
        public bool StumMiss
        {
            get
            {
                // Reads Flag.StunMiss, bit 33. The property is spelled StumMiss, so both spellings
                // refer to the same bit.
                return GetFlag(Flag.StunMiss);
            }
            set
            {
                if (value) SetFlag(Flag.StunMiss);
            }
        }

        /// <summary>
        /// 各种标记
        /// </summary>
        public enum Flag:long
        {
            /// <summary>
            /// 物理伤害
            /// </summary>
            PhyDmg = (1 << 0),

            /// <summary>
            /// 魔法伤害
            /// </summary>
            MgcDmg = (1 << 1),

            /// <summary>
            /// 土伤害
            /// </summary>
            EarthDmg=(1<<2),

            /// <summary>
            /// 冰伤害
            /// </summary>
            IceDmg=(1<<3),

            /// <summary>
            /// 火伤害
            /// </summary>
            FireDmg=(1<<4),

            /// <summary>
            /// 尖刺血
            /// </summary>
            ThronLife = (1 << 5),

            /// <summary>
            /// 尖刺魔法
            /// </summary>
            ThronMana = (1 << 6),

            /// <summary>
            /// 吸血。
            /// 这个标记，攻击方伤害后恢复血，被攻击方直接扣除损失的血，不会显示的不会表示伤害被吸收
            /// </summary>
            StealLife = (1 << 7),

            /// <summary>
            /// 吸魔法，
            /// 这个标记，攻击方伤害后恢复蓝，被攻击方直接扣除损失的蓝，不会显示的不会表示伤害被吸收
            /// </summary>
            StealMana = (1 << 8),

            /// <summary>
            /// 致命
            /// </summary>
            Fatal = (1 << 9),

            /// <summary>
            /// Members through bit 30 use an int shift, which fits in an int. From bit 31 upward
            /// the members use 1L, because 1 &lt;&lt; 31 as an int is -2147483648, and widening
            /// that to long would set every bit from 31 to 63 instead of one. Bits 27 and 38 belong
            /// to no member, and neither does any bit above 52. A new member must take a free bit
            /// so it cannot collide with an existing one.
            /// </summary>
            Lucky = (1 << 10),

            /// <summary>
            /// 对方伤害闪避了的闪避标记
            /// </summary>
            Dodge = (1 << 11),

            /// <summary>
            /// 伤害吸收，以伤害百分比的形式记录了吸收的血。
            /// 这个标记：被攻击方会加血于是会发往前端显示，攻击方伤害会扣减于是会发往前端显示
            /// </summary>
            Absorb = (1 << 12),

            /// <summary>
            ///无视对方防御
            /// </summary>
            DestoryDefense = (1 << 13),

            /// <summary>
            /// 免伤
            /// </summary>
            MianShang = (1 << 14),

            /// <summary>
            /// 眩晕标记
            /// </summary>
            Vertigo = (1 << 15),

            /// <summary>
            /// 定身状态
            /// </summary>
            DingShen = (1 << 16),

            /// <summary>
            /// 减速标记
            /// </summary>
            JianSu = (1 << 17),

            /// <summary>
            /// 宠物攻击特殊状态
            /// </summary>
            PetAttackSpecial = (1 << 18),

            /// <summary>
            /// 宠物
            /// </summary>
            Pet = (1 << 19),
  
            /// <summary>
            /// 作为BUFF的时候是否为系统的给的。
            /// 系统的BUFF：
            /// 1.是死亡后不会立刻擦除的
            /// 2.非系统的，会随着死亡清理
            /// </summary>
            System = (1 << 20),

            /// <summary>
            /// 伤害，会发往客户端显示血减少了出过，主角和敌人血条有动画效果
            /// </summary>
            Damage = (1 << 21),

            /// <summary>
            /// 治疗，会发往客户端显示血增加了出过，主角和敌人血条有动画效果
            /// </summary>
            Cure = (1 << 22),

            /// <summary>
            /// 消费，会发往客户端显示血或蓝减少了多少
            /// </summary>
            Cost = (1 << 23),

            /// <summary>
            /// 恢复，会发往客户端显示血或蓝增加了多少
            /// </summary>
            Recover = (1 << 24),

            /// <summary>
            /// 物品，释放的时候会将表里的消费的物品扣除
            /// </summary>
            Goods = (1 << 25),
            
            /// <summary>
            /// 技能一击必杀
            /// </summary>
            DoubleAttack = (1 << 26),

            /// <summary>
            /// 伤害免疫
            /// </summary>
            DamageMianYi = (1 << 28),

            /// <summary>
            /// 守护盾
            /// </summary>
            HolyShield = (1 << 29),

            /// <summary>
            /// 是否死亡
            /// </summary>
            IsDead = (1 << 30),

            /// <summary>
            /// 五行伤害
            /// </summary>
            ElementDamage = (1L << 31),

            /// <summary>
            /// 标记真空
            /// </summary>
            NormalShield = (1L << 32),

            /// <summary>
            /// 眩晕状态下被攻击产生MISS标记
            /// </summary>
            StunMiss = (1L << 33),

            /// <summary>
            /// 追击伤害标记
            /// </summary>
            PursuitDmg = (1L << 34),

            /// <summary>
            /// 追击翻倍标记
            /// </summary>
            PursuitDouble = (1L << 35),
            
            /// <summary>
            /// 追击忽视标记
            /// </summary>
            PursuitIgnore = (1L << 36),

            /// <summary>
            /// 追击暴击标记
            /// </summary>
            PursuitLucky = (1L << 37),

            /// <summary>
            /// 击倒标记
            /// </summary>
            JiDao = (1L << 39),

            /// <summary>
            /// 击退标记
            /// </summary>
            JiTui = (1L << 40),

            /// <summary>
            /// 击飞标记
            /// </summary>
            JiFei = (1L << 41),

            /// <summary>
            /// 冰冻标记
            /// </summary>
            BingDong = (1L << 42),

            /// <summary>
            /// 牵引标记
            /// </summary>
            QianYin = (1L << 43),

            /// <summary>
            /// 魔符效果标记
            /// </summary>
            Enchantment = (1L << 44),

            /// <summary>
            /// 界空标记
            /// </summary>
            JieKong = (1L << 45),

            /// <summary>
            /// 致盲标记
            /// </summary>
            Blind = (1L << 46),

            /// <summary>
            /// 范围越大伤害越大标记
            /// </summary>
            OverRangeDamage = (1L << 47),

            /// <summary>
            /// 追击伤害视为真实伤害
            /// </summary>
            TriggerBlock = (1L << 48),

            /// <summary>
            /// 无敌标记
            /// </summary>
            WuDi = (1L << 49),

            /// <summary>
            /// 嘲讽标记
            /// </summary>
            ChaoFeng = (1L << 50),

            /// <summary>
            /// 睡眠标记
            /// </summary>
            Sleep = (1L << 51),

            /// <summary>
            /// 恐惧标记
            /// </summary>
            Fear = (1L << 52),
        }
    }

    /// <summary>
    /// 精灵攻击结果数据
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SpriteAttackResultData : ResultDataBase, Mellalia.Contract.IProtoBuffData
    {
        /// <summary>
        /// 解析二进制
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            // Read position within data. It starts at offset, so the value returned at the end is
            // the position just past the last field read, not the number of bytes consumed.
            int totalReadCount = offset;
            // Bytes consumed for this message, advanced through ref by each helper. The loop ends
            // once it reaches count, so count must be this message's exact encoded length. A
            // smaller count stops early and leaves later fields untouched, while a larger one
            // keeps reading tags from bytes beyond the message.
            int totalCount = 0;
            // A count of 0 skips the loop, returns offset and leaves every field as it was.
            while (totalCount < count)
            {
                int idx = -1;
                int type = -1;
                // Fills idx with the field number that the switch matches against the tags toBytes
                // writes, and fills type with the value that is passed on to the member reader.
                ProtoBuf.ProtoUtil.GetTag(data, ref totalReadCount, ref idx, ref type, ref totalCount);
                // Fields may arrive in any order. Each case assigns only its own field, so a field
                // missing from data keeps its previous value rather than going back to 0, and a
                // repeated tag overwrites the earlier value.
                switch (idx)
                {
                    case 1:
                        // Tag 1 is TargetID, declared in this class. Tags 7, 8, 13 and 15 are the
                        // other fields declared here, and the remaining ten tags map onto every
                        // field of ResultDataBase.
                        this.TargetID = ProtoBuf.ProtoUtil.LongMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 2:
                        // Replaces the whole Flags mask, including any bits set earlier through
                        // the properties.
                        this.Flags = ProtoBuf.ProtoUtil.LongMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 3:
                        this.EffectLifeV = ProtoBuf.ProtoUtil.LongMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 4:
                        // Fields 4 and 5 are read with the int reader, while toBytes sizes and
                        // writes them with the long helpers.
                        this.EffectManaV = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 5:
                        this.AbsorbLifeV = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 6:
                        this.ThronLifeV = ProtoBuf.ProtoUtil.LongMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 7:
                        this.RootRoleID = ProtoBuf.ProtoUtil.LongMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 8:
                        this.ActorID = ProtoBuf.ProtoUtil.LongMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 9:
                        this.HolyShieldAbsorption = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 10:
                        this.ThronHolyShieldAbsorption = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 11:
                        this.ElementEffectLifeV = ProtoBuf.ProtoUtil.LongMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 12:
                        // Overwrites FlagsElement as a whole, just as field 2 overwrites Flags.
                        this.FlagsElement = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 13:
                        this.SkillID = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 14:
                        this.pursuitLifeV = ProtoBuf.ProtoUtil.LongMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 15:
                        this.PartID = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    default:
                        // Any field number outside 1 to 15 throws ArgumentException. Fields
                        // decoded before that point stay assigned and the rest are left unchanged.
                        // Adding a field therefore needs a case here plus matching size and write
                        // calls in toBytes.
                        throw new ArgumentException("error!!!");
                }
            }
            return totalReadCount;
        }
        /// <summary>
        /// 转化为二进制
        /// </summary>
        public byte[] toBytes()
        {
            // Works in two passes: first it sums the encoded size of every field to allocate an
            // array of exactly that size, then it writes the fields into it. Each field must use
            // the same kind of helper and the same tag in both passes, or the writes won't match
            // the allocated length.
            int length = 0;
            length += ProtoBuf.ProtoUtil.GetLongSize(this.TargetID, true, 1, true, 0);
            length += ProtoBuf.ProtoUtil.GetLongSize(this.Flags, true, 2, true, 0);
            length += ProtoBuf.ProtoUtil.GetLongSize(this.EffectLifeV, true, 3, true, 0);
            // EffectManaV and AbsorbLifeV are ints, but they are sized here with GetLongSize and
            // written below with LongMemberToBytes; the two passes match each other for these
            // fields.
            length += ProtoBuf.ProtoUtil.GetLongSize(this.EffectManaV, true, 4, true, 0);
            length += ProtoBuf.ProtoUtil.GetLongSize(this.AbsorbLifeV, true, 5, true, 0);
            length += ProtoBuf.ProtoUtil.GetLongSize(this.ThronLifeV, true, 6, true, 0);
            length += ProtoBuf.ProtoUtil.GetLongSize(this.RootRoleID, true, 7, true, 0);
            length += ProtoBuf.ProtoUtil.GetLongSize(this.ActorID, true, 8, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.HolyShieldAbsorption, true, 9, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.ThronHolyShieldAbsorption, true, 10, true, 0);
            length += ProtoBuf.ProtoUtil.GetLongSize(this.ElementEffectLifeV, true, 11, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.FlagsElement, true, 12, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.SkillID, true, 13, true, 0);
            length += ProtoBuf.ProtoUtil.GetLongSize(this.pursuitLifeV, true, 14, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.PartID, true, 15, true, 0);
            // The array is sized to the summed length and is not trimmed afterwards.
            byte[] result = new byte[length];
            // Write position, advanced through ref by each writer call; after the last write it
            // should equal length.
            int oft = 0;
            // Fields are written in tag order 1 to 15, whereas fromBytes accepts them in any
            // order.
            ProtoBuf.ProtoUtil.LongMemberToBytes(result, 1, ref oft, this.TargetID, true, 0);
            ProtoBuf.ProtoUtil.LongMemberToBytes(result, 2, ref oft, this.Flags, true, 0);
            ProtoBuf.ProtoUtil.LongMemberToBytes(result, 3, ref oft, this.EffectLifeV, true, 0);
            ProtoBuf.ProtoUtil.LongMemberToBytes(result, 4, ref oft, this.EffectManaV, true, 0);
            ProtoBuf.ProtoUtil.LongMemberToBytes(result, 5, ref oft, this.AbsorbLifeV, true, 0);
            ProtoBuf.ProtoUtil.LongMemberToBytes(result, 6, ref oft, this.ThronLifeV, true, 0);
            ProtoBuf.ProtoUtil.LongMemberToBytes(result, 7, ref oft, this.RootRoleID, true, 0);
            ProtoBuf.ProtoUtil.LongMemberToBytes(result, 8, ref oft, this.ActorID, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 9, ref oft, this.HolyShieldAbsorption, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 10, ref oft, this.ThronHolyShieldAbsorption, true, 0);
            ProtoBuf.ProtoUtil.LongMemberToBytes(result, 11, ref oft, this.ElementEffectLifeV, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 12, ref oft, this.FlagsElement, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 13, ref oft, this.SkillID, true, 0);
            ProtoBuf.ProtoUtil.LongMemberToBytes(result, 14, ref oft, this.pursuitLifeV, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 15, ref oft, this.PartID, true, 0);
            return result;
        }

        /// <summary>
        /// 攻击者
        /// </summary>
        public long RootRoleID = 0;
        /// <summary>
        /// 造成伤害者
        /// </summary>
        public long ActorID = 0;

        /// <summary>
        /// 被攻击者
        /// </summary>
        public long TargetID = 0;
        /// <summary>
        /// 技能ID
        /// </summary>
        public int SkillID = 0;

        /// <summary>
        /// Sent as field 15 and handled with the int helpers in both directions, like SkillID.
        /// </summary>
        public int PartID = 0;

    }

    /// <summary>
    /// 精灵飞行数据
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SpriteFlyData : Mellalia.Contract.IProtoBuffData
    {
        /// <summary>
        /// 精灵主人ID
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public Int64 roleID = 0;

        /// <summary>
        /// 地图ID
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public int mapCode = 0;

        /// <summary>
        /// 位置X
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public int posX = 0;

        /// <summary>
        /// 位置Y
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public int posY = 0;

        /// <summary>
        /// 位置Z
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        public int posZ = 0;

        /// <summary>
        /// 移动速度X
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        public int velocityX = 0;

        /// <summary>
        /// 移动速度Y
        /// </summary>
        [ProtoBuf.ProtoMember(7)]
        public int velocityY = 0;

        /// <summary>
        /// 移动速度Z
        /// </summary>
        [ProtoBuf.ProtoMember(8)]
        public int velocityZ = 0;

        /// <summary>
        /// 附加参数
        /// </summary>
        [ProtoBuf.ProtoMember(9)]
        public int extraPara = 0;

        /// <summary>
        /// Leaves every field at 0; fromBytes then fills in whichever fields the data carries.
        /// </summary>
        public SpriteFlyData() { }

        /// <summary>
        /// Copies each argument into its field with no range checks. vX, vY and vZ go to velocityX,
        /// velocityY and velocityZ.
        /// </summary>
        public SpriteFlyData(Int64 roleID, int mapCode, int posX, int posY, int posZ, int vX, int vY, int vZ, int extraPara) 
        {
            this.roleID = roleID;
            this.mapCode = mapCode;
            this.posX = posX;
            this.posY = posY;
            this.posZ = posZ;
            this.velocityX = vX;
            this.velocityY = vY;
            this.velocityZ = vZ;
            this.extraPara = extraPara;
        }
        /// <summary>
        /// 解析二进制
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="offset">起始位置</param>
        /// <param name="count">数据长度</param>
        public int fromBytes(byte[] data, int offset, int count)
        {
            // Uses the same tag loop as SpriteAttackResultData.fromBytes: it returns the read
            // position that started at offset, and it stops once the consumed-byte total reaches
            // count.
            int totalReadCount = offset;
            int totalCount = 0;
            while (totalCount < count)
            {
                int idx = -1;
                int type = -1;
                ProtoBuf.ProtoUtil.GetTag(data, ref totalReadCount, ref idx, ref type, ref totalCount);
                // Tags 1 to 9 match the ProtoMember numbers on the fields, so this parser and the
                // attributes describe the same layout. Any other tag throws.
                switch (idx)
                {
                    case 1:
                        this.roleID = ProtoBuf.ProtoUtil.LongMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 2:
                        this.mapCode = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 3:
                        this.posX = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 4:
                        this.posY = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 5:
                        this.posZ = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 6:
                        this.velocityX = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 7:
                        this.velocityY = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 8:
                        this.velocityZ = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 9:
                        this.extraPara = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    default:
                        // Throwing here aborts the parse midway: fields already read stay assigned
                        // and the rest keep their earlier values.
                        throw new ArgumentException("error!!!");
                }
            }
            return totalReadCount;
        }

        /// <summary>
        /// 转化为二进制
        /// </summary>
        /// <returns></returns>
        public byte[] toBytes()
        {
            // roleID is the only long field and uses the long helpers. The eight int fields use
            // the int helpers in both the size pass and the write pass.
            int length = 0;
            length += ProtoBuf.ProtoUtil.GetLongSize(this.roleID, true, 1, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.mapCode, true, 2, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.posX, true, 3, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.posY, true, 4, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.posZ, true, 5, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.velocityX, true, 6, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.velocityY, true, 7, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.velocityZ, true, 8, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.extraPara, true, 9, true, 0);
            // Allocated to exactly the summed size, so each write below has to produce the bytes
            // its size call counted.
            byte[] result = new byte[length];
            int oft = 0;
            ProtoBuf.ProtoUtil.LongMemberToBytes(result, 1, ref oft, this.roleID, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 2, ref oft, this.mapCode, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 3, ref oft, this.posX, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 4, ref oft, this.posY, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 5, ref oft, this.posZ, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 6, ref oft, this.velocityX, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 7, ref oft, this.velocityY, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 8, ref oft, this.velocityZ, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 9, ref oft, this.extraPara, true, 0);

            // The array holds tags 1 to 9 in ascending order.
            return result;
        }
    }
    /// <summary>
    /// 精灵飞行状态数据
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SpriteFlyStateData : Mellalia.Contract.IProtoBuffData
    {
        /// <summary>
        /// 精灵主人ID
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public Int64 roleID = 0;

        /// <summary>
        /// 地图ID
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public int mapCode = 0;

        /// <summary>
        /// 位置X
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public int posX = 0;

        /// <summary>
        /// 位置Y
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public int posY = 0;

        /// <summary>
        /// 位置Z
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        public int posZ = 0;

        /// <summary>
        /// 飞行状态
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        public int flyState = 0;

        /// <summary>
        /// 是否真实飞行  1-是 0-否
        /// </summary>
        [ProtoBuf.ProtoMember(7)]
        public int realFly = 0;

        /// <summary>
        /// 解析二进制
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="offset">起始位置</param>
        /// <param name="count">数据长度</param>
        public int fromBytes(byte[] data, int offset, int count)
        {
            // Same tag loop as the other parsers, returning the position after the last field
            // rather than a byte count.
            int totalReadCount = offset;
            int totalCount = 0;
            while (totalCount < count)
            {
                int idx = -1;
                int type = -1;
                ProtoBuf.ProtoUtil.GetTag(data, ref totalReadCount, ref idx, ref type, ref totalCount);
                // Tags 1 to 7 match the ProtoMember numbers, and any other value throws
                // ArgumentException.
                switch (idx)
                {
                    case 1:
                        this.roleID = ProtoBuf.ProtoUtil.LongMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 2:
                        this.mapCode = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 3:
                        this.posX = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 4:
                        this.posY = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 5:
                        this.posZ = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 6:
                        this.flyState = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    case 7:
                        // Stored as read; the 1/0 convention is not checked, so any int is
                        // accepted.
                        this.realFly = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, type, ref totalReadCount, ref totalCount);
                        break;
                    default:
                        throw new ArgumentException("error!!!");
                }
            }
            return totalReadCount;
        }

        /// <summary>
        /// 转化为二进制
        /// </summary>
        /// <returns></returns>
        public byte[] toBytes()
        {
            // roleID uses the long helpers and the six int fields use the int helpers, the same
            // way in both passes.
            int length = 0;
            length += ProtoBuf.ProtoUtil.GetLongSize(this.roleID, true, 1, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.mapCode, true, 2, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.posX, true, 3, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.posY, true, 4, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.posZ, true, 5, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.flyState, true, 6, true, 0);
            length += ProtoBuf.ProtoUtil.GetIntSize(this.realFly, true, 7, true, 0);
            // Exact-size buffer; the seven writes below fill it in tag order.
            byte[] result = new byte[length];
            int oft = 0;
            ProtoBuf.ProtoUtil.LongMemberToBytes(result, 1, ref oft, this.roleID, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 2, ref oft, this.mapCode, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 3, ref oft, this.posX, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 4, ref oft, this.posY, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 5, ref oft, this.posZ, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 6, ref oft, this.flyState, true, 0);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 7, ref oft, this.realFly, true, 0);
            return result;
        }
    }

    /// <summary>
    /// Unlike the classes above, this request has no fromBytes or toBytes and does not implement
    /// IProtoBuffData, so its encoding comes only from the ProtoMember attributes. mainTaskID has
    /// no initializer and therefore starts at 0.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class CSTaskFlySimilate
    {
        /// <summary>
        /// 飞行模拟任务请求，角色ID
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public Int64 roleID = 0;

        /// <summary>
        /// 任务ID
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public int mainTaskID;
    }
}
