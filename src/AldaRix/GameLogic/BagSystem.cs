/*
 * Describes one bag type: whether it starts open, the currency and amount needed to unlock it, the
 * default and maximum grid counts, and the row width. It also parses a list of grid ranges, each
 * with its own diamond price. UnLockInfo is the entry type of that list, and only
 * BagSystemVO.CopyFrom builds it.
 */
using System;

using System.Collections.Generic;

using AldaRix.GameFramework;

using Mellalia.Xml;



namespace AldaRix.GameLogic

{

   

    /// <summary>
    /// One price band: Min and Max are read from the first two numbers of an entry and Money from
    /// the third.
    /// </summary>
    public class UnLockInfo

    {

        public int Min;

        public int Max;

        public int Money;

    }



    public class BagSystemVO : TableVO

    {

        /// <summary>

        /// 背包类型

        /// </summary>

        public int BagType;

        /// <summary>

        /// 名称

        /// </summary>

        public string _Name_Key;

		public string Name

		{

			get

			{

				return MultiLangModule.GetLangConfig(_Name_Key);

			}

		}

        /// <summary>

        /// 背包在开始的时候是否开启

        /// </summary>

        public bool IsOpen;

        /// <summary>

        /// 开启背包所消耗的货币类型

        /// </summary>

        public int UnlockBagMoneyType;

        /// <summary>

        /// 开启背包所消耗的货币

        /// </summary>

        public int UnlockBagMoney;

        /// <summary>

        /// 开启背包默认的格子数量

        /// </summary>

        public int GridDefaultSize;

        /// <summary>

        /// 开启背包的格子上限

        /// </summary>

        public int GridMaxSize;

        /// <summary>

        /// 时计算的系数

        /// </summary>

        public int Time_Parameter;

        public int PerCoin;

        /// <summary>

        /// 每一行的数量

        /// </summary>

        public int LineNum;



        /// <summary>

        /// 背包开启所要钻石的列表

        /// </summary>

        public List<UnLockInfo> UnLockInfoList;



        public override void CopyFrom(Mellalia.Xml.XElement xml)

        {

            xml.ParseInt("ID", ref ID);

            BagType = xml.GetAttributeInt("Type", -1);

            _Name_Key = xml.GetAttributeStr("Name");

            // The flag is true only when the attribute is positive; an absent attribute reads as
            // -1, so the bag does not start open.
            IsOpen = xml.GetAttributeInt("IsOpen", -1) > 0;

            UnlockBagMoneyType = xml.GetAttributeInt("UnlockBagMoneyType", -1);

            UnlockBagMoney = xml.GetAttributeInt("UnlockBagMoney", -1);

            GridDefaultSize = xml.GetAttributeInt("GridDefaultSize", -1);

            GridMaxSize = xml.GetAttributeInt("GridMaxSize", -1);

            Time_Parameter = xml.GetAttributeInt("Time_Parameter", -1);

            PerCoin = xml.GetAttributeInt("PerCoin", -1);

            LineNum = xml.GetAttributeInt("LineNum", -1);



            //解析增加格子所要钻石提示

            UnLockInfoList = new List<UnLockInfo>();

            // UnLockInfoList has already been replaced with a new empty list, so a row without
            // this string still ends with an empty, non-null list.
            string diamondStr = xml.GetAttributeStr("UnlockBagFGridDiamond");

            if (string.IsNullOrEmpty(diamondStr))

                return;

            // The format is "min,max,money" entries joined by "|". For example, "1,10,5|11,20,8"
            // gives two entries, (1,10,5) and (11,20,8). A non-numeric part, or an entry with
            // fewer than three parts, throws.
            string[] para1 = diamondStr.Split('|');

            for (int i = 0; i < para1.Length; i++)

            {

                string[] para2 = para1[i].Split(',');

                UnLockInfo lInfo = new UnLockInfo();

                lInfo.Min = int.Parse(para2[0]);

                lInfo.Max = int.Parse(para2[1]);

                lInfo.Money = int.Parse(para2[2]);

                UnLockInfoList.Add(lInfo);

            }

           

        }



    }

}
