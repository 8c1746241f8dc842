/*
 * Reads one mount row from XML and offers static lookups keyed by mount id. CopyFrom first stores
 * the raw offset arrays and attribute string, then derives the RideOffsetPosition and GetOnOffset
 * vectors and the parsed Attribute list from them, so those derived fields exist only after it
 * runs. Each static helper fetches the row through ConfigVO<RideRegisterVO>. When the row is
 * missing it returns a neutral value (0, false, an empty string or -1), so callers need no null
 * check.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Mount: model, sounds, offsets and unlock goods. Offsets given as "x,y,z" become vectors; Type 2 is a flying mount.
    /// </summary>
    public class RideRegisterVO : TableVO
    {
        public int Type;
        public string Resource;
        public int UnlockLv;
        public int Unlockitem;
        public int Unlocknum;
        public int GoodsID;
        public int ActiveZhanLi;
        public int HideWing;
        public bool HideWeapon;
        public float ForwardOffset;
        public float BackOffset;
        public int FlySpeed;
        public float GetOnOffsetPositon;
        public float CapsuleOffset;
        public float CameraOffset;
        public float CameraOffsetFly;
        public float HorseHeightOffset;
        public int Namedistance;
        public int NameFlydistance;
        public string LeaderAnimName;
        public string PaoBuGetOnName;
        public string YuanDiGetOnName;
        public string DashSound;
        public string FlyAwaySound;
        public string FlyDownSound;
        public string FlyidleSound;
        public string JumpSound;
        public string PlaySound;
        public string RunSound;
        public string StandSound;
        public bool SoundAfterDecal;
        public float[] RideOffsetArray;
        public float[] GetOnOffsetArray;
        public string AttributeStr;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Type = xml.GetAttributeInt("Type", -1);
            Resource = xml.GetAttributeStr("Resource");
            UnlockLv = xml.GetAttributeInt("UnlockLv", -1);
            Unlockitem = xml.GetAttributeInt("Unlockitem", -1);
            Unlocknum = xml.GetAttributeInt("Unlocknum", -1);
            GoodsID = xml.GetAttributeInt("GoodsID", -1);
            ActiveZhanLi = xml.GetAttributeInt("ActiveZhanLi", -1);
            HideWing = xml.GetAttributeInt("HideWing", -1);
            // HideWeapon and SoundAfterDecal become true only above 0, so a fallback read of -1
            // gives false; HideWing stays an int.
            HideWeapon = xml.GetAttributeInt("HideWeapon", -1) > 0;
            ForwardOffset = xml.GetAttributeFloat("ForwardOffset", -1.0f);
            BackOffset = xml.GetAttributeFloat("BackOffset", -1.0f);
            FlySpeed = xml.GetAttributeInt("FlySpeed", -1);
            GetOnOffsetPositon = xml.GetAttributeFloat("GetOnOffsetPositon", -1.0f);
            CapsuleOffset = xml.GetAttributeFloat("CapsuleOffset", -1.0f);
            CameraOffset = xml.GetAttributeFloat("CameraOffset", -1.0f);
            CameraOffsetFly = xml.GetAttributeFloat("CameraOffsetFly", -1.0f);
            HorseHeightOffset = xml.GetAttributeFloat("HorseHeightOffset", -1.0f);
            Namedistance = xml.GetAttributeInt("Namedistance", -1);
            NameFlydistance = xml.GetAttributeInt("NameFlydistance", -1);
            LeaderAnimName = xml.GetAttributeStr("LeaderAnimName");
            PaoBuGetOnName = xml.GetAttributeStr("PaoBuGetOnName");
            YuanDiGetOnName = xml.GetAttributeStr("YuanDiGetOnName");
            DashSound = xml.GetAttributeStr("DashSound");
            FlyAwaySound = xml.GetAttributeStr("FlyAwaySound");
            FlyDownSound = xml.GetAttributeStr("FlyDownSound");
            FlyidleSound = xml.GetAttributeStr("FlyidleSound");
            JumpSound = xml.GetAttributeStr("JumpSound");
            PlaySound = xml.GetAttributeStr("PlaySound");
            RunSound = xml.GetAttributeStr("RunSound");
            StandSound = xml.GetAttributeStr("StandSound");
            SoundAfterDecal = xml.GetAttributeInt("SoundAfterDecal", -1) > 0;
            // The offset arrays come from columns whose names differ from these fields:
            // RideOffsetPosition and GetOnOffset.
            RideOffsetArray = xml.GetAttributeFloatArray("RideOffsetPosition", ',');
            GetOnOffsetArray = xml.GetAttributeFloatArray("GetOnOffset", ',');
            AttributeStr = xml.GetAttributeStr("Attribute");
            RideOffsetPosition = ToVector3(RideOffsetArray);
            GetOnOffset = ToVector3(GetOnOffsetArray);
            Attribute = TableUtil.ParseAttribute(AttributeStr);
        }

        public Vector3 RideOffsetPosition;
        public Vector3 GetOnOffset;
        public List<KeyValuePair<int, float>> Attribute;

        /// <summary>
        /// Shortcut to the shared table instance, the same object the helpers below use.
        /// </summary>
        public static ConfigVO<RideRegisterVO> Instance
        {
            get { return ConfigVO<RideRegisterVO>.Instance; }
        }

        private static Vector3 ToVector3(float[] values)
        {
            // Fewer than three values gives Vector3.zero rather than a partial vector; for
            // example, "1,2" gives (0,0,0).
            if (values == null || values.Length < 3)
            {
                return Vector3.zero;
            }
            return new Vector3(values[0], values[1], values[2]);
        }

        public static bool IsFlyHorse(int rideId)
        {
            RideRegisterVO vo = ConfigVO<RideRegisterVO>.Instance.GetData(rideId);
            // A missing row counts as not flying.
            return vo != null && vo.Type == 2;
        }

        public static bool IsHideWeapon(int rideId)
        {
            RideRegisterVO vo = ConfigVO<RideRegisterVO>.Instance.GetData(rideId);
            // A missing row, or a row whose HideWeapon flag was read as 0 or below, gives false.
            return vo != null && vo.HideWeapon;
        }

        public static float GetCapsuleOffset(int rideId)
        {
            RideRegisterVO vo = ConfigVO<RideRegisterVO>.Instance.GetData(rideId);
            // A missing row gives 0, the same result as a row whose CapsuleOffset is 0.
            return vo == null ? 0 : vo.CapsuleOffset;
        }

        /// <summary>
        /// Camera height added while riding; isFly picks the offset used in the air.
        /// </summary>
        public static float GetCameraOffset(int rideId, bool isFly)
        {
            RideRegisterVO vo = ConfigVO<RideRegisterVO>.Instance.GetData(rideId);
            // With no row there is no extra camera height: the result is 0 both on the ground and
            // in the air.
            if (vo == null)
            {
                return 0;
            }
            return isFly ? vo.CameraOffsetFly : vo.CameraOffset;
        }

        public static float GetHorseHeightOffset(int rideId)
        {
            RideRegisterVO vo = ConfigVO<RideRegisterVO>.Instance.GetData(rideId);
            return vo == null ? 0 : vo.HorseHeightOffset;
        }

        public static string GetLeaderOnHorseAnimName(int rideId)
        {
            RideRegisterVO vo = ConfigVO<RideRegisterVO>.Instance.GetData(rideId);
            // A missing row gives string.Empty rather than null, so callers can pass the value on
            // directly.
            return vo == null ? string.Empty : vo.LeaderAnimName;
        }

        /// <summary>
        /// The mount a goods item shows or unlocks, -1 when none.
        /// </summary>
        public static int GetRideIDByGoodsID(int goodsID)
        {
            // Full scan in enumeration order: the first row whose GoodsID or Unlockitem equals the
            // goods id wins, and its table key is returned.
            var itr = ConfigVO<RideRegisterVO>.Instance.GetEnumerator();
            while (itr.MoveNext())
            {
                if (itr.Current.Value.GoodsID == goodsID || itr.Current.Value.Unlockitem == goodsID)
                {
                    return itr.Current.Key;
                }
            }
            return -1;
        }
    }
}
