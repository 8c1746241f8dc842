/*
 * Reads a legion transport row with three '|' lists: transfer NPC data, submit NPC data and
 * rob-zone data. Every entry starts with a map ID. The class also returns the rob point for a map.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using AldaRix.Grid;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class LegionCarryVO : TableVO
    {
        public List<int> Maps = new List<int>();
        public Dictionary<int,List<int>> InfoTransfer = new Dictionary<int, List<int>>();
        public Dictionary<int,int> InfoSubmit = new Dictionary<int, int>();
        public Dictionary<int, List<int>> InfoRob = new Dictionary<int, List<int>>();
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            string attributeText = xml.GetAttributeStr("TransferNPC");
            string[] strs = attributeText.Split('|');
            foreach (string split in strs)
            {
                string[] temp=split.Split(',');
                // A transfer entry with five parts stores its last four numbers under the map ID
                // in its first part. A repeated map ID makes Add throw.
                if (temp.Length == 5)
                {
                    List<int> x = new List<int>();
                    x.Add(int.Parse(temp[1]));
                    x.Add(int.Parse(temp[2]));
                    x.Add(int.Parse(temp[3]));
                    x.Add(int.Parse(temp[4]));
                    InfoTransfer.Add(int.Parse(temp[0]), x);
                }
                // Every entry adds its first part to Maps, whether or not it had five parts.
                Maps.Add(int.Parse(temp[0]));
            }

            attributeText = xml.GetAttributeStr("SubmitNPC");
            strs = attributeText.Split('|');
            foreach (string split in strs)
            {
                string[] temp = split.Split(',');
                if (temp.Length == 5)
                {
                    // Submit entries also need five parts but keep only the second one. The
                    // indexer lets a later entry for the same map replace an earlier one.
                    InfoSubmit[int.Parse(temp[0])] = int.Parse(temp[1]);
                }
            }

            attributeText = xml.GetAttributeStr("IntelligenceZone");
            strs = attributeText.Split('|');
            foreach (string split in strs)
            {
                string[] temp = split.Split(',');
                // Rob entries need four parts, and the three after the map ID are stored in order.
                if (temp.Length == 4)
                {
                    List<int> x = new List<int>();
                    x.Add(int.Parse(temp[1]));
                    x.Add(int.Parse(temp[2]));
                    x.Add(int.Parse(temp[3]));
                    InfoRob.Add(int.Parse(temp[0]), x);
                }
            }
        }

        public AldaRix.Grid.Point GetPoint(int map) 
        {
            // Returns the point made of the second and third stored rob values, so "7,1,20,30"
            // gives (20, 30) for map 7. map must have a rob entry, or the dictionary lookup
            // throws.
            List<int> list = InfoRob[map];
            int x = list[1];
            int y = list[2];
            return new AldaRix.Grid.Point(x, y);
        }
    }
}
