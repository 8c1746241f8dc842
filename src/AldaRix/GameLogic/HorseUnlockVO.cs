/*
 * Unlock rules for horse slots. Type 1 rows give a free unlock at OpenLevel, and type 2 rows give
 * an item cost. The static lookups walk the rows in list order, skip rows whose ShowLevel is above
 * the player's level, and take the first row whose UnlockNum exceeds the given count.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using AldaRix.GameFramework;
using Mellalia.Xml;
using AldaRix.GameLogic;
using ICSharpCode.SharpZipLib.GZip;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class HorseUnlockVO : TableVO
    {
        public int Type;
        public int UnlockNum;
        public int ShowLevel;
        public int OpenLevel = 0;
        public int CostGoodID = 0;
        public int CostNum = 0;
 
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Type = xml.GetAttributeInt("Type", -1);
            UnlockNum = xml.GetAttributeInt("UnlockNum", -1);
            ShowLevel = xml.GetAttributeInt("ShowLevel", -1);
            
            // "1001,5" sets CostGoodID 1001 and CostNum 5; any value that does not split into
            // exactly two parts, such as "30", is read as a whole int into OpenLevel.
            String[] arr = xml.GetAttributeStr("UnlockParam").Split(',');
            if (arr != null && arr.Length == 2)
            {
                CostGoodID = ConvertExt.SafeConvertToInt32(arr[0]);
                CostNum = ConvertExt.SafeConvertToInt32(arr[1]);
            }
            else
            {
                OpenLevel = xml.GetAttributeInt("UnlockParam", -1);
            }
        }

        /// <summary>
        /// Returns OpenLevel of the first visible type 1 row whose UnlockNum exceeds num, or -1 if
        /// none does. With rows of UnlockNum 2 and 4 and num 2, the second row's level is returned.
        /// </summary>
        public static int GetHorseFreeUnLockLevel(int num)
        {
            List<HorseUnlockVO> uLocks = ConfigVO<HorseUnlockVO>.Instance.GetDataList();
            for (int i = 0; i < uLocks.Count; i++)
            {
                if (uLocks[i].Type != 1)
                    continue;

                if (Global.Data.roleData.Level < uLocks[i].ShowLevel)
                    continue;

                if (uLocks[i].UnlockNum > num)
                {
                    return uLocks[i].OpenLevel;
                }
            }
            return -1;
        }

        /// <summary>
        /// Same walk as GetHorseFreeUnLockLevel over type 2 rows, but returns the row itself so its
        /// cost can be read; null when none qualifies.
        /// </summary>
        public static HorseUnlockVO GetHorseCostUnLockVO(int num)
        {
            List<HorseUnlockVO> uLocks = ConfigVO<HorseUnlockVO>.Instance.GetDataList();
            for (int i = 0; i < uLocks.Count; i++)
            {
                if (uLocks[i].Type != 2)
                    continue;

                if (Global.Data.roleData.Level < uLocks[i].ShowLevel)
                    continue;

                if (uLocks[i].UnlockNum > num)
                {
                    return uLocks[i];
                }
            }
            return null;
        }


    }
}
