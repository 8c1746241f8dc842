/*
 * Manages pooled overhead widgets for fly game monsters, each showing a life bar and a name.
 * Entries are keyed by the monster's RoleID. Show and update calls create entries or refresh them,
 * and visible life bars are capped at 99 in total and names at 99 per monsterID. The per-frame
 * Update removes entries whose hideTime has passed or whose monster is gone or dead. It resets
 * each one's widgets and returns it to the pool. The counts are kept in step through the
 * lifeBarCounted and nameCounted flags. All state is static, and Clear destroys every widget
 * object and resets it.
 */
using AldaRix.GameCore;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.FlyGame
{
    public class FlyGameMonsterInfoManager
    {


        static readonly int MaxMonsterLifeBarCount = 99;
        static readonly int MaxMonsterNameCount = 99;

        /// <summary>
        /// A global show toggle. It is applied to each new entry and, through ShowMonsterHeadInfo,
        /// to existing ones.
        /// </summary>
        public static bool IsShowMonsterHeadInfo = true;

        private static Dictionary<long, MonsterInfoObj> mActiveHeadInfos = new Dictionary<long, MonsterInfoObj>();
        private static List<MonsterInfoObj> mHeadInfoPool = new List<MonsterInfoObj>(16);
        /// <summary>
        /// Entries are collected here during enumeration, because the dictionary cannot be changed
        /// while it is being enumerated.
        /// </summary>
        private static List<MonsterInfoObj> mTempRemoveList = new List<MonsterInfoObj>(16);
        /// <summary>
        /// Number of life bars now shown across all entries.
        /// </summary>
        private static int VisibleLifeBar = 0;
        /// <summary>
        /// Number of visible names per monsterID. An ID is removed once its count would drop to
        /// zero.
        /// </summary>
        private static Dictionary<long, int> VisibleMonsterNames = new Dictionary<long, int>();


        public static void ShowMonsterInfo(FlyGameMonster sprite)
        {
            // Skipped when there is no sprite, no 3D object, or no remaining life.
            if (sprite == null || null == sprite.The3DGameObject || sprite.VLife <= 0)
                return;

            MonsterInfoObj headInfo;
            if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out headInfo))
            {        
                    ShowValue(headInfo, sprite);                
            }
            else
            {
                MonsterInfoObj info = GetMonsterHeadInfo();
                // The entry is registered before any widget is set up.
                mActiveHeadInfos.Add(sprite.RoleID, info);
                info.roleID = sprite.RoleID;
                info.monsterID = sprite.ExtensionID;


                bool show = ShowLifeBar(sprite);
                if (show)
                {
                    VisibleLifeBar++;
                    info.lifeBarCounted = true;
                    info.lifeBar.Visibility = UIVisibility.Visible;
                }

                bool isShowName = ShowMonsterName(sprite, info.monsterID);

                if (isShowName)
                {
                    // This increment relies on ShowMonsterName having added a zero entry for a new
                    // ID.
                    VisibleMonsterNames[info.monsterID]++;
                    info.nameCounted = true;
                    InitNameLabel(info, sprite);                   
                }


                // A positive ShowBlood keeps the entry forever. Otherwise it expires five seconds
                // from now unless it is refreshed.
                if (sprite.ShowBlood > 0)
                    info.hideTime = int.MaxValue;
                else
                    info.hideTime = Time.milliseconds + 5000;
                
                info.obj.cachedTransform.AttachTo(sprite.RootTrans, EAttachMethod.SnapToTarget);
                // Places the widget BodyHeight above the monster's root along local z.
                // UpdateYOffset applies the same rule later.
                info.obj.cachedTransform.localPosition = new Vector3(0, 0, sprite.BodyHeight);

                ShowValue(info, sprite);
                info.widgetComponent.SetVisible(IsShowMonsterHeadInfo, false);
            }
        }
     
        public static void ShowValue(MonsterInfoObj headInfo, FlyGameMonster sprite)
        {
            // The bar's fill is life over max life. For example, 300 of 1200 gives 0.25.
            float lifepercentage = (float)sprite.VLife / (float)sprite.VLifeMax;
            headInfo.lifeBar.value = lifepercentage;
        }


        /// <summary>
        /// An untracked monster gets an entry only when forceShow is set. For a tracked one, a
        /// hidden bar is shown only when forced and the cap allows it. A visible bar is refreshed
        /// and its expiry extended, and a name that is still hidden is tried again on every call.
        /// </summary>
        public static void UpdateMonsterLife(FlyGameMonster sprite, bool forceShow)
        {
            if (sprite == null || sprite.VLife <= 0)
                return;

            MonsterInfoObj headInfo;

            //没进头顶信息表
            if (!mActiveHeadInfos.TryGetValue(sprite.RoleID, out headInfo))
            {
                if (forceShow)
                    ShowMonsterInfo(sprite);
            }
            else
            {
                UIVisibility visible = headInfo.lifeBar.Visibility;
                if (visible != UIVisibility.Visible && forceShow)
                {
                    bool show = ShowLifeBar(sprite);
                    if (show)
                    {
                        VisibleLifeBar++;

                        headInfo.lifeBar.Visibility = UIVisibility.Visible;
                        headInfo.lifeBarCounted = true;
                        visible = UIVisibility.Visible;
                    }
                }

                if (visible == UIVisibility.Visible)
                {
                    ShowValue(headInfo, sprite);
                    if (sprite.ShowBlood > 0)
                        headInfo.hideTime = int.MaxValue;
                    else
                        headInfo.hideTime = Time.milliseconds + 5000;
                }

                //没名字，要加
                if (headInfo.nameLabel.Visibility != UIVisibility.Visible)
                {
                    bool isShowName = ShowMonsterName(sprite, headInfo.monsterID);

                    if (isShowName)
                    {
                        VisibleMonsterNames[headInfo.monsterID]++;
                        headInfo.nameCounted = true;
                        InitNameLabel(headInfo, sprite);
                    }
                }
            }
        }


        public static void UpdateYOffset(FlyGameMonster sprite)
        {
            MonsterInfoObj headInfo;
            if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out headInfo))
            {
                headInfo.obj.cachedTransform.localPosition = new Vector3(0, 0, sprite.BodyHeight);
            }
        }

        public static void UpdateNameColor(FlyGameMonster sprite)
        {
            MonsterInfoObj headInfo;
            if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out headInfo))
            {
                if (headInfo.nameLabel)
                    headInfo.nameLabel.SetColor(GetNPCMonsterName(sprite));
            }
        }

        /// <summary>
        /// Returns the "MonsterNameColor" string from the unified config. The sprite argument is
        /// not used.
        /// </summary>
        public static string GetNPCMonsterName(FlyGameMonster sprite)
        {
            string colorStr = AldaRix.GameLogic.UnifiedConfig.SpecialPara.GetStringData("MonsterNameColor");
            return colorStr;
        }

        public static void SetSelection(long roleID, bool show, bool isManual)
        {
        }

        public static void Update()
        {
            // Entries are only marked in this pass and are removed after it.
            var iter = mActiveHeadInfos.GetEnumerator();
            while (iter.MoveNext())
            {
                var info = iter.Current.Value;
                
                if (Time.milliseconds >= info.hideTime)
                {
                    mTempRemoveList.Add(info);
                    continue;
                }
                FlyGameMonster sprite;
                FlyGameScene.Instance.Contex.Monsters.TryGetValue(iter.Current.Key, out sprite);
                if (sprite == null || sprite.VLife <= 0)
                {
                    mTempRemoveList.Add(info);
                    continue;
                }
            }

            if (mTempRemoveList.Count > 0)
            {
                for (int i = 0; i < mTempRemoveList.Count; i++)
                {
                    MonsterInfoObj info = mTempRemoveList[i];

                    if (null == info)
                        continue;

                    mActiveHeadInfos.Remove(info.roleID);
                    ReleaseHeadInfo(info);
                    // Entries whose object has lost its transform are dropped and not pooled.
                    if (info.obj != null && info.obj.cachedTransform != null)
                    {
                        mHeadInfoPool.Add(info);
                    }
                }
                mTempRemoveList.Clear();
            }
        }

        /// <summary>
        /// Takes the last pooled entry, so removing it from the list shifts nothing. A new one is
        /// built only when the pool is empty.
        /// </summary>
        private static MonsterInfoObj GetMonsterHeadInfo()
        {
            MonsterInfoObj info = null;
            if (mHeadInfoPool.Count > 0)
            {
                info = mHeadInfoPool[mHeadInfoPool.Count - 1];
                mHeadInfoPool.RemoveAt(mHeadInfoPool.Count - 1);
            }
            else
            {
                info = MonsterInfoObj.GetNew();
            }

            return info;
        }

        /// <summary>
        /// 显示名字
        /// </summary>
        public static void InitNameLabel(MonsterInfoObj headInfo, FlyGameMonster sprite)
        {
            headInfo.nameLabel.Visibility = UIVisibility.Visible;
            headInfo.nameLabel.text = sprite.VSName;
            headInfo.nameLabel.SetColor(GetNPCMonsterName(sprite));           
            // The life bar gets the same configured color as the name.
            headInfo.lifeBar.SetColor(GetNPCMonsterName(sprite));
        }

        public static void ReleaseHeadInfo(MonsterInfoObj headInfo)
        {
            // Without a transform the widgets cannot be reset. Returning early still releases the
            // counters recorded for this entry.
            if (headInfo == null || headInfo.obj == null || headInfo.obj.cachedTransform == null)
            {
                Debug.LogError("程序检查！！！ReleaseHeadInfo  obj==null");
                if (headInfo != null)
                    ReleaseCounters(headInfo);
                return;
            }
            // Counters go down only for widgets still shown, so a repeated release does not count
            // twice.
            if (headInfo.lifeBar.Visibility == UIVisibility.Visible)
            {
                headInfo.lifeBar.Visibility = UIVisibility.Hidden;
                VisibleLifeBar--;
                headInfo.lifeBarCounted = false;
            }
            headInfo.circleProcessBarPanel.Visibility = UIVisibility.Hidden;
            if (headInfo.nameLabel.Visibility == UIVisibility.Visible)
            {
                headInfo.nameLabel.Visibility = UIVisibility.Hidden;
                // With a count of 3 this leaves 2. With a count of 1 the ID is removed, so the
                // dictionary keeps only IDs with at least one visible name.
                var count = VisibleMonsterNames[headInfo.monsterID];
                if (count > 1)
                    VisibleMonsterNames[headInfo.monsterID] = count - 1;
                else
                    VisibleMonsterNames.Remove(headInfo.monsterID);
                headInfo.belongingLabel.Visibility = UIVisibility.Hidden;
                headInfo.nameCounted = false;
            }
            

            // Resets the bar to full so a reused entry does not flash an old value.
            headInfo.lifePercentage = 1f;
            headInfo.lifeBar.value = 1f;


            if (headInfo.obj.cachedTransform != null)
            {
                headInfo.obj.cachedTransform.Detach();
            }

            headInfo.leftAutoSelection.Visibility = UIVisibility.Hidden;
            headInfo.rightAutoSelection.Visibility = UIVisibility.Hidden;
            headInfo.leftManualSelection.Visibility = UIVisibility.Hidden;
            headInfo.rightManualSelection.Visibility = UIVisibility.Hidden;
        }

        /// <summary>
        /// Releases counts by the recorded flags instead of widget visibility, because the widgets
        /// cannot be reached here.
        /// </summary>
        private static void ReleaseCounters(MonsterInfoObj headInfo)
        {
            if (headInfo.lifeBarCounted)
            {
                headInfo.lifeBarCounted = false;
                VisibleLifeBar--;
            }
            if (headInfo.nameCounted)
            {
                headInfo.nameCounted = false;
                int count;
                if (VisibleMonsterNames.TryGetValue(headInfo.monsterID, out count) && count > 1)
                    VisibleMonsterNames[headInfo.monsterID] = count - 1;
                else
                    VisibleMonsterNames.Remove(headInfo.monsterID);
            }
        }

        /// <summary>
        /// Checks only the global count, and the sprite is not used. A true result obliges the
        /// caller to increment VisibleLifeBar.
        /// </summary>
        public static bool ShowLifeBar(FlyGameMonster sprite)
        {
            if (VisibleLifeBar >= MaxMonsterLifeBarCount)
                return false;

            return true;
        }

        /// <summary>
        /// Adds a zero entry for an unseen ID so that the caller's indexer increment works. For
        /// example, a first name for ID 7 stores 7→0 and returns true, and the caller then makes it
        /// 1.
        /// </summary>
        public static bool ShowMonsterName(FlyGameMonster sprite, int monsterID)
        {           
            int count;
            if(VisibleMonsterNames.TryGetValue(monsterID, out count))
            {
                if (count >= MaxMonsterNameCount)
                    return false;
            }
            else
                VisibleMonsterNames.Add(monsterID, 0);

            return true;
        }


        /// <summary>
        /// Stores the flag for entries made later and applies it now to every active entry.
        /// </summary>
        public static void ShowMonsterHeadInfo(bool show)
        {
            IsShowMonsterHeadInfo = show;
            var iter = mActiveHeadInfos.GetEnumerator();
            while (iter.MoveNext())
            {
                var info = iter.Current.Value;
                info.widgetComponent.SetVisible(show, false);
           }
        }

        /// <summary>
        /// Pooled and active objects are destroyed before the collections are cleared, and both
        /// counters go back to zero.
        /// </summary>
        public static void Clear()
        {
            for (int i = 0; i < mHeadInfoPool.Count; i++)
            {
                if (mHeadInfoPool[i].obj != null)
                {
                    mHeadInfoPool[i].obj.Destroy();
                    mHeadInfoPool[i].obj = null;
                }

            }

            var iter = mActiveHeadInfos.GetEnumerator();
            while (iter.MoveNext())
            {
                var info = iter.Current.Value;
                if (info.obj != null)
                {
                    info.obj.Destroy();
                    info.obj = null;
                }
            }

            if (mTempRemoveList.Count > 0)
            {
                Debug.LogError("永远不可能进来");
            }

            mActiveHeadInfos.Clear();
            mHeadInfoPool.Clear();
            mTempRemoveList.Clear();
            VisibleLifeBar = 0;
            VisibleMonsterNames.Clear();
        }

        /// <summary>
        /// The dictionary is keyed by role ID, so the argument is looked up as a role ID.
        /// </summary>
        public static void ShowSomeoneHeadInfo(long MonsterID,bool show)
        {
            if (mActiveHeadInfos.ContainsKey(MonsterID))
            {
                mActiveHeadInfos[MonsterID].widgetComponent.SetVisible(show, false);
            }
        }

        static string RedBlood = ""; 
        static string GreenBlood = ""; 
        /// <summary>
        /// The bar turns red when the monster's master is an Other sprite with PK points, an
        /// enemy-list entry or IsDiRen set. Otherwise it is green. Both colors are read from config
        /// when either one is still empty.
        /// </summary>
        public static void UpdateBarColor(MonsterSprite sprite)
        {
            long ownerID = 0;
            if (sprite != null && sprite.MData != null)
            {
                ownerID = sprite.MData.MasterRoleID;                
            }


            bool isRedBlood = false;
            RoleSpriteBase otherSprite = ObjectsManager.FindSprite(ownerID) as RoleSpriteBase;

            if (otherSprite != null)
            {
                if (otherSprite.SpriteType == GSpriteTypes.Other)
                {
                    if (otherSprite.CurRoleData.PKPoint > 0)
                    {
                        isRedBlood = true;
                    }


                    Dictionary<long, Server.Data.FriendData> dict = AldaRix.GameLogic.FriendHotfixGameInterface.GetFriendDataByFriendType(FriendType.FRT_ENEMY);
                    if (dict!=null && dict.ContainsKey(otherSprite.RoleID))
                    {
                        isRedBlood = true;
                    }

                    if(otherSprite.IsDiRen)
                    {
                        isRedBlood = true;
                    }
                }
            }
            

            MonsterInfoObj headInfo;
            if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out headInfo))
            {
                if(string.IsNullOrEmpty(RedBlood)||string.IsNullOrEmpty(GreenBlood))
                {
                    RedBlood = AldaRix.GameLogic.UnifiedConfig.SpecialPara.GetStringData("RedBlood");
                    GreenBlood = AldaRix.GameLogic.UnifiedConfig.SpecialPara.GetStringData("GreenBlood");
                }

                if (headInfo != null && headInfo.widgetComponent!=null)
                    headInfo.lifeBar.SetColor(isRedBlood ? RedBlood : GreenBlood);
            }
        }



        public class MonsterInfoObj
        {
            public long roleID;
            public int monsterID;
            public int hideTime;
            public GameObject obj;
            public TMWidgetComponent widgetComponent;
            public TMTextBlock nameLabel;
            public TMTextBlock belongingLabel;
            public ProgressBar lifeBar;
            public TMImage circleProcessBar;
            public CanvasPanel circleProcessBarPanel;
            public PrefabWidget leftAutoSelection;
            public PrefabWidget rightAutoSelection;
            public PrefabWidget leftManualSelection;
            public PrefabWidget rightManualSelection;

            public float lifePercentage;
            /// <summary>
            /// Set while this entry holds one of VisibleLifeBar's counts. nameCounted does the same
            /// for VisibleMonsterNames.
            /// </summary>
            public bool lifeBarCounted;
            public bool nameCounted;

            /// <summary>
            /// Counts the entries GetNew has created.
            /// </summary>
            static int infoCount = 0;

            /// <summary>
            /// Builds the prefab and finds its child widgets by name. It starts with the bar, name,
            /// progress panel and belonging label hidden.
            /// </summary>
            public static MonsterInfoObj GetNew()
            {
                MonsterInfoObj info = new MonsterInfoObj();
                info.obj = GameObject.InstantiatePrefab("/Game/Prefabs/MonsterInfoActor.MonsterInfoActor_C");

                infoCount++;

                info.widgetComponent = info.obj.GetComponent<TMWidgetComponent>();
                info.nameLabel = info.widgetComponent.FindWidgetByName("_TMText_Name") as TMTextBlock;
                info.lifeBar = info.widgetComponent.FindWidgetByName("HP") as ProgressBar;
                info.belongingLabel = info.widgetComponent.FindWidgetByName("Belonging") as TMTextBlock;
                info.circleProcessBar = info.widgetComponent.FindWidgetByName("CircleProcessBar") as TMImage;
                info.circleProcessBarPanel = info.widgetComponent.FindWidgetByName("CircleProcessBarPanel") as CanvasPanel;
                info.leftAutoSelection = info.widgetComponent.FindWidgetByName("AutoSelection_left") as PrefabWidget;
                info.rightAutoSelection = info.widgetComponent.FindWidgetByName("AutoSelection_right") as PrefabWidget;
                info.leftManualSelection = info.widgetComponent.FindWidgetByName("ManualSelection_left") as PrefabWidget;
                info.rightManualSelection = info.widgetComponent.FindWidgetByName("ManualSelection_right") as PrefabWidget;

                info.lifeBar.Visibility = UIVisibility.Hidden;
                info.nameLabel.Visibility = UIVisibility.Hidden;
                info.circleProcessBarPanel.Visibility = UIVisibility.Hidden;
                info.belongingLabel.Visibility = UIVisibility.Hidden;

                info.lifePercentage = 1;

                return info;
            }
        }
    }
}
