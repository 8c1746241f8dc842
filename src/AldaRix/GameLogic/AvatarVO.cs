/*
 * Holds an avatar row whose "|"-separated path is split on first use and cached by GetPath. It
 * also offers a search for rows whose decimal ID starts with a prefix and has an exact digit
 * count.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class AvatarVO : TableVO
    {

        public string path;
        public string[] splitPath;

        /// <summary>
        /// i is not range-checked, so an index past the number of "|" entries throws.
        /// </summary>
        public string GetPath(int i)//平行世界路径比较多，输入查找，否则死
        {
            if (splitPath == null)
            {
                splitPath = path.Split('|');
            }
            return splitPath[i];
        }

        public override void CopyFrom(Mellalia.Xml.XElement xml)
        {
            xml.ParseInt("ID", ref ID);
            path = xml.GetAttributeStr("path");
        }



        /// <summary>
        /// For example, id "12" with length 4 matches IDs 1201 and 1299 but not 12 or 12001.
        /// </summary>
        public static List<AvatarVO> GetAvatarsByID(string id, int length)
        {

            List<AvatarVO> list = new List<AvatarVO>();



            foreach (var s in ConfigVO<AvatarVO>.Instance.GetData())

            {

                string k = s.Value.ID.ToString();

                if (k.StartsWith(id) && length == k.Length)

                {

                    list.Add(s.Value);

                }

            }
            return list;

        }
    }
}
