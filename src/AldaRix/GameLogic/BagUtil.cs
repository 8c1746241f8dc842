/*
 * Static helpers that find equipment worn by the local role or by another role being viewed. They
 * also choose which of two paired slots (BagIndex 0 or 1) an item belongs in, and build ordered
 * lists of worn or unworn equipment. Every lookup reads the item's GoodVO config from
 * FlatBufferVO<GoodVO> by GoodsID and matches on category, hand type and action type; hand and
 * action type are resolved per occupation. FindUsingEuip is the core slot search: FindWuQi,
 * FindEquip and the bag-index methods call it for slots 0 and 1, and break ties with the
 * comparison tip window or GoodsManager.GetEquipZhanLi. CanCoexist fills a WeaponAdornVO cache on
 * its first run and reuses it afterwards.
 */
using AldaRix.GameFramework;
using Server.Data;
using System;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
	public class BagUtil
	{
		/// <summary>
		/// Cache built on the first CanCoexist call, mapping occupation id to WeaponAdornVO Type to
		/// that row's CoexistType split on '|'. It is never cleared, so config rows added after the
		/// first call are not seen. A later row with the same occupation and Type replaces the
		/// earlier one.
		/// </summary>
		private static Dictionary<int, Dictionary<string, string[]>> HandDir = null;
		/// <summary>
		/// Reports whether goodData may stay equipped next to an item held with the given handType
		/// and actionType; a null goodData yields true. Otherwise the held pair forms a key such as
		/// "0,1" (handType 0, actionType 1). For each occupation the item lists, the cached entries
		/// under that key are compared with the item's own "HandType,ActionType" string, and any
		/// exact match returns true. If no listed occupation has a matching entry, the result is
		/// false.
		/// </summary>
		public static bool CanCoexist(int actionType = -1, int handType = -1, GoodsData goodData = null)
		{
			if (HandDir == null)
			{
				HandDir = new Dictionary<int, Dictionary<string, string[]>>();
				foreach (KeyValuePair<int, WeaponAdornVO> current in ConfigVO<WeaponAdornVO>.Instance.GetData())
				{
					int occId = current.Value.OccupationId;
					Dictionary<string, string[]> coexistByType;
					if (!HandDir.TryGetValue(occId, out coexistByType))
					{
						coexistByType = new Dictionary<string, string[]>();
						HandDir[occId] = coexistByType;
					}
					string type = current.Value.Type;
					string coexistType = current.Value.CoexistType;
					// Entries must be written exactly as "HandType,ActionType" with no spaces,
					// because they are compared by string equality below.
					string[] coexistEntries = coexistType.Split(new char[] {
								'|'
						});
					coexistByType[type] = coexistEntries;
				}
			}
			// The default -1 arguments produce the key "-1,-1".
			string heldKey = handType.ToString() + "," + actionType.ToString();
			if (goodData != null)
			{
				GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodData.GoodsID);
				// Uses the raw HandType and ActionType fields, not the per-occupation GetHandType
				// and GetActionType used by the other methods here.
				string itemKey = data.HandType.ToString() + "," + data.ActionType.ToString();
				for (int i = 0; i < data.ListToOccupationIds.Count; i++)
				{
					int itemOccId = data.ListToOccupationIds[i];
					// An entry of -1 is resolved to the local role's occupation before the cache
					// lookup.
					if (itemOccId == -1)
					{
						itemOccId = Global.Data.roleData.OccupationID;
					}
					string[] coexistKeys;
					if (HandDir.ContainsKey(itemOccId) && HandDir[itemOccId].TryGetValue(heldKey, out coexistKeys))
					{
						for (int j = 0; j < coexistKeys.Length; j++)
						{
							if (coexistKeys[j] == itemKey)
							{
								return true;
							}
						}
					}
				}
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns the first worn item in LocalData.RoleUsingGoodsDataList that fills the requested
		/// category and hand slot, or null. Items are tested in dictionary enumeration order, so
		/// when several qualify the first one enumerated wins. Hand and action types are resolved
		/// for the local role's occupation, or for occupation 0 when no role data exists.
		/// </summary>
		public static GoodsData FindUsingEuip(int categoriy, int handType)
		{
			if (GameInstance.LocalData.RoleUsingGoodsDataList == null)
			{
				return null;
			}
			int occupationId = 0;
			if (Global.Data.roleData != null)
			{
				occupationId = Global.Data.roleData.OccupationID;
			}
			GoodsManager.GetUsingGoodsDataList();
			foreach (KeyValuePair<long, GoodsData> current in GameInstance.LocalData.RoleUsingGoodsDataList)
			{
				GoodsData value = current.Value;
				GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(value.GoodsID);
				if (data != null)
				{
					int wornCategory = data.Categoriy;
					int actionType = data.GetActionType(occupationId);
					int wornHandType = data.GetHandType(occupationId);
					// Categories 11-24 form one group: a request in the group matches only worn
					// items that are also in the group, whatever their exact category.
					if (categoriy >= 11 && categoriy <= 24)
					{
						if (wornCategory < 11 || wornCategory > 24)
						{
							continue;
						}
						// A worn item with action type 2 matches either requested hand.
						if (actionType == 2)
						{
							return value;
						}
						if (wornHandType == handType)
						{
							return value;
						}
						// A worn item with hand type 2 matches only the requested hand equal to
						// its BagIndex; for example, handType 1 finds it only at BagIndex 1.
						if (wornHandType == 2)
						{
							if (handType == 0)
							{
								if (value.BagIndex == 0)
								{
									return value;
								}
							}
							else
							{
								if (handType == 1)
								{
									if (value.BagIndex == 1)
									{
										return value;
									}
								}
							}
						}
						else
						{
							// Category 17 items with action type 1 likewise match only where
							// BagIndex equals the requested hand.
							if (actionType == 1)
							{
								if (wornCategory == 17 && value.BagIndex == 1 && handType == 1)
								{
									return value;
								}
								if (wornCategory == 17 && value.BagIndex == 0 && handType == 0)
								{
									return value;
								}
							}
						}

					}
					else
					{
						// Category 6 also has two slots: a worn category-6 item matches when its
						// BagIndex equals handType (0 or 1), and any other handType finds nothing.
						if (categoriy == 6)
						{
							if (wornCategory == 6)
							{
								if (handType == 0)
								{
									if (value.BagIndex == 0)
									{
										return value;
									}
								}
								else
								{
									if (handType == 1)
									{
										if (value.BagIndex == 1)
										{
											return value;
										}
									}
								}
							}
						}
						else
						{
							if (categoriy == 10 || categoriy == 9)
							{
								return value;
							}
							// Any other requested category matches a worn item of exactly that
							// category.
							if (categoriy == wornCategory)
							{
								return value;
							}
						}
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Applies the same matching rules as FindUsingEuip, case for case, to
		/// OtherRoleData.GoodsDataList using that role's own occupation. Returns null when no other
		/// role is loaded.
		/// </summary>
		public static GoodsData FindOtherUsingEquip(int categoriy, int handType, GoodsData goodsData = null)
		{
			if (GameInstance.LocalData.OtherRoleData == null)
			{
				return null;
			}
			int occupationID = GameInstance.LocalData.OtherRoleData.OccupationID;
			List<GoodsData> goodsDataList = GameInstance.LocalData.OtherRoleData.GoodsDataList;
			using (List<GoodsData>.Enumerator enumerator = goodsDataList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					GoodsData current = enumerator.Current;
					GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(current.GoodsID);
					if (data != null)
					{
						int wornCategory = data.Categoriy;
						int actionType = data.GetActionType(occupationID);
						int wornHandType = data.GetHandType(occupationID);
						if (categoriy >= 11 && categoriy <= 24)
						{
							if (wornCategory < 11 || wornCategory > 24)
							{
								continue;
							}
							if (actionType == 2)
							{
								return current;
							}
							if (wornHandType == handType)
							{
								return current;
							}
							if (wornHandType == 2)
							{
								if (handType == 0)
								{
									if (current.BagIndex == 0)
									{
										return current;
									}
								}
								else
								{
									if (handType == 1)
									{
										if (current.BagIndex == 1)
										{
											return current;
										}
									}
								}
							}
							else
							{
								if (actionType == 1)
								{
									if (wornCategory == 17 && current.BagIndex == 1 && handType == 1)
									{
										return current;
									}
									if (wornCategory == 17 && current.BagIndex == 0 && handType == 0)
									{
										return current;
									}
								}
							}
						}
						else
						{
							if (categoriy == 6)
							{
								if (wornCategory == 6)
								{
									if (handType == 0)
									{
										if (current.BagIndex == 0)
										{
											return current;
										}
									}
									else
									{
										if (handType == 1)
										{
											if (current.BagIndex == 1)
											{
												return current;
											}
										}
									}
								}
							}
							else
							{
								if (categoriy == 10 || categoriy == 9)
								{
									return current;
								}
								if (categoriy == wornCategory)
								{
									return current;
								}
							}
						}
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Collects the worn items in slots 0 and 1 for categories 11-24, ordered by the rules
		/// below; any other category, or a handType outside 0-2, gives an empty list. The item in
		/// the requested hand comes first. The item in the other slot is appended only when
		/// CanCoexist says it cannot stay beside the given hand and action type.
		/// </summary>
		public static List<GoodsData> FindWuQi(int equipCategory, int actionType = -1, int handType = -1)
		{
			List<GoodsData> list = new List<GoodsData>();
			if (equipCategory >= 11 && equipCategory <= 24)
			{
				GoodsData slot0Goods = BagUtil.FindUsingEuip(equipCategory, 0);
				GoodsData slot1Goods = BagUtil.FindUsingEuip(equipCategory, 1);
				// Action type 2 adds both slot results unchecked, so the list always has two
				// entries and either may be null.
				if (actionType == 2)
				{
					list.Add(slot0Goods);
					list.Add(slot1Goods);
					return list;
				}
				if (handType == 0)
				{
					if (slot0Goods != null)
					{
						list.Add(slot0Goods);
					}
					if (slot1Goods != null)
					{
						if (!BagUtil.CanCoexist(actionType, handType, slot1Goods))
						{
							list.Add(slot1Goods);
						}
					}
				}
				else
				{
					if (1 == handType)
					{
						if (slot1Goods != null)
						{
							list.Add(slot1Goods);
						}
						if (slot0Goods != null)
						{
							if (!BagUtil.CanCoexist(actionType, handType, slot0Goods))
							{
								list.Add(slot0Goods);
							}
						}
					}
					else
					{
						if (2 == handType)
						{
							// With the left hand not open, only the slot-1 item is returned.
							if (!GoodsManager.GetLeftHandOpen())
							{
								if (slot1Goods != null)
								{
									list.Add(slot1Goods);
								}
								return list;
							}
							// With one slot empty, the remaining item is added only if it cannot
							// coexist.
							if (slot0Goods == null || slot1Goods == null)
							{
								if (slot0Goods != null)
								{
									if (!BagUtil.CanCoexist(actionType, handType, slot0Goods))
									{
										list.Add(slot0Goods);
									}
								}
								if (slot1Goods != null)
								{
									if (!BagUtil.CanCoexist(actionType, handType, slot1Goods))
									{
										list.Add(slot1Goods);
									}
								}
							}
							else
							{
								// Both slots filled: the slot of the item shown in the comparison
								// tip window goes first. With no such window or compare item, the
								// lower GetEquipZhanLi goes first, and a tie puts slot 0 first.
								// Example: slot 0 at 300 and slot 1 at 250 gives slot 1, then slot
								// 0 if it cannot coexist.
								int comparedBagIndex = -1;
								EquipTipView equipTipView = UIViewManager.Instance.FindWindow(UIViewID.EquipTipContrast) as EquipTipView;
								if (equipTipView != null)
								{
									GoodsData comparegoodsData = equipTipView.GetComparegoodsData();
									if (comparegoodsData != null)
									{
										comparedBagIndex = comparegoodsData.BagIndex;
									}
								}
								if (comparedBagIndex == 0)
								{
									list.Add(slot0Goods);
									if (!BagUtil.CanCoexist(actionType, handType, slot1Goods))
									{
										list.Add(slot1Goods);
									}
								}
								else
								{
									if (comparedBagIndex == 1)
									{
										list.Add(slot1Goods);
										if (!BagUtil.CanCoexist(actionType, handType, slot0Goods))
										{
											list.Add(slot0Goods);
										}
									}
									else
									{
										double slot0ZhanLi = GoodsManager.GetEquipZhanLi(slot0Goods, true);
										double slot1ZhanLi = GoodsManager.GetEquipZhanLi(slot1Goods, true);
										if (slot0ZhanLi < slot1ZhanLi)
										{
											list.Add(slot0Goods);
											if (!BagUtil.CanCoexist(actionType, handType, slot1Goods))
											{
												list.Add(slot1Goods);
											}
										}
										else
										{
											if (slot0ZhanLi > slot1ZhanLi)
											{
												list.Add(slot1Goods);
												if (!BagUtil.CanCoexist(actionType, handType, slot0Goods))
												{
													list.Add(slot0Goods);
												}
											}
											else
											{
												list.Add(slot0Goods);
												if (!BagUtil.CanCoexist(actionType, handType, slot1Goods))
												{
													list.Add(slot1Goods);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return list;
		}
		/// <summary>
		/// For categories other than 6, returns at most the one worn item found by _FindEquip in
		/// any bag slot. Category 6 has two slots and is handled below.
		/// </summary>
		public static List<GoodsData> FindEquip(int equipCategory, bool isCatulateZhanLi = true)
		{
			List<GoodsData> list = new List<GoodsData>();
			if (equipCategory != 6)
			{
				GoodsData goodsData = BagUtil._FindEquip(equipCategory, -1);
				if (goodsData != null)
				{
					list.Add(goodsData);
				}
				return list;
			}
			GoodsData slot0Goods = BagUtil.FindUsingEuip(equipCategory, 0);
			GoodsData slot1Goods = BagUtil.FindUsingEuip(equipCategory, 1);
			// With isCatulateZhanLi true, an item is returned only when exactly one category-6
			// slot is filled; both filled or neither filled gives an empty list.
			if (isCatulateZhanLi)
			{
				if (slot1Goods == null && slot0Goods != null)
				{
					list.Add(slot0Goods);
				}
				else
				{
					if (slot1Goods != null && slot0Goods == null)
					{
						list.Add(slot1Goods);
					}
				}
				return list;
			}
			// Otherwise, with both slots filled, the comparison window's compare item is used when
			// that window is open, and nothing is added if it has no compare item. Without the
			// window, the item with the lower GetEquipZhanLi is chosen, and a tie picks slot 1.
			// One or no filled slot gives an empty list.
			if (slot0Goods != null && slot1Goods != null)
			{
				EquipTipView equipTipView = UIViewManager.Instance.FindWindow(UIViewID.EquipTipContrast) as EquipTipView;
				if (equipTipView != null)
				{
					GoodsData comparegoodsData = equipTipView.GetComparegoodsData();
					if (comparegoodsData != null)
					{
						list.Add(comparegoodsData);
					}
				}
				else
				{
					double slot0ZhanLi = GoodsManager.GetEquipZhanLi(slot0Goods, true);
					double slot1ZhanLi = GoodsManager.GetEquipZhanLi(slot1Goods, true);
					if (slot0ZhanLi < slot1ZhanLi)
					{
						list.Add(slot0Goods);
					}
					else
					{
						list.Add(slot1Goods);
					}
				}
			}
			return list;
		}
		/// <summary>
		/// Searches worn items with Using &gt; 0, optionally limited to one BagIndex (a negative
		/// value means any slot), for the first whose category matches. Categories 9 and 10 are
		/// treated as one by mapping 10 to 9 on both sides, so a request for 10 finds a worn 9 and
		/// a request for 9 finds a worn 10.
		/// </summary>
		public static GoodsData _FindEquip(int equipCategory, int bagIndex = -1)
		{
			foreach (KeyValuePair<long, GoodsData> current in GameInstance.LocalData.RoleUsingGoodsDataList)
			{
				GoodsData value = current.Value;
				if (value != null)
				{
					if (value.Using > 0)
					{
						if (bagIndex < 0 || value.BagIndex == bagIndex)
						{
							GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(value.GoodsID);
							if (data != null)
							{
								int categoriy = data.Categoriy;
								if (10 == equipCategory)
								{
									equipCategory = 9;
								}
								if (10 == categoriy)
								{
									categoriy = 9;
								}
								if (equipCategory == categoriy)
								{
									return value;
								}
							}
						}
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Picks the bag slot (0 or 1) for goodsData using the local role's occupation. Hand-type-2
		/// and category-6 items go to an empty slot, checking slot 1 first; if both are filled they
		/// go to the slot whose worn item has the lower GetEquipZhanLi, and a tie gives 1. For
		/// example, slot 0 at 120 and slot 1 at 150 returns 0. Hand type 0 or 1 returns that value,
		/// and anything else, including a null item or missing config, returns 0.
		/// </summary>
		public static int FindOtherEquipIndex(GoodsData goodsData)
		{
			if (goodsData != null)
			{
				int occupationId = 0;
				if (Global.Data.roleData != null)
				{
					occupationId = Global.Data.roleData.OccupationID;
				}
				GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
				if (data != null)
				{
					int handType = data.GetHandType(occupationId);
					if (handType == 2 || data.Categoriy == 6)
					{
						GoodsData defenceGoodData = BagUtil.FindUsingEuip(data.Categoriy, 0);
						GoodsData attackGoodData = BagUtil.FindUsingEuip(data.Categoriy, 1);
						if (attackGoodData == null)
						{
							return 1;
						}
						if (defenceGoodData == null)
						{
							return 0;
						}
						double defenceZhanLi = GoodsManager.GetEquipZhanLi(defenceGoodData, true);
						double attackZhanLi = GoodsManager.GetEquipZhanLi(attackGoodData, true);
						if (defenceZhanLi < attackZhanLi)
						{
							return 0;
						}
						return 1;
					}
					else
					{
						if (handType == 0)
						{
							return 0;
						}
						if (handType == 1)
						{
							return 1;
						}
					}
				}
			}
			return 0;
		}
		/// <summary>
		/// Makes the same slot choice as FindOtherEquipIndex for an item looked up by database id
		/// through GetGoodsDataByDbID(goodDBId, 0). The one difference is that a hand-type-2 item
		/// outside category 6 goes to slot 1 whenever the left hand is not open.
		/// </summary>
		public static int FindEquipBagIndex(long goodDBId)
		{
			GoodsData goodsDataByDbID = GoodsManager.GetGoodsDataByDbID(goodDBId, 0);
			if (goodsDataByDbID != null)
			{
				GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsDataByDbID.GoodsID);
				if (data != null)
				{
					int occupationId = 0;
					if (Global.Data.roleData != null)
					{
						occupationId = Global.Data.roleData.OccupationID;
					}
					int handType = data.GetHandType(occupationId);
					if (handType == 2 || data.Categoriy == 6)
					{
						if (data.Categoriy != 6 && !GoodsManager.GetLeftHandOpen())
						{
							return 1;
						}
						GoodsData defenceGoodData = BagUtil.FindUsingEuip(data.Categoriy, 0);
						GoodsData attackGoodData = BagUtil.FindUsingEuip(data.Categoriy, 1);
						if (attackGoodData == null)
						{
							return 1;
						}
						if (defenceGoodData == null)
						{
							return 0;
						}
						double defenceZhanLi = GoodsManager.GetEquipZhanLi(defenceGoodData, true);
						double attackZhanLi = GoodsManager.GetEquipZhanLi(attackGoodData, true);
						if (defenceZhanLi < attackZhanLi)
						{
							return 0;
						}
						return 1;
					}
					else
					{
						if (handType == 0)
						{
							return 0;
						}
						if (handType == 1)
						{
							return 1;
						}
					}
				}
			}
			return 0;
		}
		/// <summary>
		/// Prefers the BagIndex of the compare item in the open comparison tip window when that
		/// index is 0 or 1. With no window, no compare item or any other index, it falls back to
		/// FindEquipBagIndex.
		/// </summary>
		public static int FindEquipBagIndexChange(long goodDBId)
		{
			int result = -1;
			EquipTipView equipTipView = UIViewManager.Instance.FindWindow(UIViewID.EquipTipContrast) as EquipTipView;
			if (equipTipView != null)
			{
				GoodsData comparegoodsData = equipTipView.GetComparegoodsData();
				if (comparegoodsData != null)
				{
					result = comparegoodsData.BagIndex;
				}
			}
			if (result == 0)
			{
				return 0;
			}
			if (result == 1)
			{
				return 1;
			}
			return BagUtil.FindEquipBagIndex(goodDBId);
		}
		/// <summary>
		/// True only for categories 11, 13, 16 and 19.
		/// </summary>
		public static bool GetIsShuangShouWeapon(int Categoriy)
		{
			if (Categoriy == 11 || Categoriy == 13 || Categoriy == 16 || Categoriy == 19)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns the local role's worn items in a fixed order by placing each into one of 11
		/// positions and then dropping empty positions. Items whose category has no position are
		/// left out. A later item mapped to a filled position overwrites it, so at most one item
		/// per position survives.
		/// </summary>
		public static List<GoodsData> GetSortedUsingEquipGoodsDataList()
		{
			GoodsData[] equipSlots = new GoodsData[11];
			int occupationId = 0;
			if (Global.Data.roleData != null)
			{
				occupationId = Global.Data.roleData.OccupationID;
			}
			Dictionary<long, GoodsData> usingGoodsDataList = GoodsManager.GetUsingGoodsDataList();
			using (Dictionary<long, GoodsData>.Enumerator enumerator = usingGoodsDataList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					KeyValuePair<long, GoodsData> current = enumerator.Current;
					if (current.Value != null)
					{
						GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(current.Value.GoodsID);
						if (data != null)
						{
							// Categories 11-24: hand type 1 takes position 0 and hand type 0 takes
							// position 1. Hand type 2 takes position 0 if it is free; otherwise
							// the higher GoodsID goes to position 0 and the other to position 1.
							// For example, with 2005 already at 0, an arriving 2010 moves 2005 to
							// position 1.
							if (data.Categoriy >= 11 && data.Categoriy <= 24)
							{
								int handType = data.GetHandType(occupationId);
								if (handType == 1)
								{
									equipSlots[0] = current.Value;
								}
								else
								{
									if (handType == 0)
									{
										equipSlots[1] = current.Value;
									}
									else
									{
										if (handType == 2)
										{
											if (equipSlots[0] == null)
											{
												equipSlots[0] = current.Value;
											}
											else
											{
												if (equipSlots[0].GoodsID < current.Value.GoodsID)
												{
													equipSlots[1] = equipSlots[0];
													equipSlots[0] = current.Value;
												}
												else
												{
													equipSlots[1] = current.Value;
												}
											}
										}
									}
								}
							}
							else
							{
								// Category 5 goes to position 2. The first category-6 item goes to
								// 3 and any later one to 4. Categories 0-4 go to positions 5-9,
								// and category 31 goes to position 10.
								if (data.Categoriy == 5)
								{
									equipSlots[2] = current.Value;
								}
								else
								{
									if (data.Categoriy == 6)
									{
										if (equipSlots[3] == null)
										{
											equipSlots[3] = current.Value;
										}
										else
										{
											equipSlots[4] = current.Value;
										}
									}
									else
									{
										if (data.Categoriy == 0)
										{
											equipSlots[5] = current.Value;
										}
										else
										{
											if (data.Categoriy == 1)
											{
												equipSlots[6] = current.Value;
											}
											else
											{
												if (data.Categoriy == 2)
												{
													equipSlots[7] = current.Value;
												}
												else
												{
													if (data.Categoriy == 3)
													{
														equipSlots[8] = current.Value;
													}
													else
													{
														if (data.Categoriy == 4)
														{
															equipSlots[9] = current.Value;
														}
														else
														{
															if (data.Categoriy == 31)
															{
																equipSlots[10] = current.Value;
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			List<GoodsData> list = new List<GoodsData>();
			GoodsData[] slotsInOrder = equipSlots;
			for (int i = 0; i < slotsInOrder.Length; i++)
			{
				GoodsData goodsData = slotsInOrder[i];
				if (goodsData != null)
				{
					list.Add(goodsData);
				}
			}
			return list;
		}
		/// <summary>
		/// Lists unworn items (Using == 0) in the local role's GoodsDataList whose config
		/// GoodsManager.IsEquip accepts, in list order. A null list gives an empty result.
		/// </summary>
		public static List<GoodsData> GetBagEquipGoodsDataList()
		{
			List<GoodsData> list = new List<GoodsData>();
			List<GoodsData> goodsDataList = Global.Data.roleData.GoodsDataList;
			if (goodsDataList != null)
			{
				for (int i = 0; i < goodsDataList.Count; i++)
				{
					if (goodsDataList[i] != null && goodsDataList[i].Using == 0)
					{
						GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsDataList[i].GoodsID);
						if (data != null && GoodsManager.IsEquip(data))
						{
							list.Add(goodsDataList[i]);
						}
					}
				}
			}
			return list;
		}
	}
}
