/*
 * Maps a parent and sub view ID pair to a list of head-info button IDs and a report scene ID.
 * Static lookups scan all rows and return the first row whose pair matches.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using AldaRix.SDKManagement;

namespace AldaRix.GameLogic
{
    public class HeadInfoVO : TableVO
    {
        public int[] Buttons;
        public int ParentID;
        public int SubID;
        public int ReportSceneID;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            // ParentID and SubID come from the GayId and SonId attributes.
            ParentID = xml.GetAttributeInt("GayId", -1);
            SubID = xml.GetAttributeInt("SonId", -1);
            Buttons = xml.GetAttributeIntArray("Buttons", ',');

            // When MSDKHub.Instance.P1_SwitchIsOpen is false at load time, every
            // HeadInfoBtnData.P1 entry is removed and the rest keep their order, so [3,P1,5]
            // becomes [3,5]. The array is rebuilt only when at least one such entry exists.
            if (!MSDKHub.Instance.P1_SwitchIsOpen)
            {
                var i = Array.IndexOf(Buttons, (int)HeadInfoBtnData.P1);

                if (i >= 0)
                {
                    var btns = new List<int>();
                    for (int j = 0; j < Buttons.Length; j++)
                    {
                        if (Buttons[j] != (int)HeadInfoBtnData.P1)
                        {
                            btns.Add(Buttons[j]);
                        }
                    }

                    Buttons = btns.ToArray();
                }
            }
            // The attribute name is spelled "ReprotSceneID" in the data, and that spelling is what
            // is read here.
            ReportSceneID = xml.GetAttributeInt("ReprotSceneID", -1);
        }

        public static int[] GetButtons(int parentID, int subID, out int sceneID)
        {
            sceneID = -1;
            var d = ConfigVO<HeadInfoVO>.Instance.GetData();
            foreach (var vo in d)
            {
                if (vo.Value.ParentID == parentID && vo.Value.SubID == subID)
                {
                    sceneID = vo.Value.ReportSceneID;
                    return vo.Value.Buttons;
                }
            }

            // When no pair matches, callers get an empty array and sceneID stays -1.
            return new int[0];
        }

        public static HeadInfoVO GetVOByData(int viewId, int subViewID)
        {
            var d = ConfigVO<HeadInfoVO>.Instance.GetData();
            foreach (var vo in d)
            {
                if (vo.Value.ParentID == viewId && vo.Value.SubID == subViewID)
                {
                    return vo.Value;
                }
            }

            // Returns null when no row matches both IDs.
            return null;
        }
    }
}
