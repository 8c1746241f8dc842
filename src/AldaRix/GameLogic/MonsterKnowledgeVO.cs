/*
 * Holds one monster knowledge entry from XML on top of BaseKnowledgeVO. CopyFrom reads the raw
 * attributes and then derives the per-level required-item array, the unlock-way and
 * knowledge-point arrays, the preview vectors, and a map ID plus position from Location. While
 * YueLiEntranceModule.IsPreviewScene is set, ShowType returns 2 and Model returns Model0.
 * GetMaxLevel and GetRequiredItemCount read the level array using 1-based levels.
 */
using System;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
	public class MonsterKnowledgeVO : BaseKnowledgeVO
	{
		public int Label;
		public int _ShowType;
		public string _Model;
		public string face;
		public string Scale;
		public string Action;
		public float Time;
		public int Item;
		public int MonsterID;

		public string LevelNum;
		public string LevelAbility1;
		public string LevelAbility2;
		public string LevelAbility3;
		public string LevelAbility4;
		public string LevelAbility5;
		public string LevelItem1;
		public string LevelItem2;
		public string LevelItem3;
		public string LevelItem4;
		public string LevelItem5;
		public string Location;   //地图ID|坐标\n\040
		public int LocationUI;
		public string _LocationText;
		public int[] levelRequiredItemCountArray;
		public int LevelRequiredItemLength;
		public int mapId;
		public float[] position;

		public string Model0;
		public int Quality;

		public int ShowType
		{
			get
			{
				if(YueLiEntranceModule.IsPreviewScene)
				{
					return 2;
				}

				return _ShowType;
			}
		}

		public string Model
		{
			get
			{
				if(YueLiEntranceModule.IsPreviewScene)
				{
					return Model0;
				}
				return _Model;
			}
		}

		public string LocationText
		{
			get
			{
				// The setter stores the raw key, and the getter localizes it on every read.
				return MultiLangModule.GetLangConfig(_LocationText);
			}
			set
			{
				_LocationText = value;
			}
		}
		public Vector3 PreviewPosition;
		public Vector3 PreviewEuler;

		public override void CopyFrom(XElement xml)
		{
			base.CopyFrom(xml);
			Label = xml.GetAttributeInt("Label");
			_ShowType = xml.GetAttributeInt("ShowType");

			_Model = xml.GetAttributeStr("Model");
			face = xml.GetAttributeStr("face");
			Scale = xml.GetAttributeStr("Scale");
			Action = xml.GetAttributeStr("Action");
			Time = xml.GetAttributeFloat("Time");
			Item = xml.GetAttributeInt("Item");

			LevelNum = xml.GetAttributeStr("LevelNum");
			LevelAbility1 = xml.GetAttributeStr("LevelAbility1");
			LevelAbility2 = xml.GetAttributeStr("LevelAbility2");
			LevelAbility3 = xml.GetAttributeStr("LevelAbility3");
			LevelAbility4 = xml.GetAttributeStr("LevelAbility4");
			LevelAbility5 = xml.GetAttributeStr("LevelAbility5");
			LevelItem1 = xml.GetAttributeStr("LevelItem1");
			LevelItem2 = xml.GetAttributeStr("LevelItem2");
			LevelItem3 = xml.GetAttributeStr("LevelItem3");
			LevelItem4 = xml.GetAttributeStr("LevelItem4");
			LevelItem5 = xml.GetAttributeStr("LevelItem5");
			Location = xml.GetAttributeStr("Location");
			LocationUI = xml.GetAttributeInt("LocationUI");
			LocationText = xml.GetAttributeStr("LocationText");
			MonsterID = xml.GetAttributeInt("MonsterID");
			Quality = xml.GetAttributeInt("Quality");
			var arr = xml.GetAttributeFloatArray("PreviewPos", ',');
			// Preview vectors are set only when at least three numbers are present. Otherwise they
			// keep their default value, and any extra numbers are ignored.
			if (arr.Length > 2)
				this.PreviewPosition = new Vector3(arr[0], arr[1], arr[2]);
			arr = xml.GetAttributeFloatArray("PreviewEuler", ',');
			if (arr.Length > 2)
				this.PreviewEuler = new Vector3(arr[0], arr[1], arr[2]);
			// LevelNum lists the required item count per level, so "3,5,8" gives [3,5,8] and a max
			// level of 3.
			levelRequiredItemCountArray = TMTools.ParseStringToIntArray(LevelNum, ',');
			LevelRequiredItemLength = levelRequiredItemCountArray.Length;
			// UnlockWay and KnowledgePoint are not set in this class; they are parsed from
			// whatever state base.CopyFrom left.
			unlockWayArray = TMTools.ParseStringToIntArray(this.UnlockWay, ',');
			KnowledgePointArray = TMTools.ParseStringToIntArray(this.KnowledgePoint, ',');
			Model0 = xml.GetAttributeStr("Model0");
			if(!string.IsNullOrEmpty(Location))
			{
				// Location has the form "map|x,y". For example, "1001|12.5,30" gives mapId 1001
				// and position [12.5, 30]. Any other number of '|' parts leaves both unset, and a
				// non-numeric map part makes Convert.ToInt32 throw.
				string[] parts = Location.Split(new char[]{'|' });
				if(parts != null && parts.Length == 2)
				{
					mapId = Convert.ToInt32(parts[0]);
					position = TMTools.ParseStringToFloatArray(parts[1], ',');
				}
			}
		}
		/// <summary>
		/// 获取等级上限
		/// </summary>
		public int GetMaxLevel()
		{
			// The max level is the number of LevelNum entries, and it is 0 when the array is null.
			if (levelRequiredItemCountArray != null)
			{
				return LevelRequiredItemLength;
			}
			return 0;
		}
		/// <summary>
		/// 获取某个等级需要的条件数量
		/// </summary>
		public int GetRequiredItemCount(int level)
		{
			// Levels are 1-based, so with [3,5,8] level 1 reads index 0 (3) and level 2 gives 5.
			// When CheckArrayBound rejects the index, the result is 0.
			if (TMTools.CheckArrayBound(levelRequiredItemCountArray, level-1))
			{
				return levelRequiredItemCountArray[level-1];
			}
			return 0;
		}
	}
}
