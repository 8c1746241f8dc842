/*
 * EquipPropsData_S2C carries a role's attribute-panel numbers, and SpeedData carries a role's
 * movement speed value and percentage. Besides its protobuf-net attributes, EquipPropsData_S2C
 * implements IProtoBuffData with hand-written fromBytes and toBytes through ProtoUtil, using the
 * same tag numbers 1 to 25. Those two methods and the switch must stay in step whenever a field is
 * added. Extra property values live in DicProperty as fixed-point longs scaled by COEFF.
 * SetValueInPeoperty and SetValueInPeopertyForce scale doubles up into that form, and
 * GetValueInProperty and ToEquipPropsData divide them back down. The get and set methods lock on
 * the dictionary instance itself. ToEquipPropsData copies the whole record field by field into an
 * EquipPropsData object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;
using Server.Tools;
using Mellalia.Contract;
using AldaRix.GameFramework;


namespace Server.Data
{
////////////////////////////////////////////////////////////
/// 角色属性面板数据
////////////////////////////////////////////////////////////
[global::ProtoBuf.ProtoContract()]
    public class EquipPropsData_S2C : IProtoBuffData
    {
        /// <summary>
        /// Fixed-point scale for DicProperty, giving four decimal places: 1.2345 is stored as
        /// 12345, and the smallest step is 0.0001.
        /// </summary>
        const long COEFF = 10000L;

        [global::ProtoBuf.ProtoMember(1)]
        public long RoleID = 0;

        //玩家本次转生之前(不包括本次转生)分配或洗点得到的属性点
        //几种力的总和    等于  存储的分配数加上 属性点总数 再减去 但是点属性点数

        [global::ProtoBuf.ProtoMember(2)]
        public int Strength = 0;            //力量
        [global::ProtoBuf.ProtoMember(3)]
        public int Intelligence = 0;        //智力
        [global::ProtoBuf.ProtoMember(4)]
        public int Dexterity = 0;           //敏捷
        [global::ProtoBuf.ProtoMember(5)]
        public int Constitution = 0;        //体质


        /// <summary>
        /// The TEMP fields and GenieAttack are copied through unchanged by ToEquipPropsData and the
        /// byte codec; no arithmetic in this class touches them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)]
        public int TEMPStrength = 0;        //装备百宝增加的力量
        [global::ProtoBuf.ProtoMember(7)]
        public int TEMPIntelligsence = 0;   //装备百宝增加的智力
        [global::ProtoBuf.ProtoMember(8)]
        public int TEMPDexterity = 0;       //装备百宝增加的敏捷
        [global::ProtoBuf.ProtoMember(9)]
        public int TEMPConstitution = 0;    //装备百宝增加的体力

        [global::ProtoBuf.ProtoMember(10)]
        public int GenieAttack = 0;         //精灵增加攻击
        [global::ProtoBuf.ProtoMember(11)]
        public int TotalPropPoint = 0;      //剩余加点
        [global::ProtoBuf.ProtoMember(12)]
        public int CombatForce = 0;         //总战力
        [global::ProtoBuf.ProtoMember(13)]
        public int ChangeLifeCount = 0;     //转生次数

        /// <summary>
        /// Maps an int property id to a value in COEFF units; although private, its ProtoMember tag
        /// makes protobuf-net serialize it, and fromBytes passes it by ref so ProtoUtil may fill or
        /// replace the instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14)]
        Dictionary<int, long> DicProperty = new Dictionary<int, long>();


        [global::ProtoBuf.ProtoMember(15)]
        public bool ShowCombatForce = false; //是否显示战力

        /// <summary>
        /// Copied by ToEquipPropsData into the target's StrengthLimitTime-style fields, so the
        /// Allot and LimitTime names refer to the same values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16)]
        public int StrengthLimitAllot = 0;            //力量
        [global::ProtoBuf.ProtoMember(17)]
        public int IntelligenceLimitAllot = 0;        //智力
        [global::ProtoBuf.ProtoMember(18)]
        public int DexterityLimitAllot = 0;           //敏捷
        [global::ProtoBuf.ProtoMember(19)]
        public int ConstitutionLimitAllot = 0;        //体质

        [global::ProtoBuf.ProtoMember(20)]
        public int PointsByLevelUp = 0;               //用来折算到属性点上面的升级升星成就点数，大于分配的属性点则说明成就点属性可以洗点

        /// <summary>
        /// Per-key counts that ToEquipPropsData copies verbatim, with no COEFF scaling, unlike
        /// DicProperty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21)]
        public Dictionary<int, int> DicElementFruitUseNum = new Dictionary<int, int>();    //每个属性系别吃的果实次数

        [global::ProtoBuf.ProtoMember(22)]
        public int FinalStrength = 0;                                          //最终力量
        [global::ProtoBuf.ProtoMember(23)]
        public int FinalIntelligsence = 0;                         //最终智力
        [global::ProtoBuf.ProtoMember(24)]
        public int FinalDexterity = 0;                      //最终敏捷
        [global::ProtoBuf.ProtoMember(25)]
        public int FinalConstitution = 0;                                      //最终体质

        /// <summary>
        /// 将类转成数据类
        /// </summary>
        /// <returns></returns>
        public EquipPropsData ToEquipPropsData()
        {
            // Builds a new EquipPropsData and assigns every field in turn, converting DicProperty
            // from scaled longs to doubles.
            EquipPropsData data = new EquipPropsData();

            data.RoleID = RoleID;
            data.Strength = Strength;
            data.Intelligence = Intelligence;
            data.Dexterity = Dexterity;
            data.Constitution = Constitution;

            //装备上配置中赋予的力量智力敏捷体质
            data.TEMPStrength = TEMPStrength;
            data.TEMPIntelligsence = TEMPIntelligsence;
            data.TEMPDexterity = TEMPDexterity;
            data.TEMPConstitution = TEMPConstitution;

            //精灵赋予的伤害
            data.GenieAttack = GenieAttack;
            data.TotalPropPoint = TotalPropPoint;
            data.CombatForce = CombatForce;
            data.ChangeLifeCount = ChangeLifeCount;

            // When the dictionary is null, the loop is skipped and nothing is copied into
            // data.DicProperty.
            if (null != DicProperty)
            {
                foreach (KeyValuePair<int, long> pair in DicProperty)
                {
                    // Multiplying by 1.0 first makes this a double division: stored 12345 becomes
                    // 1.2345, whereas integer division would give 1.
                    data.DicProperty[pair.Key] = (1.0 * pair.Value) / COEFF;
                }
            }

            //是否显示战力
            data.ShowCombatForce = ShowCombatForce;
            data.StrengthLimitTime = StrengthLimitAllot;
            data.IntelligenceLimitTime = IntelligenceLimitAllot;
            data.DexterityLimitTime = DexterityLimitAllot;
            data.ConstitutionLimitTime = ConstitutionLimitAllot;
            data.PointsByLevelUp = PointsByLevelUp;

            // Same null guard as DicProperty; counts are copied key by key with no conversion.
            if(null != DicElementFruitUseNum)
            {
                foreach(var item in DicElementFruitUseNum)
                {
                    data.DicElementFruitUseNum[item.Key] = item.Value;
                }
            }
            data.FinalStrength = FinalStrength;
            data.FinalIntelligsence = FinalIntelligsence;
            data.FinalDexterity = FinalDexterity;
            data.FinalConstitution = FinalConstitution;

            return data;
        }

        /// <summary>
        /// 获取属性值
        /// </summary>
        /// <param name="ePorp"></param>
        /// <returns></returns>
        public double GetValueInProperty(int eProp)
        {
            lock (DicProperty)
            {
                // A missing key returns 0, which matches the setter removing keys whose rounded
                // value is 0, so "absent" and "zero" read the same.
                if (DicProperty.ContainsKey(eProp))
                {
                    return 1.0 * DicProperty[eProp] / COEFF;
                }
            }

            return 0;
        }

        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="eProp"></param>
        /// <param name="dValue"></param>
        public void SetValueInPeoperty(int eProp, double dValue)
        {
            // Scales one extra decimal digit beyond COEFF and rounds half up on it: 1.23456 gives
            // dv 123456, so Quotient is 6 and l is 12345, which becomes 12346 and reads back as
            // 1.2346. For a negative input the remainder is negative, so the value truncates
            // toward zero: -1.23456 is stored as -12345.
            double dv = dValue * COEFF * 10;

            long Quotient = (long)dv % 10;
            long l = (long)dv / 10;
            if (Quotient >= 5)
            {
                l++;
            }

            long vl = l;

            //不再保存小数位数大于等于5的值，赋予的时候直接四舍五入

            lock (DicProperty)
            {
                // A value that rounds to 0, such as 0.00004, deletes the entry instead of storing
                // 0.
                if (0 == vl)
                {
                    DicProperty.Remove(eProp);
                }
                else
                {
                    DicProperty[eProp] = vl;
                }
            }
        }

        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="eProp"></param>
        /// <param name="dValue"></param>
        public void SetValueInPeopertyForce(int eProp, double dValue)
        {
            // Truncates toward zero with no rounding (1.23456 becomes 12345) and always stores the
            // result, even 0, so the key stays present.
            long vl = (long)(dValue * COEFF);
            lock (DicProperty)
            {
                DicProperty[eProp] = vl;
            }
        }

        public int fromBytes(byte[] data, int offset, int count)
        {
            // Reads tag and wire-type pairs until read reaches count; ProtoUtil advances newOffset
            // and read through ref on every call. Fields whose tags do not appear keep their
            // current values, and the method returns the offset just past the last field read.
            int newOffset = offset;

            int read = 0;
            while (read < count)
            {
                int tag = -1;
                int wiretype = -1;
                ProtoUtil.GetTag(data, ref newOffset, ref tag, ref wiretype, ref read);

                switch (tag)
                {
                    case 1:
                        RoleID = ProtoUtil.LongMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 2:
                        Strength = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 3:
                        Intelligence = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 4:
                        Dexterity = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 5:
                        Constitution = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 6:
                        TEMPStrength = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;

                    case 7:
                        TEMPIntelligsence = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 8:
                        TEMPDexterity = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 9:
                        TEMPConstitution = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 10:
                        GenieAttack = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 11:
                        TotalPropPoint = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 12:
                        CombatForce = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 13:
                        ChangeLifeCount = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 14:
                        // The dictionary helpers also receive the field's tag and the total count,
                        // and they take the target dictionary by ref.
                        ProtoUtil.DictionaryMemberFromBytes(data, wiretype, ref newOffset, ref read, 14, count, ref DicProperty);
                        break;
                    case 15:
                        // Decodes the bool from an int, matching toBytes, which writes 1 or 0; any
                        // value other than 1 becomes false.
                        ShowCombatForce = (1 == ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read)) ? true : false;
                        break;
                    case 16:
                        StrengthLimitAllot = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 17:
                        IntelligenceLimitAllot = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 18:
                        DexterityLimitAllot = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 19:
                        ConstitutionLimitAllot = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 20:
                        PointsByLevelUp = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 21:
                        ProtoUtil.DictionaryMemberFromBytes(data, wiretype, ref newOffset, ref read, 21, count, ref DicElementFruitUseNum);
                        break;
                    case 22:
                        FinalStrength = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 23:
                        FinalIntelligsence = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 24:
                        FinalDexterity = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    case 25:
                        FinalConstitution = ProtoUtil.IntMemberFromBytes(data, wiretype, ref newOffset, ref read);
                        break;
                    default:
                        // Any tag outside 1 to 25 throws instead of being skipped, so bytes
                        // carrying an extra field cannot be read by this method; the message is
                        // the tag number followed by "error!!!".
                        throw (new System.Exception(tag + "error!!!"));
                }//end switch
            }//end while

            return newOffset;
        }//end fromBytes

        public byte[] toBytes()
        {
            // Works in two passes: the first pass sums each field's encoded size to allocate an
            // exact buffer, and the second pass writes the fields in the same order. Each GetSize
            // call must match its ToBytes call field by field, or idx will not land on the
            // buffer's end.
            int dataLength = 0;
            dataLength += ProtoUtil.GetLongSize(RoleID, true, 1, true, 0);
            dataLength += ProtoUtil.GetIntSize(Strength, true, 2, true, 0);
            dataLength += ProtoUtil.GetIntSize(Intelligence, true, 3, true, 0);
            dataLength += ProtoUtil.GetIntSize(Dexterity, true, 4, true, 0);
            dataLength += ProtoUtil.GetIntSize(Constitution, true, 5, true, 0);
            dataLength += ProtoUtil.GetIntSize(TEMPStrength, true, 6, true, 0);
            dataLength += ProtoUtil.GetIntSize(TEMPIntelligsence, true, 7, true, 0);
            dataLength += ProtoUtil.GetIntSize(TEMPDexterity, true, 8, true, 0);
            dataLength += ProtoUtil.GetIntSize(TEMPConstitution, true, 9, true, 0);
            dataLength += ProtoUtil.GetIntSize(GenieAttack, true, 10, true, 0);
            dataLength += ProtoUtil.GetIntSize(TotalPropPoint, true, 11, true, 0);
            dataLength += ProtoUtil.GetIntSize(CombatForce, true, 12, true, 0);
            dataLength += ProtoUtil.GetIntSize(ChangeLifeCount, true, 13, true, 0);
            dataLength += ProtoUtil.GetDictionarySize<int, long>(DicProperty, true, 14);
            // The bool is sized as 1 or 0, exactly as it is written at tag 15 below.
            dataLength += ProtoUtil.GetIntSize((ShowCombatForce) ? 1 : 0, true, 15, true, 0);
            dataLength += ProtoUtil.GetIntSize(StrengthLimitAllot, true, 16, true, 0);
            dataLength += ProtoUtil.GetIntSize(IntelligenceLimitAllot, true, 17, true, 0);
            dataLength += ProtoUtil.GetIntSize(DexterityLimitAllot, true, 18, true, 0);
            dataLength += ProtoUtil.GetIntSize(ConstitutionLimitAllot, true, 19, true, 0);
            dataLength += ProtoUtil.GetIntSize(PointsByLevelUp, true, 20, true, 0);
            dataLength += ProtoUtil.GetDictionarySize<int, int>(DicElementFruitUseNum, true, 21);
            dataLength += ProtoUtil.GetIntSize(FinalStrength, true, 22, true, 0);
            dataLength += ProtoUtil.GetIntSize(FinalIntelligsence, true, 23, true, 0);
            dataLength += ProtoUtil.GetIntSize(FinalDexterity, true, 24, true, 0);
            dataLength += ProtoUtil.GetIntSize(FinalConstitution, true, 25, true, 0);
            byte[] data = new byte[dataLength];

            int idx = 0;
            // idx advances through every write; tags 1 to 25 are emitted in ascending order, the
            // same order fromBytes handles them.
            ProtoUtil.LongMemberToBytes(data, 1, ref idx, RoleID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref idx, Strength, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref idx, Intelligence, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref idx, Dexterity, true, 0);
            ProtoUtil.IntMemberToBytes(data, 5, ref idx, Constitution, true, 0);
            ProtoUtil.IntMemberToBytes(data, 6, ref idx, TEMPStrength, true, 0);
            ProtoUtil.IntMemberToBytes(data, 7, ref idx, TEMPIntelligsence, true, 0);
            ProtoUtil.IntMemberToBytes(data, 8, ref idx, TEMPDexterity, true, 0);
            ProtoUtil.IntMemberToBytes(data, 9, ref idx, TEMPConstitution, true, 0);
            ProtoUtil.IntMemberToBytes(data, 10, ref idx, GenieAttack, true, 0);
            ProtoUtil.IntMemberToBytes(data, 11, ref idx, TotalPropPoint, true, 0);
            ProtoUtil.IntMemberToBytes(data, 12, ref idx, CombatForce, true, 0);
            ProtoUtil.IntMemberToBytes(data, 13, ref idx, ChangeLifeCount, true, 0);
            ProtoUtil.DictionaryMemberToBytes<int, long>(data, 14, ref idx, DicProperty);
            ProtoUtil.IntMemberToBytes(data, 15, ref idx, (ShowCombatForce) ? 1 : 0, true, 0);
            ProtoUtil.IntMemberToBytes(data, 16, ref idx, StrengthLimitAllot, true, 0);
            ProtoUtil.IntMemberToBytes(data, 17, ref idx, IntelligenceLimitAllot, true, 0);
            ProtoUtil.IntMemberToBytes(data, 18, ref idx, DexterityLimitAllot, true, 0);
            ProtoUtil.IntMemberToBytes(data, 19, ref idx, ConstitutionLimitAllot, true, 0);
            ProtoUtil.IntMemberToBytes(data, 20, ref idx, PointsByLevelUp, true, 0);
            ProtoUtil.DictionaryMemberToBytes<int, int>(data, 21, ref idx, DicElementFruitUseNum);
            ProtoUtil.IntMemberToBytes(data, 22, ref idx, FinalStrength, true, 0);
            ProtoUtil.IntMemberToBytes(data, 23, ref idx, FinalIntelligsence, true, 0);
            ProtoUtil.IntMemberToBytes(data, 24, ref idx, FinalDexterity, true, 0);
            ProtoUtil.IntMemberToBytes(data, 25, ref idx, FinalConstitution, true, 0);
            // Returns the filled buffer, whose length is exactly the sum computed above.
            return data;
        }//end toBytes
    }

    ////////////////////////////////////////////////////////////
    /// 角色移动速度数据
    ////////////////////////////////////////////////////////////
    [global::ProtoBuf.ProtoContract()]
    public class SpeedData
    {
        /// <summary>
        /// SpeedData relies only on the protobuf-net attributes; unlike EquipPropsData_S2C, it has
        /// no hand-written codec to keep in step.
        /// </summary>
        [ProtoMember(1)]
        public long RoleId = 0;    
        [ProtoMember(2)]
        public double ExtPropSpeedV = 0;         //最终移动速度值
        [ProtoMember(3)]
        public double ExtPropSpeedP = 0;         //最终移动速度百分比
    }



}
