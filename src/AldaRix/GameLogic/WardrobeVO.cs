/*
 * Builds one wardrobe config row from XML attributes and answers lookups over the loaded rows.
 * CopyFrom fills the plain fields. For angel rows it parses the DefaultEquipAttr text into two
 * nested maps of occupation to attribute to value instead of an int array. Display names resolve
 * their keys through MultiLangModule on each read, and ListResnames splits Resnames once and
 * caches it for GetResnames. The two static queries walk every row in ConfigVO<WardrobeVO> and
 * keep those matching the current role's occupation and level, read from Data.roleData on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Mellalia.Xml;
using static AldaRix.GameFramework.Global;

namespace AldaRix.GameLogic
{
    public class WardrobeVO : TableVO
    {
        public int WardrobeID; //套装ID
        /// <summary>
        /// Filled only for angel rows, from the part of DefaultEquipAttr before '|'; AttrAngelRight
        /// takes the part after it. Both are keyed by occupation, then by attribute ID.
        /// </summary>
        public Dictionary<int, Dictionary<int, float>> AttrAngelLeft = new Dictionary<int, Dictionary<int, float>>();
        public Dictionary<int, Dictionary<int, float>> AttrAngelRight = new Dictionary<int, Dictionary<int, float>>();
        public int ShowLv;
        public int UnlockLv;
        public int Occupation;
        public string PageImage;
        public string Name_key;
        public string WardrobePageName_key;
        public int[] Icons;
        public string Resnames;
        public string SimpleName_key;
        public int EquipGetWay;
        public int[] DefaultEquipAttr;
        public bool IsAngel;

        public string Name
        {
            // Looks up the localized text on every read rather than storing it, so the result
            // follows whatever MultiLangModule returns at that moment.
            get { return MultiLangModule.GetLangConfig(Name_key); }
        }

        public string WardrobePageName
        {
            get { return MultiLangModule.GetLangConfig(WardrobePageName_key); }
        }

        public string SimpleName
        {
            get { return MultiLangModule.GetLangConfig(SimpleName_key); }
        }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            // A missing type attribute reads as -1, so only an explicit 2 marks an angel row.
            IsAngel = xml.GetAttributeInt("type", -1) == 2;
            WardrobeID = xml.GetAttributeInt("WardrobeID", -1);
            ShowLv = xml.GetAttributeInt("ShowLv", -1);
            UnlockLv = xml.GetAttributeInt("UnlockLv", -1);
            Occupation = xml.GetAttributeInt("Occupation", -1);
            PageImage = xml.GetAttributeStr("PageImage");
            Name_key = xml.GetAttributeStr("Name");
            WardrobePageName_key = xml.GetAttributeStr("WardrobePageName");
            Icons = xml.GetAttributeIntArray("Icon", ',');
            Resnames = xml.GetAttributeStr("Resname");
            SimpleName_key = xml.GetAttributeStr("SimpleName");
            EquipGetWay = xml.GetAttributeInt("EquipGetWay", -1);
            // Non-angel rows keep DefaultEquipAttr as a comma-separated int array; angel rows
            // leave it null and fill the two maps below instead.
            if (!IsAngel)
            {
                DefaultEquipAttr = xml.GetAttributeIntArray("DefaultEquipAttr", ',');
            }
            else
            {
                var temps = xml.GetAttributeStr("DefaultEquipAttr").Split('|');
                // Both halves are parsed only when the text has exactly one '|'; otherwise both
                // maps stay empty. Example: "1,3,0.5;2,3,0.8|1,4,1.5" gives left {1:{3:0.5},
                // 2:{3:0.8}} and right {1:{4:1.5}}.
                if (temps.Length == 2)
                {
                    var occAndAttrs = temps[0].Split(';');
                    foreach (var temp in occAndAttrs)
                    {
                        var occAndAttrsDivBySex = temp.Split(',');//0:occ,1:attr,2:value
                        // Entries without exactly three comma parts, such as the empty one after a
                        // trailing ';', are skipped.
                        if (occAndAttrsDivBySex.Length == 3)
                        {
                            int occ = int.Parse(occAndAttrsDivBySex[0]);
                            int attr = int.Parse(occAndAttrsDivBySex[1]);
                            // Invariant culture makes a value like 0.5 read the same whatever the
                            // device's locale.
                            float value = float.Parse(occAndAttrsDivBySex[2], CultureInfo.InvariantCulture);
                            if (!AttrAngelLeft.ContainsKey(occ)
                                || AttrAngelLeft[occ] == null)
                            {
                                AttrAngelLeft[occ] = new Dictionary<int, float>();
                            }
                            // Dictionary.Add throws if the same attribute appears twice for one
                            // occupation within a half.
                            AttrAngelLeft[occ].Add(attr, value);
                        }
                    }

                    occAndAttrs = temps[1].Split(';');
                    foreach (var temp in occAndAttrs)
                    {
                        var occAndAttrsDivBySex = temp.Split(',');//0:occ,1:attr,2:value
                        if (occAndAttrsDivBySex.Length == 3)
                        {
                            int occ = int.Parse(occAndAttrsDivBySex[0]);
                            int attr = int.Parse(occAndAttrsDivBySex[1]);
                            float value = float.Parse(occAndAttrsDivBySex[2], CultureInfo.InvariantCulture);
                            if (!AttrAngelRight.ContainsKey(occ)
                                || AttrAngelRight[occ] == null)
                            {
                                AttrAngelRight[occ] = new Dictionary<int, float>();
                            }
                            AttrAngelRight[occ].Add(attr, value);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Cache for ListResnames; once built it is not rebuilt, so a later change to Resnames is
        /// not seen.
        /// </summary>
        public List<string[]> _listResnames;

        public List<string[]> ListResnames
        {
            get
            {
                if (_listResnames == null)
                {
                    _listResnames = new List<string[]>();
                    var temps = Resnames.Split('|');
                    if (temps != null && temps.Length > 0)
                    {

                        for (int i = 0; i < temps.Length; i++)
                        {
                            _listResnames.Add(temps[i].Split(','));
                        }
                    }

                }
                return _listResnames;
            }
        }

        /// <summary>
        /// Picks the group at index sex and falls back to the first group when sex is out of range.
        /// Example: Resnames "a,b|c,d" gives [c,d] for sex 1 and [a,b] for sex 5.
        /// </summary>
        public string[] GetResnames(int sex)
        {
            var t = ListResnames;
            if (t != null && t.Count > 0)
            {
                if (sex >= 0 && sex < t.Count)
                    return t[sex];
                else
                    return t[0];
            }
            return null;
        }

        public static List<WardrobeVO> GetNormalVOs()
        {
            List<WardrobeVO> wardrobeVOs = new List<WardrobeVO>();
            List<WardrobeVO> vos = ConfigVO<WardrobeVO>.Instance.GetDataList();
            foreach (WardrobeVO wardrobeVO in vos)
            {
                // ShowLv is inclusive, so a row with ShowLv 30 is kept at role level 30.
                if (wardrobeVO.IsAngel == false
                    && wardrobeVO.Occupation == Data.roleData.Occupation
                    && wardrobeVO.ShowLv <= Data.roleData.Level)
                    wardrobeVOs.Add(wardrobeVO);
            }
            return wardrobeVOs;
        }
        public static List<WardrobeVO> GetAngelVOs()
        {
            List<WardrobeVO> wardrobeVOs = new List<WardrobeVO>();
            List<WardrobeVO> vos = ConfigVO<WardrobeVO>.Instance.GetDataList();
            foreach (WardrobeVO wardrobeVO in vos)
            {
                // Same filter as GetNormalVOs, but keeping only angel rows.
                if (wardrobeVO.IsAngel == true
                    && wardrobeVO.Occupation == Data.roleData.Occupation
                    && wardrobeVO.ShowLv <= Data.roleData.Level)
                    wardrobeVOs.Add(wardrobeVO);
            }
            return wardrobeVOs;
        }
    }
}
