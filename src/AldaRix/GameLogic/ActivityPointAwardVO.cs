/*
 * Reads one activity-point award row from a FlatBuffers table and picks per-era values from its
 * packed strings. __init must run first to point __p at the row. Each property then reads its
 * field by vtable offset on first use and caches it, except AwardID, which is read on every call.
 * GetActivityPoint and GetGoods use the player's epoch level from Global.Data.roleData to choose
 * one entry from the '|' or '#' separated lists.
 */
using System;
using FlatBuffers;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameLogic
{
	public class ActivityPointAwardVO : IFlatbufferObject
	{
		/// <summary>
		/// int.MinValue marks the field as not yet read, so a stored value equal to it is read
		/// again on each access.
		/// </summary>
		private int mID = -2147483648;

		private string mActivityPoint = null;

		private string mAwardIcon = null;

		private string mAwardIcon2 = null;

		private string mGoods = null;

		public Table __p;

		public void __init(int _i, ByteArrayFileStream _bb)
		{
			this.__p.bb_pos = _i;
			this.__p.bb = _bb;
		}

		public int ID
		{
			get
			{
				if (this.mID == -2147483648)
				{
					int offset = this.__p.__offset(4);
					// An offset of 0 means the row lacks this field, so 0 is returned.
					this.mID = ((offset == 0) ? 0 : this.__p.bb.GetInt(offset + this.__p.bb_pos));
				}
				return this.mID;
			}
		}

		public string ActivityPoint
		{
			get
			{
				if (this.mActivityPoint == null)
				{
					int offset = this.__p.__offset(6);
					this.mActivityPoint = ((offset == 0) ? null : this.__p.__string(offset + this.__p.bb_pos));
				}
				return this.mActivityPoint;
			}
		}

		public string AwardIcon
		{
			get
			{
				if (this.mAwardIcon == null)
				{
					int offset = this.__p.__offset(8);
					this.mAwardIcon = ((offset == 0) ? null : this.__p.__string(offset + this.__p.bb_pos));
				}
				return this.mAwardIcon;
			}
		}

		public string AwardIcon2
		{
			get
			{
				if (this.mAwardIcon2 == null)
				{
					int offset = this.__p.__offset(10);
					this.mAwardIcon2 = ((offset == 0) ? null : this.__p.__string(offset + this.__p.bb_pos));
				}
				return this.mAwardIcon2;
			}
		}

		public string Goods
		{
			get
			{
				if (this.mGoods == null)
				{
					int offset = this.__p.__offset(12);
					this.mGoods = ((offset == 0) ? null : this.__p.__string(offset + this.__p.bb_pos));
				}
				return this.mGoods;
			}
		}

		public int AwardID
		{
			get
			{
				int offset = this.__p.__offset(14);
				return (offset == 0) ? 0 : this.__p.bb.GetInt(offset + this.__p.bb_pos);
			}
		}

		public int GetID()
		{
			return ID;
		}

		public void OnSwitchLangue()
		{
		}

		public int GetActivityPoint()
		{
			// The era index is the epoch level minus one, so epoch 2 reads the second value; with
			// no role data the first value is used.
			int eraIndex = 0;
			if (Global.Data.roleData != null)
			{
				eraIndex = Global.Data.roleData.CurEpochLevel - 1;
			}
			int[] points = ConvertExt.String2IntArray(ActivityPoint, '|');
			// Out-of-range eras fall back to the last value: for "10|20|30", epoch 5 returns 30.
			if (eraIndex < 0 || eraIndex >= points.Length)
			{
				return points[points.Length - 1];
			}
			return points[eraIndex];
		}

		public string GetGoods()
		{
			if (!string.IsNullOrEmpty(Goods))
			{
				string[] segments = Goods.Split(new char[]
				{
					'#'
				});
				int segmentCount = segments.Length;
				// A single segment has no threshold to compare, so its goods part after ';' serves
				// every epoch.
				if (segmentCount == 1)
				{
					return segments[0].Split(new char[]
					{
						';'
					})[1];
				}
				int curEpochLevel = Global.Data.roleData.CurEpochLevel;
				// Segments are "minEra;goods", read in order. A segment is chosen when the epoch
				// is below the next segment's threshold. For "1;A#3;B#5;C", epoch 4 gives B, and
				// epoch 6 reaches the last segment and gives C.
				for (int i = 0; i < segmentCount; i++)
				{
					if (segmentCount <= i + 1)
					{
						return segments[i].Split(new char[]
						{
							';'
						})[1];
					}
					string[] segment = segments[i].Split(new char[]
					{
						';'
					});
					string[] nextSegment = segments[i + 1].Split(new char[]
					{
						';'
					});
					int minEra = LibExt.SafeToInt32(segment[0]);
					int nextMinEra = LibExt.SafeToInt32(nextSegment[0]);
					if (curEpochLevel < nextMinEra)
					{
						return segment[1];
					}
				}
			}
			// Null or empty Goods is returned unchanged.
			return Goods;
		}
	}
}
