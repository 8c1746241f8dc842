/*
 * Keeps the client's registry of scene objects in static dictionaries and ticks them once per
 * frame. Add files an object by SceneID in ObjectDict, and by RoleID in SpriteList and the monster
 * and NPC sublists. Remove and RemoveSprite undo that filing. Per-frame work goes through a
 * two-stage tick list: additions and removals are queued, then applied at the start of Update
 * before the live set is rendered. Dead monster bodies and goods packs are expired separately, and
 * Clear destroys and empties everything, for example when the scene is reset.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameLogic;
using System.Text;

namespace AldaRix.GameCore
{
	public static class ObjectsManager
	{
		/// <summary>
		/// Counter appended by GetAutoObjectName; it only grows.
		/// </summary>
		static public int ObjectNameIndex = 1;
		/// <summary>
		/// NPC role IDs are this base plus the NPC config id.
		/// </summary>
		public const long NPC_ROLE_BEGIN = 2130706432L;
		static public Dictionary<long, ISceneObject> ObjectDict = new Dictionary<long, ISceneObject>();
		static public Dictionary<long, GSprite> SpriteList = new Dictionary<long, GSprite>();
		public static List<GameObject> MonsterDeathList = new List<GameObject>();
		static public Dictionary<long, MonsterSprite> TreeMonsterSpriteList = new Dictionary<long, MonsterSprite>();
		static public Dictionary<long, MonsterSprite> ColliderCaiJiMonsterSpriteList = new Dictionary<long, MonsterSprite>();
		static public Dictionary<long, NpcSprite> npcSpriteList = new Dictionary<long, NpcSprite>();
		static public Dictionary<long, GGoodsPack> GoodsPackList = new Dictionary<long, GGoodsPack>();
		static public Dictionary<long, GuanJingDianSprite> GuanJingDianList = new Dictionary<long, GuanJingDianSprite>();
		public static PaiZhaoTaskSprite PaiZhaoTaskSprite
		{
			get {
				return mPaiZhaoTaskSprite;
			}
		}
		/// <summary>
		/// At most one PaiZhaoTaskSprite is held; Add destroys the old one when a new one arrives.
		/// </summary>
		static public PaiZhaoTaskSprite mPaiZhaoTaskSprite = null;

		/// <summary>
		/// The live set rendered every Update; each key maps to itself.
		/// </summary>
		static public Dictionary<ISceneObject, ISceneObject> _IObjectsDict = new Dictionary<ISceneObject, ISceneObject>();
		/// <summary>
		/// Pending tick changes: a value equal to the key means add, and null means remove. The
		/// last write for an object in a frame wins.
		/// </summary>
		static public Dictionary<ISceneObject, ISceneObject> _IObjectActionList = new Dictionary<ISceneObject, ISceneObject>();

		#region list operate

		/// <summary>
		/// These return struct enumerators over the live dictionaries, so adding or removing
		/// entries while one is in use throws InvalidOperationException.
		/// </summary>
		static public Dictionary<long, ISceneObject>.Enumerator GetEnumerator()
		{
			return ObjectDict.GetEnumerator();
		}

		static public Dictionary<long, GSprite>.Enumerator GetSpriteEnumerator()
		{
			return SpriteList.GetEnumerator();
		}

        static public Dictionary<long, MonsterSprite>.Enumerator GetTreeMonsterSpriteEnumerator()
		{
			return TreeMonsterSpriteList.GetEnumerator();
		}

        static public Dictionary<long, MonsterSprite>.Enumerator GetColliderCaiJiMonsterSpriteEnumerator()
		{
			return ColliderCaiJiMonsterSpriteList.GetEnumerator();
		}

		static public Dictionary<long, NpcSprite>.Enumerator GetNpcSpriteEnumerator()
		{
			return npcSpriteList.GetEnumerator();
		}
		
		static public Dictionary<long, GuanJingDianSprite>.Enumerator GetGuanJingDianEnumerator()
		{
			return GuanJingDianList.GetEnumerator();
		}

		public static void AddToTickList(ISceneObject obj)
		{	
			ObjectsManager._IObjectActionList[obj] = obj;	
		}

		public static void RemoveFromTickList(ISceneObject obj)
		{
			// Removal is recorded as a null value, not deleted, so Update can tell it apart from
			// an add.
			ObjectsManager._IObjectActionList[obj] = null;	
		}

		public static void Update()
		{
			try
			{
				// Applying queued changes before the render loop keeps _IObjectsDict unchanged
				// while it is enumerated. If AddToTickList and then RemoveFromTickList run in the
				// same frame, the stored null wins and the object is not rendered.
				if (_IObjectActionList.Count > 0)
				{	
					Dictionary<ISceneObject, ISceneObject>.Enumerator iter = _IObjectActionList.GetEnumerator();
					while (iter.MoveNext())
					{	
						if (iter.Current.Value == null)
							_IObjectsDict.Remove(iter.Current.Key);
						else
							_IObjectsDict[iter.Current.Key] = iter.Current.Value;
					}
					_IObjectActionList.Clear();
				}

				Dictionary<ISceneObject, ISceneObject>.Enumerator iter1 = _IObjectsDict.GetEnumerator();
				while( iter1.MoveNext())
				{
					ISceneObject obj = iter1.Current.Key;
					if (obj != null)
					{
						obj.OnFrameRender();
					}
				}				
				
				// Live packs are rendered; null or destroyed packs are noted by key. Only the last
				// noted key is removed in each call, so several dead packs take several calls to
				// clear.
				if (GoodsPackList.Count > 0)
				{
					long id = -1;
					Dictionary<long, GGoodsPack>.Enumerator goodsIter = GoodsPackList.GetEnumerator();
					while(goodsIter.MoveNext())
					{
						if (goodsIter.Current.Value != null && !goodsIter.Current.Value.HasDestroy())
							goodsIter.Current.Value.OnFrameRender();
						else
							id = goodsIter.Current.Key;
					}
					
					if(id >= 0)
					{
						GoodsPackList.Remove(id);
					}
				}
			}
			catch(System.Exception e)
			{
				ZalbeRia.Debug.LogException(e);
			}
		}

		public static void UpdateDeadBodies()
		{
			// Iterates backward so RemoveAt does not shift entries that have not been visited yet.
			// Each body's tag is compared with Time.milliseconds as a deadline: once the clock
			// passes it, the body is destroyed.
			if(MonsterDeathList.Count > 0)
			{
				for(int i = MonsterDeathList.Count - 1; i >= 0; --i)
				{
					GameObject obj = MonsterDeathList[i];
					if(!obj)
					    MonsterDeathList.RemoveAt(i);
					else if(Time.milliseconds > obj.tag)
					{
						obj.Destroy();
						MonsterDeathList.RemoveAt(i);
					}
				}
			}
		}

		public static void Clear()
		{
			// Destroys from a copied list, so the loop does not depend on ObjectDict staying
			// unchanged while each Destroy runs.
			if(ObjectDict.Count > 0)
			{
				List<ISceneObject> objs = new List<ISceneObject>(ObjectDict.Values);
				for(int i = 0; i < objs.Count; ++i)
				{
					if(objs[i] != null)
						objs[i].Destroy();
				}
			}

			if(MonsterDeathList.Count > 0)
			{
				for(int i = 0; i < MonsterDeathList.Count; ++i)
				{
					MonsterDeathList[i].Destroy();
				}
			}

			if(GoodsPackList.Count > 0)
			{
				Dictionary<long, GGoodsPack>.Enumerator goodsIter = GoodsPackList.GetEnumerator();
				while(goodsIter.MoveNext())
				{
					if (goodsIter.Current.Value != null)
					{
						goodsIter.Current.Value.Destroy();
					}
				}
			}

			// Every registry and the tick lists are emptied after destruction, so nothing
			// destroyed above can be ticked or found again.
			MonsterDeathList.Clear();
			ObjectDict.Clear();
			SpriteList.Clear();
			GoodsPackList.Clear();
			TreeMonsterSpriteList.Clear();
			ColliderCaiJiMonsterSpriteList.Clear();
			npcSpriteList.Clear();
			GuanJingDianList.Clear();
			_IObjectActionList.Clear();
			_IObjectsDict.Clear();

			if(mPaiZhaoTaskSprite != null)
			{
				mPaiZhaoTaskSprite.Destroy();
				mPaiZhaoTaskSprite = null;
			}
		}

		static public ISceneObject FindObject(long sceneID)
		{
			ISceneObject obj = null;
			ObjectDict.TryGetValue(sceneID, out obj);
			return obj;
		}

		static public GSprite FindSprite(long id)
		{
			GSprite sprite = null;
			SpriteList.TryGetValue(id, out sprite);

			return sprite;
		}

		/// <summary>
		/// Linear scan of SpriteList that returns the first monster with a matching ExtensionID, in
		/// dictionary order, or null.
		/// </summary>
		static public GSprite FindMonsterByExtensionID(int monsterID)
		{
			Dictionary<long, GSprite>.Enumerator iter = SpriteList.GetEnumerator();
			while (iter.MoveNext())
			{
                if (iter.Current.Value == null)
                {
                    continue;
                }
				
				if (iter.Current.Value.SpriteType == GSpriteTypes.Monster && iter.Current.Value.ExtensionID == monsterID)
				return iter.Current.Value;
			}
			return null;
		}

		static public GGoodsPack FindGoodsPack(long id)
		{
			GGoodsPack goodsPack = null;
			GoodsPackList.TryGetValue(id, out goodsPack);
			
			return goodsPack;
		}
		
		static public GuanJingDianSprite FindGuanJingDian(int id)
		{
			// The lookup key is a fixed base plus id, matching the SceneID keys filled by Add; for
			// example, id 3 gives 2135449603.
			long lGuanJingDianID = 2135449600 + id;
			GuanJingDianSprite gSprite = null;
			GuanJingDianList.TryGetValue(lGuanJingDianID, out gSprite);
			
			return gSprite;
		}

		static public void AddDeathMonster(GameObject monster)
		{
			if(monster)
			{
				MonsterDeathList.Add(monster);
			}
		}

		/// <summary>
		/// Keyed by RoleID, but the GuanJingDian and ObjectDict entries are removed by the sprite's
		/// SceneID, since Add files them under that key. Unlike Remove, this also destroys the
		/// sprite.
		/// </summary>
		static public bool RemoveSprite(long id)
		{
			GSprite sprite = null;
			if(SpriteList.TryGetValue(id, out sprite))
			{
				SpriteList.Remove(id);
				TreeMonsterSpriteList.Remove(id);
				ColliderCaiJiMonsterSpriteList.Remove(id);
				npcSpriteList.Remove(id);
				GuanJingDianList.Remove(sprite.SceneID);
				ObjectDict.Remove(sprite.SceneID);
                sprite.Destroy();
                return true;
			}

            return false;
		}

		static public bool Add(ISceneObject theObject)
		{
			// A SceneID collision is logged and rejected before any secondary list is touched.
			if(ObjectDict.ContainsKey(theObject.SceneID))
			{
				Debug.LogError("ISceneObject ID冲突 " + theObject.Name + " | " + theObject.SceneID);
				return false;
			}
			ObjectDict.Add(theObject.SceneID, theObject);

			MonsterSprite Monster = theObject as MonsterSprite;
			if(Monster != null)
			{
				MonsterTypes nMonsterType = Monster.MonsterType;
                // The tree-monster check comes first, so a monster in the tree list never also
                // enters the collision list.
                if (MonsterTypeBehaviour.IsInTreeMonsterList((int)nMonsterType))
                {
                    TreeMonsterSpriteList.Add(Monster.RoleID, Monster);
                }
                else if (nMonsterType == MonsterTypes.CollisionCaiJi)
                {
                    ColliderCaiJiMonsterSpriteList.Add(Monster.RoleID, Monster);
                }

				if(nMonsterType == MonsterTypes.ConstellationMonster || nMonsterType == MonsterTypes.GoldenArmyCS)
				{
					GameLogic.ConstellationHotfixGameInterface.SetConstellationMonsterVisibility(Monster);
				}
			}

            NpcSprite Npc = theObject as NpcSprite;
            if (Npc != null)
            {
                npcSpriteList.Add(Npc.RoleID, Npc);
            }
			
			GuanJingDianSprite GuanJingDian = theObject as GuanJingDianSprite;
			if (GuanJingDian != null)
            {
				GuanJingDianList.Add(GuanJingDian.SceneID, GuanJingDian);
            }

			PaiZhaoTaskSprite task = theObject as PaiZhaoTaskSprite;
			if(task != null)
			{
				if(mPaiZhaoTaskSprite != null)
					mPaiZhaoTaskSprite.Destroy();
				mPaiZhaoTaskSprite = task;
			}

			GSprite gSprite = theObject as GSprite;
			if (gSprite != null)
			{
				// A RoleID collision is logged but still returns true. The object stays in
				// ObjectDict and any sublists, and SpriteAdd is not raised.
				if (SpriteList.ContainsKey(gSprite.RoleID))
				{
					Debug.LogError("GSprite.RoleID冲突 " + gSprite.RoleID);
					return true;
				}

				SpriteList.Add(gSprite.RoleID, gSprite);
                // SpriteAdd is raised only after the sprite is in SpriteList, so handlers can find
                // it.
                GameLogic.UIEventCenter.Instance.Execute(GameLogic.EventType.SpriteAdd);
			}
			return true;
		}

		static public void AddGGoodsPack(ISceneObject theObject)
		{
            GGoodsPack gSprite = theObject as GGoodsPack;
            if (gSprite != null)
            {
                // A pack whose SceneID is already registered is ignored silently.
                if (GoodsPackList.ContainsKey(gSprite.SceneID))
                {
                    return;
                }
                GoodsPackList.Add(gSprite.SceneID, gSprite);
            }
		}

		/// <summary>
		/// Deletes registry entries only, without destroying the object or touching the tick lists.
		/// ObjectDict and GuanJingDianList entries are dropped by SceneID, the others by RoleID.
		/// </summary>
		static public void Remove(ISceneObject theObject)
		{
			ObjectDict.Remove(theObject.SceneID);

			GuanJingDianSprite GuanJingDian = theObject as GuanJingDianSprite;
			if (GuanJingDian != null)
            {
				GuanJingDianList.Remove(GuanJingDian.SceneID);
            }

			GSprite gSprite = theObject as GSprite;
			if(gSprite == null)
				return;

			if (TreeMonsterSpriteList.ContainsKey(gSprite.RoleID))
			{
				TreeMonsterSpriteList.Remove(gSprite.RoleID);
			}

            if (ColliderCaiJiMonsterSpriteList.ContainsKey(gSprite.RoleID))
            {
                ColliderCaiJiMonsterSpriteList.Remove(gSprite.RoleID);
            }

			if (npcSpriteList.ContainsKey(gSprite.RoleID))
			{
				npcSpriteList.Remove(gSprite.RoleID);
			}

			SpriteList.Remove(gSprite.RoleID);
		}

		public static string GetAutoObjectName(string preName)
		{
			// For example, preName "Tree" with the counter at 1 gives "Tree_ObjName_1", and the
			// counter moves to 2.
			return new StringBuilder(preName).Append("_ObjName_").Append(ObjectNameIndex++).ToString();
		}

		public static GSprite FindNpcSprite(int extensionID)
		{
			// The literal equals NPC_ROLE_BEGIN, so extensionID 5 looks up RoleID 2130706437 in
			// SpriteList.
			long ID = 2130706432L + extensionID;
			GSprite gSprite = null;
			SpriteList.TryGetValue(ID, out gSprite);
			return gSprite;
		}

		public static Dictionary<long, GGoodsPack> GetAllGoodsPack()
		{
			// Returns the live dictionary, not a copy.
			return GoodsPackList;
		}

		#endregion
	}
}
