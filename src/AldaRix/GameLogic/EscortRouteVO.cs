/*
 * Parses one escort route row from XML into parallel lists of map and NPC IDs, one address string
 * per route stop, and an item order list. GetNpcID later searches one stop's address string for a
 * legion's entry.
 */
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameLogic
{
	public class EscortRouteVO : TableVO
	{
		/// <summary>
		/// Maps and NPCs are parallel: index i of each comes from the same "map,npc" pair.
		/// </summary>
		public List<int> Maps = new List<int>();
		public List<int> NPCs = new List<int>();
		public List<string> Address = new List<string>();
		public string AwardShow;
		public int FubenSpeakID;
		
		/// <summary>
		/// Filled from the comma list in ZhanQuItem; 3 is only the initial capacity.
		/// </summary>
		public List<int> order = new List<int>(3);

		public override void CopyFrom(XElement xml)
		{
			ID = xml.GetAttributeInt("ID", -1);
			int sum = 0;
			string[] npcs = xml.GetAttributeStr("NPC").Split('|');
			// Expects NPC in the form "map,npc|map,npc". A segment without exactly two parts is
			// logged and skipped.
			foreach (string npc in npcs)
			{
				string[] nn = npc.Split(',');
				if (nn.Length == 2)
				{
					Maps.Add (int.Parse (nn [0]));
					NPCs.Add (int.Parse (nn [1]));
				} else {
					Debug.LogError ("EscortRoute.xml ERROR!!! " + npc);
				}
				// Counts every segment, including malformed ones, so Address gets one entry per
				// segment even when Maps and NPCs are shorter.
				sum++;
			}
			FubenSpeakID = xml.GetAttributeInt ("FubenSpeakID", -1);
			// Reads Address1 through AddressN, so Address[0] belongs to the first route segment.
			for (int i = 1; i <= sum; i++) {
				string address = xml.GetAttributeStr ("Address" + i.ToString());
				Address.Add (address);
			}
			string[] xh = xml.GetAttributeStr ("ZhanQuItem").Split (',');
			for (int i = 0; i < xh.Length; i++) {
				order.Add (int.Parse (xh [i]));
			}
		}

		//获取怪物id
		public int GetNpcID(int season,int legion){
			// Stays 0 when no entry matches the legion.
			int ret = 0;
			// Season is a zero-based index into Address; an index at or past its count throws.
			string address = Address[season];
			string[] mulString = address.Split ('|');
			// Each "|" part has the shape "legion,id-rest". Only the part before '-' is read, and
			// it must split into exactly two numbers. For example, with "1,100-x|2,200-y" and
			// legion 2, the result is 200.
			foreach (string xString in mulString) {
				string[] sds = xString.Split ('-');
				if (sds.Length == 2) {
					string[] aa = sds [0].Split (',');
					if (aa.Length == 2) {
						int temp = int.Parse(aa[0]);
						if (temp == legion) {
							// There is no break, so if several parts match the legion, the last
							// one wins.
							ret = int.Parse (aa[1]);
						}
					}
				}
			}

			return ret;
		}
	}
}
