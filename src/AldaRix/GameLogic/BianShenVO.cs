/*
 * Loads one transformation row from XML into movement flags, skill lists, effect and model
 * settings, and records its ID in a static list shared by every row. Static helpers then look rows
 * up by ID in the ConfigVO<BianShenVO> table to answer riding, flying, water, ground, footstep and
 * fly-speed questions. IsBianShenData can only recognise an ID after CopyFrom has run for that
 * row, because CopyFrom is the only place here that fills the list. The lookup helpers return
 * false, or the default fly speed, for a rejected ID or a missing row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class BianShenVO : TableVO
    {
        public bool InWater;
        public bool InGround;
        public bool Fly;
        public List<int> SkillList;
        public List<int> SkillTimes;
        public String ModelRes;
        public int InEffect;
        public int OutEffect;
        public int Namedistance;
        public int NameFlydistance;
        public bool CanCollect;
        public bool CanTeleportPoint;
        public bool CanInteractNPC;
        public bool CanCutting;
        public int FlySpeed;
        public int CameraOffset;
        public int WeapenType;
        public int ManualExit;
        public int AddHorse;
        public String Param1;
        public String Param2;
        public String Param3;
        /// <summary>
        /// Static, so every row shares it and it grows with each load. CopyFrom only adds to it and
        /// skips IDs that are already present.
        /// </summary>
        public static List<int> BianShenIdList = new List<int>(); //变身ID列表
        public List<int> PassiveSkillList;
        public int CloseFootsteps;
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            // These flags are true only for attribute values above zero. A missing attribute falls
            // back to -1 and reads as false.
            InWater = xml.GetAttributeInt("Water", -1) > 0;
            InGround = xml.GetAttributeInt("Ground", -1) > 0;
            Fly = xml.GetAttributeInt("CanFly", -1) > 0;
            CanCollect = xml.GetAttributeInt("CanCollect", -1) > 0;
            CanTeleportPoint = xml.GetAttributeInt("CanJumpPoint", -1) > 0;
            CanInteractNPC = xml.GetAttributeInt("CanInteractNPC", -1) > 0;
            CanCutting = xml.GetAttributeInt("CanCutting", -1) > 0; //可采集
            // The "_C" suffix is always appended to the attribute text, so ModelRes never holds
            // the raw attribute value.
            ModelRes = xml.GetAttributeStr("ModelRes") + "_C";
            InEffect = xml.GetAttributeInt("InEffect", -1);
            OutEffect = xml.GetAttributeInt("OutEffect", -1);
            Namedistance = xml.GetAttributeInt("Namedistance", -1);
            // Unlike the fields around it, this one defaults to 0 rather than -1 when the
            // attribute is absent.
            NameFlydistance = xml.GetAttributeInt("NameFlydistance", 0);
            FlySpeed = xml.GetAttributeInt("FlySpeed", -1);
            CameraOffset = xml.GetAttributeInt("CameraOffset", -1);
            WeapenType = xml.GetAttributeInt("WeapenType", -1); //0（初始状态）骑乘状态到变身状态 1（map中携带武器）初始状态到变身状态 2 （map中解除携带武器）变身状态到初始状态
            ManualExit = xml.GetAttributeInt("ManualExit", -1); //1手动退出状态 2 自动退出状态 3 技能退出状态 4 不可退出
            AddHorse = xml.GetAttributeInt("AddHorse", -1); //0 无数据  >0有数据
            Param1 = xml.GetAttributeStr("Param1");
            Param2 = xml.GetAttributeStr("Param2");
            Param3 = xml.GetAttributeStr("Param3");
            // When Skill parses, SkillList is forced to exactly six slots. Entries past the sixth
            // are dropped, and missing or non-positive entries become 0. For example, "101,0,-5"
            // gives [101,0,0,0,0,0]. If the parse yields null, the list stays empty rather than
            // holding six zeros.
            SkillList = new List<int>();

            int[] skillArr = xml.GetAttributeIntArray("Skill", ',');
            if (skillArr != null)
            {
                for (int i = 0; i < 6; i++)
                {
                    if (i < skillArr.Length && skillArr[i] > 0)
                    {
                        SkillList.Add(skillArr[i]);
                    }
                    else
                    {
                        SkillList.Add(0);
                    }
                }
            }
            // SkillTimes copies every parsed value as-is, with no length cap and no filtering, so
            // its length need not match SkillList's six slots.
            SkillTimes = new List<int>();

            int[] skillTimesArr = xml.GetAttributeIntArray("SkillTimes", ',');
            if (skillTimesArr != null)
            {
                for (int i = 0; i < skillTimesArr.Length; i++)
                {
                    SkillTimes.Add(skillTimesArr[i]);
                }
            }

            // The Contains check keeps the shared list free of duplicates when the same ID is
            // loaded again.
            if (!BianShenIdList.Contains(ID))
            {
                BianShenIdList.Add(ID);
            }

            PassiveSkillList = xml.GetAttributeIntList("PassiveSkill", ','); //被动技能
            CloseFootsteps = xml.GetAttributeInt("CloseFootsteps", -1);
        }

        /// <summary>
        /// Returns true only when the row's CloseFootsteps is exactly 1. Only negative IDs are
        /// rejected here, so ID 0 still reaches the table lookup, unlike in the other helpers.
        /// </summary>
        public static bool CloseFootstepsSound(int ID = -1)
        {
            if (ID < 0)
                return false;

            var vo = ConfigVO<BianShenVO>.Instance.GetData(ID);
            return vo != null && vo.CloseFootsteps == 1;
        }

        /// <summary>
        /// Checks the static list that CopyFrom fills instead of the table. The value passed as
        /// buffId is compared against transformation row IDs.
        /// </summary>
        public static bool IsBianShenData(int buffId)
        {
            return BianShenIdList.Contains(buffId);
        }
        /// <summary>
        /// 变身ID是否可骑乘
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool IsBianShenRide(int id)
        {
            // Riding is allowed only when AddHorse is above zero; both the -1 default and 0 mean
            // no.
            if (id <= 0) return false;
            var vo = ConfigVO<BianShenVO>.Instance.GetData(id);
            return (vo != null && vo.AddHorse > 0);
        }

        public static bool CanFly(int id)
        {
            // CanFly, CanInWater and CanInGround share one pattern: an ID of zero or below, or a
            // missing row, gives false.
            if (id <= 0) return false;
            var vo = ConfigVO<BianShenVO>.Instance.GetData(id);
            return (vo != null && vo.Fly == true);
        }

        public static bool CanInWater(int id)
        {
            if (id <= 0) return false;
            var vo = ConfigVO<BianShenVO>.Instance.GetData(id);
            return (vo != null && vo.InWater == true);
        }

        public static bool CanInGround(int id)
        {
            if (id <= 0) return false;
            var vo = ConfigVO<BianShenVO>.Instance.GetData(id);
            return (vo != null && vo.InGround == true);
        }

        public static int GetFlySpeed(int id)
        {
            // The default speed covers only a rejected ID or a missing row. A found row returns
            // its stored FlySpeed, which is -1 when the attribute was absent.
            if (id <= 0) return FlyConst.DefaultFlySpeed;
            var vo = ConfigVO<BianShenVO>.Instance.GetData(id);
            if (vo == null) return FlyConst.DefaultFlySpeed;
            return vo.FlySpeed;
        }
    }
}
