/*
 * Draws a radar-style minimap around the leader. It turns world coordinates into slot positions on
 * the icon container and shows icons for teleports, NPCs, other roles, monsters, rare crystals,
 * fog-site key holders and an under-city boss marker. The constructor looks up its widgets,
 * registers for the refresh event and prebuilds capped pools of monster and other-role icons.
 * Reset then reloads the map settings and rebuilds every icon set, and Close releases them and
 * unregisters. Update recenters the map only after the leader moves far enough and reruns range
 * checks only after the slot moves. Moving icons are refreshed in groups chosen by frame count, so
 * each one is updated on a fixed share of calls.
 */
using FlatBuffers;
using Framework;
using Framework.Hotfix;
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRia;
using PELLAREX;
using Server.Data;
using AldaRix;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.GameLogic;
using AldaRix.Grid;
using AldaRix.Network;

namespace AldaRix.GameLogic
{
    public class SmartMap
    {
    	public PrefabWidget mMainWindow;
    	public CanvasPanel mmapcontainer;
        public Widget m_Arrow;
        public CanvasPanel m_RTopMapPointRoot;
        public TextBlock m_MapNameTxt;
        public TMButton m_Btn;
        /// <summary>
        /// Set by the constructor and cleared by Close, so a later-constructed map replaces
        /// whichever one was here before.
        /// </summary>
        public static SmartMap Instance = null;

        public TMImage m_MapImage;
        public CanvasPanel m_panleVisibilityArea;
        public TMImage m_PoisonRangeImg;
        public HotfixObject changeParallelObj;
		public CanvasPanel m_RootPanel;

        /// <summary>
        /// Half of Panel_VisiblityArea's slot size, captured in Reset. An icon counts as in range
        /// only when its offset from the leader slot is strictly inside this on both axes.
        /// </summary>
        public Vector2 VisibleAreaHalfSize
        {
            get { return mVisibleAreaHalfSize; }
        }

        /// <summary>
        /// Recomputed in Update only after the leader has moved more than 50 world units on some
        /// axis, so it can lag behind small movements.
        /// </summary>
        public Vector2 LeaderSlotPos
        {
            get { return mLeaderSlotPos; }
        }

        /// <summary>
        /// Lazily fetched: the cache is refilled from the scene whenever it is null or its
        /// RootTrans has gone, and it stays stale or null if the scene has no leader.
        /// </summary>
        public LeaderSprite Leader
        {
            get
            {
                if ( mLeaderSprite == null ||  mLeaderSprite.RootTrans == null)
                {
                    if (GameInstance.Game != null && GameInstance.Game.GameScene != null && GameInstance.Game.GameScene.Leader != null)
                    {
                        mLeaderSprite = GameInstance.Game.GameScene.Leader;
                    }
                }
                return mLeaderSprite;
            }
        }
        

        /// <summary>
        /// Wires the named child widgets, the map button and the refresh event, and fills the local
        /// icon pools. It calls Reset last, because Reset needs the group lists and pools built
        /// here.
        /// </summary>
        public SmartMap( PrefabWidget _p)
        {
            Instance = this;
            mMainWindow = _p;
			m_RootPanel = mMainWindow.GetWidgetByName("Map") as CanvasPanel;
			mmapcontainer = mMainWindow.GetWidgetByName("mapcontainer") as CanvasPanel;
            m_Arrow = mMainWindow.GetWidgetByName("arrow");
            m_MapImage = mMainWindow.GetWidgetByName("mapbg") as TMImage;
            m_RTopMapPointRoot = mMainWindow.GetWidgetByName("iconcontainer") as CanvasPanel;
            m_MapNameTxt = mMainWindow.GetWidgetByName("mapName") as TextBlock;
            m_Btn = mMainWindow.GetWidgetByName("mapbtn") as TMButton;
            m_panleVisibilityArea = mMainWindow.GetWidgetByName("Panel_VisiblityArea") as CanvasPanel;
            m_PoisonRangeImg = mMainWindow.GetWidgetByName("Image_Poison") as TMImage;
            
            changeParallelObj = HotfixManager.Instance.Instantiate("AldaRix.GameLogic.ParallelSceneShowWidget", mMainWindow);

            // A tap opens the area map only when the current map's settings allow it; a map code
            // missing from the config does nothing.
            m_Btn.OnClick = ()=>
            {
                SettingMapVO setMap = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);
                if (setMap == null || !setMap.IsShowAreaMapG)
                {
                    return;
                }

                MapModule module = ModuleManager.Instance.GetUILogic<MapModule>();

                if (module != null)
                {
                    module.OpenAreaMap(MapModule.AreaMapOpenWay.Normal);
                }
            };
            
            // Close removes this registration; Reset leaves it in place.
            UIEventCenter.Instance.RegisterObserver(EventType.NoticeSmartMap, RefreshSmartMap);
    
		
			// Caps how many monster icons can be on screen at once: 15 when DeviceRank is above 0,
			// otherwise 5. When the pool runs dry, extra monsters in range get no icon.
			mMaxMonsterPointCount =  QualityManager.DeviceRank >0 ?15:5;
            // Every group list must exist before AddMonster or UpdateMonsters index into it by id
            // or frame.
            for (int i = 0; i < UpdateGroupCount; i++)
			{
				mMonsterUpdateGroups[i] = new List<SpritePointItem>();
			}
			// These icons are attached to the container once here and afterwards only move between
			// the pool, the temp list and items. They are never handed to the shared
			// GRadarMapPoint pool.
			for (int i = 0; i < mMaxMonsterPointCount; ++i)
			{
				var ptitem = new GRadarMapPoint();
				m_RTopMapPointRoot.AddChild(ptitem.PrefabWidget);
				ptitem.PrefabWidget.SetAlignment(0.5f,0.5f);
				ptitem.PointType = MapPointType.Monster;
				ptitem.IsInVisibleArea = false;
				ptitem.IsInvalide = false;
				mMonsterPointPool.Add(ptitem);
			}



			// Same device-rank cap as for monsters, applied to the icons of other roles.
			mMaxOtherRolePointCount =  QualityManager.DeviceRank >0 ?15:5;
			for (int i = 0; i < UpdateOtheRoleGroupCount; ++i)
			{
				mOtherRoleUpdateGroups[i] = new List<SpritePointItem>();
			}
			for (int i = 0; i < mMaxOtherRolePointCount; ++i)
			{
				var ptitem = new GRadarMapPoint();
				m_RTopMapPointRoot.AddChild(ptitem.PrefabWidget);
				ptitem.PrefabWidget.SetAlignment(0.5f,0.5f);
				ptitem.PointType = MapPointType.OtherRole;
				ptitem.IsInVisibleArea = false;
				ptitem.IsInvalide = false;
				mOtherRolePointPool.Add(ptitem);
			}
		
            // Monsters whose ExtensionID is in this list are drawn as fixed rare-crystal icons
            // rather than as live monster icons.
            mRareCrystalIDList = SJHJHotfixGameInterface.RareCrystalIDList;
			
			SmartMapItemExtend.OnConstruct?.Invoke(m_RTopMapPointRoot);
			Reset();
        }

        /// <summary>
        /// Reloads everything that depends on the current map code. The scene mode and coordinate
        /// coefficients are set before the Reset* calls, because those place icons with
        /// Coord2SlotPos and check mSceneClass.
        /// </summary>
        public void Reset()
        {
			// Dropping the cache makes the Leader property fetch the current scene leader on next
			// use.
			mLeaderSprite = null;
			if (changeParallelObj!=null)
			{
				changeParallelObj.Invoke("Reset", null);
			}
            
			// The poison ring stays hidden until InitPoison shows it. IsPoisonInit is not cleared
			// here, so InitPoison still returns early after an earlier call made it true.
			m_PoisonRangeImg.SetVisibility(false);

			mVisible = true;
			m_Init = true;
			SetVisibility(true);
			// Every later check against under-city, fog-site and crystal modes reads this cached
			// value, so it must be set before SetMiniMapName and the point resets.
			mSceneClass = MapGameModeUtil.GetMapSceneUIClass(-1);
		
			SettingMapVO setMap = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);
			if (setMap != null)
			{
				// When the map code has no settings, the flags and direction keep their previous
				// values.
				mShowFlags = setMap.SmartRadarShow;
				mDirection = setMap.RadarDirection;
			}
			// Example: a visibility panel of 200 by 160 gives a half size of 100 by 80, so a point
			// whose offset from the leader slot is (99, -79) is in range and one at (100, 0) is
			// not.
			mVisibleAreaHalfSize = m_panleVisibilityArea.slotSize;
			mVisibleAreaHalfSize *= 0.5f;
			// Zeroing this makes the next Update recenter, but only if the leader is more than 50
			// units from the origin on some axis.
			mLastLeaderPosition = Vector2.zero;


			SetMiniMapName(null);
			SetMiniMapNetImage();
			// The direction counts quarter turns: a value of 1 gives a RotateAngle of 0.25 for the
			// map texture and a 90-degree rotation of the container.
			m_MapImage.SetMaterialProperty("RotateAngle", mDirection/4f);
		
			mmapcontainer.angle = mDirection * 90;
			
			// GetParams fills two sample points per axis, world x or y with matching u or v. GetKb
			// then yields a slope k and offset b per axis. Update reads these as world = k * uv +
			// b, so uv = (world - b) / k.
			float[] xs = new float[2]; float[] ys = new float[2]; float[] us = new float[2]; float[] vs = new float[2];
			MapModule.GetParams(Global.Data.roleData.MapCode, true, ref xs, ref ys, ref us, ref vs);
			MapModule.GetKb(xs[0], us[0], xs[1], us[1], ref kx_Offset, ref bx_Offset);
			MapModule.GetKb(ys[0], vs[0], ys[1], vs[1], ref ky_Offset, ref by_Offset);
			MapModule.GetParams(Global.Data.roleData.MapCode, false, ref xs, ref ys, ref us, ref vs);
			
			// The under-city and crystal choices inside these depend on mSceneClass, and the icon
			// positions depend on the k and b values just computed.
			ResetStaticTeleports();
			ResetNPCPoints();
			ResetOtherRolePoints();
			ResetMonsterPoints();
			ResetFogSitePoints();
			ResetRareCrystal();
			SmartMapItemExtend.OnReset?.Invoke();
        }

        /// <summary>
        /// Teleport, NPC, crystal and fog-site icons go back to the shared pool. The local monster
        /// and other-role icons are destroyed outright, so this object cannot be reused after
        /// Close.
        /// </summary>
        public void Close()
        {
			Instance = null;
			ClearTeleports();
			ClearNPCPoints();
			ClearOtherRolePoints();
			ClearMonsterPoints();
			ClearRareCrystals();
			ClearFogSitePoints();
			SmartMapItemExtend.OnClear?.Invoke();
			if (changeParallelObj!=null)
			{
				changeParallelObj.Invoke("Close");
				changeParallelObj = null;
			}
           
            UIEventCenter.Instance.UnRegisterObserver(EventType.NoticeSmartMap, RefreshSmartMap);
        }

        /// <summary>
        /// mVisible also gates Update, so hiding the map stops all icon updates until it is shown
        /// again.
        /// </summary>
        public void SetVisibility(bool bVisible)
        {
            mVisible = bVisible;
			m_RootPanel.SetVisibility(bVisible);
        }

        /// <summary>
        /// A null or empty name falls back to the configured name for the current map code. In
        /// under-city boss modes after UnderCityBoss1 up to UnderCityBoss6, the name comes from
        /// UnderCityModule whenever it has a scene index, and any passed name is ignored.
        /// </summary>
        public void SetMiniMapName(string mapName)
        {
            if ((int)mSceneClass <= (int)MapGameMode.UnderCityBoss6 && (int)mSceneClass > (int)MapGameMode.UnderCityBoss1)
            {
				SCUnderSceneIndex underCiytIndex = ModuleManager.Instance.GetUILogic<UnderCityModule>().UnderCitySCUnderSceneIndex;
				if (underCiytIndex != null)
                {
					m_MapNameTxt.text = UnderCityModule.GetMapName(underCiytIndex.sceneIndex, underCiytIndex.fubenIndex);
					return;
				}
			}	

			if( string.IsNullOrEmpty(mapName) )
			{
				// When the role data is missing, the text keeps whatever it showed before.
				if (Global.Data != null && Global.Data.roleData != null)
					m_MapNameTxt.text = string.Format("{0}", SettingMapVOLogic.GetMapNameByCode(Global.Data.roleData.MapCode, false));
			}
			else
			{
				m_MapNameTxt.text = string.Format("{0}", mapName);
			}            
        }

        /// <summary>
        /// The texture path is built from the map's picture code, used as both asset and object
        /// name. LuoLanChengZhan mode uses one fixed texture instead. Nothing changes when the role
        /// data is missing.
        /// </summary>
        public void SetMiniMapNetImage()
        {
            if (Global.Data != null && Global.Data.roleData != null)
            {
                string mapimg = null;
                
                
                if(MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.LuoLanChengZhan)
                {
                    mapimg = "/Game/UI/Atlas/Map/MiniMap/LLCZ.LLCZ";
                }
                else
                {
                	mapimg = string.Format("/Game/UI/Atlas/Map/MiniMap/{0}.{0}", SettingMapVOLogic.GetMapPicCodeByCode(Global.Data.roleData.MapCode));
				}


                m_MapImage.SetMaterialTexture(mapimg);
            }
		}
        

        /// <summary>
        /// Runs only after Reset and while visible, with a live leader that has a transform. Timers
        /// use Time.deltaTime and group picks use the frame count, so the throttling assumes one
        /// call per frame.
        /// </summary>
        public void Update()
        {
            if (!m_Init || !mVisible)
                return;

            // leader
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;

            if (leader == null || leader.IsDestroyed)
            {
                return;
            }

            Transform trans = leader.RootTrans;
            if (null == trans)
                return;

            // 角色方向和位置
            m_Arrow.angle = trans.eulerAngles.z - 90;
            // Transform position is compared with mLastLeaderPosition to decide whether the map
            // must be recentered.
            Vector3 position = trans.position;

            Vector3 distance = mLastLeaderPosition - position;
            // These two lines give the larger of |dx| and |dy|. Example: a difference of (30, -60)
            // gives 30 first, and the second line sees 30 < 60 and picks 60, which is over 50, so
            // the map recenters.
            float length = distance.x > 0 ? distance.x : -distance.x;
            length = length < distance.y ? distance.y : (length < -distance.y ? -distance.y : length);
            if (length > 50)
            {
                mLastLeaderPosition = position;

             
                // Inverse of the per-axis linear map from Reset. Example: with kx = 1000 and bx =
                // 0, a leader x of 500 gives u = 0.5.
                mLeaderUVPos.Set((position.x - bx_Offset) / kx_Offset, (position.y - by_Offset) / ky_Offset);
				// dot maps uv from 0..1 to -270..270, which moves the icon container. The leader
				// slot is 135 minus that, which equals 405 - 540 * uv, the same formula
				// Coord2SlotPos uses. For x it takes the negated coordinate X, so both agree when
				// the transform x equals -X. With u = 0.5 this gives dot.x = 0 and a leader slot x
				// of 135.
				Vector2 dot = new Vector2(-270 + 540 * mLeaderUVPos.x, -270 + 540 * mLeaderUVPos.y);
				
				
                mLeaderSlotPos = new Vector2(135, 135) - dot;


                m_RTopMapPointRoot.slotPosition = dot;
				// The shader samples the map texture at half scale, offset by the leader's uv, so
				// the background scrolls in step with the container.
				m_MapImage.SetMaterialVectorProperty("ScaleOffset", new Color( 0.5f, 0.5f, mLeaderUVPos.x, mLeaderUVPos.y));

                // The same max-of-axes test, on slot units, skips the range rechecks when the
                // leader slot moved 2 or less since the last recheck.
                Vector2 dist = mLastLeaderSlotPos - mLeaderSlotPos;
                length = dist.x > 0 ? dist.x : -dist.x;
                length = length < dist.y ? dist.y : (length < -dist.y ? -dist.y : length);
                if (length > 2)
                {
                    mLastLeaderSlotPos = mLeaderSlotPos;

                    // These only re-evaluate cached positions against the new leader slot. Monster
                    // and other-role icons that leave range are only queued here and are hidden by
                    // the UpdateMonsters and UpdateOtherRoles calls below.
                    UpdateTeleportsVisibleArea();
                    UpdateNPCVisibleArea();
                    UpdateOtherRoleVisibleArea();
                    UpdateMonsterVisibleArea();
                    
                    // Crystal and fog-site icons exist only in their own modes, so the other
                    // mode's recheck is skipped.
                    if (mSceneClass == MapGameMode.ShuiJingHuanJing)
                    {
                        UpdateRareCrystalsVisibleArea();
                    }
                    else if(mSceneClass == MapGameMode.FogSites)
                    {
						UpdateFogSiteVisibleArea();
                    }
                    SmartMapItemExtend.OnUpdateVisible?.Invoke();
                }
            }

            // update
            UpdateMovableNPCs();
            // These run on every visible Update, whether or not the leader moved, and each
            // throttles itself by time or by update group.
            UpdateOtherRoles();
			UpdateMonsters();
            SmartMapItemExtend.OnUpdateItem?.Invoke();
			
            // Inclusive range UnderCityBoss1 to UnderCityBoss6, slightly wider than the name check
            // in SetMiniMapName, which excludes UnderCityBoss1.
            if ((int)mSceneClass >= (int)MapGameMode.UnderCityBoss1 && (int)mSceneClass <= (int)MapGameMode.UnderCityBoss6)
            {
                UpdatePoisonRangeProperties();
                UpdateUnderCityBossBirthPoint();
            }
        }


        /// <summary>
        /// An optional map name in the first event parameter overrides the configured name. The
        /// event object must be a DefaultEventObject for the name to be read.
        /// </summary>
        public void RefreshSmartMap(EventObject obj)
        {
			string mapName = null;
			var arg = obj as DefaultEventObject;
			if (arg != null && arg.Param != null && arg.Param.Length > 0)
			{
				mapName = (string)arg.Param[0];
			}

			SetMiniMapName(mapName);

			// The background texture is reloaded only outside the under-city boss modes, so those
			// modes keep the texture set in Reset.
			if ((int)mSceneClass > (int)MapGameMode.UnderCityBoss6 ||
			(int)mSceneClass < (int)MapGameMode.UnderCityBoss1)
			{
				SetMiniMapNetImage();
			}
        }

		/// <summary>
		/// Takes an icon from the shared pool and attaches it to the icon container only the first
		/// time, as IsAddToMap shows. Callers return it with ReleaseGRadarMapPoint.
		/// </summary>
		public GRadarMapPoint GetPoint()
		{
			var ret = GRadarMapPoint.GetGRadarMapPoint();
			if (!ret.IsAddToMap)
			{
				m_RTopMapPointRoot.AddChild(ret.PrefabWidget);
				ret.PrefabWidget.SetAlignment(0.5f, 0.5f);
			}
			
			return ret;
		}

		/// <summary>
		/// y follows 405 - 540 * (y - by) / ky, matching the leader slot formula in Update. x uses
		/// the negated coordinate. Example: with ky = 1000, by = 0 and y = 500, the slot y is 405 -
		/// 270 = 135.
		/// </summary>
		public Vector2 Coord2SlotPos(Point coord)
		{
			return new Vector2(405 - 540 * (- coord.X - bx_Offset) / kx_Offset, 405 - 540 * (coord.Y - by_Offset) / ky_Offset);
		}

        #region 静态传送门
        /// <summary>
        /// Releases every previous teleport icon to the shared pool, then places one icon per
        /// teleport of the current scene at its fixed map coordinate.
        /// </summary>
        public void ResetStaticTeleports()
        {
            foreach (var p in mTeleports)
            {
                GRadarMapPoint.ReleaseGRadarMapPoint(p.Value);
            }
            mTeleports.Clear();

            var teles = GameInstance.Game.GameScene.MapTeleports;
            if (teles != null)
            {
                foreach (KeyValuePair<int, TeleportVO> tv in teles)
                {
                    // The key is the teleport id plus a fixed constant, and SetTeleportVisible
                    // expects ids in that same shifted space.
                    long spriteId = 2135425024L + tv.Key;
                    var pt = GetPoint();
                    // In under-city boss modes, teleports get the gate icon type instead of the
                    // ordinary one.
                    pt.PointType = ((int)mSceneClass >= (int)MapGameMode.UnderCityBoss1 && (int)mSceneClass <= (int)MapGameMode.UnderCityBoss6) ? MapPointType.UnderCityTeleportGate : MapPointType.Teleport;
                    pt.SetSlotPos(Coord2SlotPos(new Point(tv.Value.X, tv.Value.Y)));
                    mTeleports.Add(spriteId, pt);
                }
            }
        }

        public void ClearTeleports()
        {
            foreach (var p in mTeleports)
            {
                GRadarMapPoint.ReleaseGRadarMapPoint(p.Value);
            }
            mTeleports.Clear();
        }

        /// <summary>
        /// Points hidden through SetTeleportVisible are skipped and keep their last in-range flag.
        /// </summary>
        public void UpdateTeleportsVisibleArea()
        {
            foreach (var p in mTeleports)
            {
                GRadarMapPoint point = p.Value;
                if (point.IsSpriteVisible)
                {
                    Vector2 sub = mLeaderSlotPos - point.SlotPos;
                    point.IsInVisibleArea = sub.x > -mVisibleAreaHalfSize.x && sub.x < mVisibleAreaHalfSize.x && sub.y > -mVisibleAreaHalfSize.y && sub.y < mVisibleAreaHalfSize.y;
                }
            }
        }

        /// <summary>
        /// Unknown ids are ignored.
        /// </summary>
        public void SetTeleportVisible(long sceneId, bool visible)
        {
            if (mTeleports.TryGetValue(sceneId, out GRadarMapPoint point))
            {
                point.IsSpriteVisible = visible;
            }
        }
        #endregion

        #region NPC
        /// <summary>
        /// Static NPC icons are released to the shared pool as well.
        /// </summary>
        public void ResetNPCPoints()
        {
            foreach (var p in mStaticNPCs)
            {
                GRadarMapPoint.ReleaseGRadarMapPoint(p.Value);
            }
            // In Reset, moving NPC icons are released back to the shared pool, as in
            // ClearNPCPoints below.
            mStaticNPCs.Clear();
            foreach (var p in mMovableNPCs)
            {
                GRadarMapPoint.ReleaseGRadarMapPoint(p.Value.pointUI);
                SpritePointItem.PushSpritePointItem(p.Value);
            }
            mMovableNPCs.Clear();
        }

        public void ClearNPCPoints()
        {
            foreach (var p in mStaticNPCs)
            {
                GRadarMapPoint.ReleaseGRadarMapPoint(p.Value);
            }
            mStaticNPCs.Clear();
            foreach (var p in mMovableNPCs)
            {
                GRadarMapPoint.ReleaseGRadarMapPoint(p.Value.pointUI);
                SpritePointItem.PushSpritePointItem(p.Value);
            }
            mMovableNPCs.Clear();
        }

        /// <summary>
        /// Static NPCs that have been removed, and so are marked invisible, are skipped. Moving
        /// NPCs are always rechecked, using their last stored slot positions.
        /// </summary>
        public void UpdateNPCVisibleArea()
        {
            var it1 = mStaticNPCs.GetEnumerator();
            while (it1.MoveNext())
            {
                GRadarMapPoint point = it1.Current.Value;
                if (point.IsSpriteVisible)
                {
                    Vector2 sub = mLeaderSlotPos - point.SlotPos;
                    point.IsInVisibleArea = sub.x > -mVisibleAreaHalfSize.x && sub.x < mVisibleAreaHalfSize.x && sub.y > -mVisibleAreaHalfSize.y && sub.y < mVisibleAreaHalfSize.y;
                }
            }

            var it2 = mMovableNPCs.GetEnumerator();
            while (it2.MoveNext())
            {
                SpritePointItem npc = it2.Current.Value;
                Vector2 sub = mLeaderSlotPos - npc.pointUI.SlotPos;

                npc.pointUI.IsInVisibleArea = sub.x > -mVisibleAreaHalfSize.x && sub.x < mVisibleAreaHalfSize.x && sub.y > -mVisibleAreaHalfSize.y && sub.y < mVisibleAreaHalfSize.y;
            }
        }

        /// <summary>
        /// Moving NPC positions refresh only after more than 0.5 seconds have built up. The timer
        /// is reset to zero rather than reduced, so the period runs slightly longer than that.
        /// </summary>
        public void UpdateMovableNPCs()
        {
            mNPCUpdateInterval += Time.deltaTime;
            if (mNPCUpdateInterval > 0.5f)
            {
                mNPCUpdateInterval = 0;
                var it2 = mMovableNPCs.GetEnumerator();
                while (it2.MoveNext())
                {
                    SpritePointItem npc = it2.Current.Value;
                    if (npc.sprite.IsDestroyed)
                        continue;

                    npc.pointUI.SetSlotPos(Coord2SlotPos(npc.sprite.Coordinate));

                    Vector2 sub = mLeaderSlotPos - npc.pointUI.SlotPos;

                    npc.pointUI.IsInVisibleArea = sub.x > -mVisibleAreaHalfSize.x && sub.x < mVisibleAreaHalfSize.x && sub.y > -mVisibleAreaHalfSize.y && sub.y < mVisibleAreaHalfSize.y;

                }
            }
        }

        /// <summary>
        /// Only NPCs whose config has IsRadarDisplay set get an icon. Whether an NPC is static or
        /// moving is fixed when it is first added.
        /// </summary>
        public void AddNPC(NpcSprite npcSprite)
        {
            NPCInfoVO v = FlatBufferVO<NPCInfoVO>.Instance.GetData(npcSprite.ExtensionID);
            if (v == null || !v.IsRadarDisplay)
            {
                return;
            }
            long roleId = npcSprite.RoleID;
            // A moving NPC already tracked is left as it is; its position updates through
            // UpdateMovableNPCs.
            if(mMovableNPCs.ContainsKey(roleId))
                return;

            GRadarMapPoint pt = null;
            // A static NPC hidden by RemoveNPC keeps its icon in mStaticNPCs, so adding it again
            // just makes that icon visible.
            if (mStaticNPCs.TryGetValue(roleId, out pt))
            {
                pt.IsSpriteVisible = true;
            }
            else
            {
                pt = GetPoint();
                if (npcSprite.IsMoveNpc)
                {
                    var item = SpritePointItem.PopSpritePointItem();

                    item.sprite = npcSprite;
                    item.pointUI = pt;

                    mMovableNPCs.Add(roleId, item);
                }
                else
                {
                    mStaticNPCs.Add(roleId, pt);
                }
            }
            Point c = npcSprite.Coordinate;
            pt.PointType = MapPointType.NPC;
            pt.SetSlotPos(Coord2SlotPos(c));
            Vector2 sub = mLeaderSlotPos - pt.SlotPos;
            pt.IsInVisibleArea = sub.x > -mVisibleAreaHalfSize.x && sub.x < mVisibleAreaHalfSize.x && sub.y > -mVisibleAreaHalfSize.y && sub.y < mVisibleAreaHalfSize.y;
        }

        /// <summary>
        /// Static NPCs are only hidden and keep their entry, while moving NPCs give their icon and
        /// item back to the pools. Unknown ids do nothing.
        /// </summary>
        public void RemoveNPC(NpcSprite npcSprite)
        {
            long roleId = npcSprite.RoleID;
            if (mStaticNPCs.TryGetValue(roleId, out GRadarMapPoint pt))
            {
                pt.IsSpriteVisible = false;
                pt.IsInVisibleArea = false;
            }
            else if (mMovableNPCs.TryGetValue(roleId, out SpritePointItem item))
            {
                GRadarMapPoint.ReleaseGRadarMapPoint(item.pointUI);
                mMovableNPCs.Remove(roleId);
                SpritePointItem.PushSpritePointItem(item);
            }
        }
        #endregion
		

		#region 其他队员点(实现的方式与怪物点一模一样)
		/// <summary>
		/// Returns every icon held by items or queued in the temp list to the local pool, hidden,
		/// and recycles the items. The widgets are kept for the new map.
		/// </summary>
		public void ResetOtherRolePoints()
		{
			if (mTempOtherRolePoints.Count > 0)
			{
				for (int i = 0 ; i <  mTempOtherRolePoints.Count; i++)
				{
					mTempOtherRolePoints[i].IsInVisibleArea = false;
				}
				mOtherRolePointPool.AddRange(mTempOtherRolePoints);
				mTempOtherRolePoints.Clear();
			}

            var tempEnum = mAllOtherRoles.GetEnumerator();
            while (tempEnum.MoveNext())
            {
                if (tempEnum.Current.Value.pointUI != null)
                {
                    tempEnum.Current.Value.pointUI.IsInVisibleArea = false;
                    mOtherRolePointPool.Add(tempEnum.Current.Value.pointUI);
                }
                SpritePointItem.PushSpritePointItem(tempEnum.Current.Value);
            }
			mAllOtherRoles.Clear();

			for (int i = 0; i < UpdateOtheRoleGroupCount; ++i)
				mOtherRoleUpdateGroups[i].Clear();


			mLastTeamMembers.Clear();
			mTempTeamList.Clear();
		}

		/// <summary>
		/// Destroys the widgets of all local other-role icons, whether pooled, queued or held by
		/// items. The pool is empty afterwards.
		/// </summary>
		public void ClearOtherRolePoints()
		{
            for (int i = 0; i < mOtherRolePointPool.Count; i++)
            {
				mOtherRolePointPool[i].PrefabWidget.Destroy();
			}
			mOtherRolePointPool.Clear();

            for (int i = 0; i < mTempOtherRolePoints.Count; i++)
            {
				mTempOtherRolePoints[i].PrefabWidget.Destroy();
			}
			mTempOtherRolePoints.Clear();

            var tempEnum = mAllOtherRoles.GetEnumerator();
            while (tempEnum.MoveNext())
            {
                if (tempEnum.Current.Value.pointUI != null)
                    tempEnum.Current.Value.pointUI.PrefabWidget.Destroy();
                SpritePointItem.PushSpritePointItem(tempEnum.Current.Value);
            }
            mAllOtherRoles.Clear();

            for (int i = 0; i < mOtherRoleUpdateGroups.Length; ++i)
            {
                mOtherRoleUpdateGroups[i].Clear();
            }
        }

		/// <summary>
		/// Run after the leader slot moves. Icons of roles now out of range are queued in
		/// mTempOtherRolePoints, and UpdateOtherRoles hides them or hands them to another role.
		/// </summary>
		public void UpdateOtherRoleVisibleArea()
		{
			var tempEnum = mAllOtherRoles.GetEnumerator();
			while (tempEnum.MoveNext())
			{
				SpritePointItem item = tempEnum.Current.Value;
				if (item.pointUI != null)
				{
					Vector2 sub = mLeaderSlotPos - item.slotPos;
					bool inVisibleArea = sub.x > -mVisibleAreaHalfSize.x && sub.x < mVisibleAreaHalfSize.x && sub.y > -mVisibleAreaHalfSize.y && sub.y < mVisibleAreaHalfSize.y;
					if (!inVisibleArea)
					{
						item.isInVisibleArea = false;
						mTempOtherRolePoints.Add(item.pointUI);
						item.pointUI = null;
					}
				}
			}
		}
        
        /// <summary>
        /// Every 4 seconds or so, team flags are synced from the copy team data. After that, one of
        /// the 64 update groups is refreshed.
        /// </summary>
        public void UpdateOtherRoles()
		{
			mTeamUpdateInterval += Time.deltaTime;
			if (mTeamUpdateInterval > 4)
			{
				mTeamUpdateInterval = 0;
				var teamData = Global.Data.CurrentCopyTeamData;
				if (teamData != null && teamData.TeamRoles != null)
				{
                    for (int m = 0; m < teamData.TeamRoles.Count; m++)
                    {
						CopyTeamMemberData mbi = teamData.TeamRoles[m];
						var roleid = mbi.RoleID;
						mTempTeamList.Add(roleid);
						if (mAllOtherRoles.TryGetValue(roleid, out SpritePointItem item))
						{
							item.IsTeamate = true;
							item.IsDeadTeamate = mbi.NewCurrentLifeV <= 0;
							item.IsTeamLeader = mbi.RoleID == teamData.LeaderRoleID;
							if (item.pointUI != null)
								item.pointUI.PointType = item.GetOtherRoleType(mShowFlags[(int)MapSmartType.OtherPlayer] > 0);
						}
					}
                    // mTempTeamList holds the current team. Members of the old list who are still
                    // present are kept and struck from the temp list. Those who are gone lose the
                    // teammate flag and are dropped, and the temp list's leftovers are appended as
                    // new members. Example: old [A, B], current [B, C] gives a final [B, C], with
                    // A unflagged.
                    for (int j = mLastTeamMembers.Count - 1; j >= 0; --j)
                    {
                        if (mTempTeamList.Remove(mLastTeamMembers[j]))
                        {
                            continue;
                        }
                        if (mAllOtherRoles.TryGetValue(mLastTeamMembers[j], out SpritePointItem item))
                        {
                            item.IsTeamate = false;
                            if (item.pointUI != null)
                                item.pointUI.PointType = item.GetOtherRoleType(mShowFlags[2] > 0);
                        }
                        mLastTeamMembers.RemoveAt(j);
                    }
                    mLastTeamMembers.AddRange(mTempTeamList);
					mTempTeamList.Clear();
				} 
                else 
                {
					// With no team data, every former member loses the teammate flag. Dead and
					// leader flags keep their old values.
					for (int i = mLastTeamMembers.Count - 1 ; i >= 0; --i)
					{
						if (mAllOtherRoles.TryGetValue(mLastTeamMembers[i], out SpritePointItem item))
						{
							item.IsTeamate = false;
							if (item.pointUI != null)
								item.pointUI.PointType = item.GetOtherRoleType(mShowFlags[(int)MapSmartType.OtherPlayer] > 0);
						}
					}
					mLastTeamMembers.Clear();
				}
			}

			int frame = ZalbeRia.Time.frameCount;
			// Example: a role with id 130 sits in group 130 % 64 = 2, so it is refreshed on frames
			// 2, 66, 130 and so on.
			int groupid = frame%UpdateOtheRoleGroupCount;
			List<SpritePointItem> updateMonsterList = mOtherRoleUpdateGroups[groupid];
            for (int i = 0; i < updateMonsterList.Count; ++i)
			{
				SpritePointItem item = updateMonsterList[i];
				if (item.sprite.IsDestroyed)
					continue;

				Point coord = item.sprite.Coordinate;
				item.slotPos = Coord2SlotPos(coord);

				Vector2 subv = mLeaderSlotPos - item.slotPos;
				bool inRange = subv.x > -mVisibleAreaHalfSize.x && subv.x < mVisibleAreaHalfSize.x && subv.y > -mVisibleAreaHalfSize.y && subv.y < mVisibleAreaHalfSize.y;

				// 是否为隐身的玩家
				if(inRange)
					inRange = !IsHideState(item.sprite);

                // An icon is requested or released only when the range state flips. If no icon is
                // free, the item is still marked in range, so it gets an icon only after leaving
                // and re-entering range.
                if (inRange != item.isInVisibleArea)
				{
					item.isInVisibleArea = inRange;
					if (inRange && item.pointUI == null)
					{
						item.pointUI = GetOtherRolePoint(item);
						if (item.pointUI != null)
							item.pointUI.IsInVisibleArea = true;
					}
					else if (!inRange && item.pointUI != null)
					{
						mTempOtherRolePoints.Add(item.pointUI);
						item.pointUI = null;
					}
				}

				
				if (item.pointUI != null)
				{
					item.pointUI.SetSlotPos(item.slotPos);
				}
			}
			
			// Icons still queued after the pass belong to no role, so they are hidden and returned
			// to the pool. Icons reused within the same pass move straight to their new role
			// without being hidden.
			if (mTempOtherRolePoints.Count > 0)
			{
				for (int i = 0; i < mTempOtherRolePoints.Count; ++i)
				{
					mTempOtherRolePoints[i].IsInVisibleArea = false;
				}
				mOtherRolePointPool.AddRange(mTempOtherRolePoints);
				mTempOtherRolePoints.Clear();
			}
		}

        public bool IsHideState(GSprite sprite)
        {
            return sprite.HideState;
        }
        
        
		/// <summary>
		/// Roles are not tracked in FogSites mode, nor when dead or with a negative id. A negative
		/// id would give a negative group index from %, and a repeated id is ignored.
		/// </summary>
		public void AddOtherRole(RoleSpriteBase roleSprite)
		{
            if (mSceneClass == MapGameMode.FogSites || roleSprite.VLife <= 0)
                return;

            long roleId = roleSprite.RoleID;
			if (roleId < 0)
			{
				return;
			}
			else if(mAllOtherRoles.ContainsKey(roleId)) 
				return;

			var item = SpritePointItem.PopSpritePointItem();
			item.sprite = roleSprite;
			mAllOtherRoles.Add(roleId, item);

			int groupid = (int)(roleId%UpdateOtheRoleGroupCount);
			mOtherRoleUpdateGroups[groupid].Add(item);
		}

		/// <summary>
		/// Unknown ids are ignored. The item's icon goes back to the pool hidden, and its slot is
		/// parked at (-2000, -2000) before the item is recycled.
		/// </summary>
		public void RemoveOtherRole(RoleSpriteBase roleSprite)
		{
			long roleId = roleSprite.RoleID;
			if (!mAllOtherRoles.TryGetValue(roleId, out SpritePointItem item))
				return;

			int groupid = (int)(roleId%UpdateOtheRoleGroupCount);
			mOtherRoleUpdateGroups[groupid].Remove(item);
			mAllOtherRoles.Remove(roleId);

			item.sprite = null;
			if (item.pointUI != null)
			{
				item.pointUI.IsInVisibleArea = false;
				mOtherRolePointPool.Add(item.pointUI);
				item.pointUI = null;
			}
			item.isInVisibleArea = false;
			item.slotPos.Set(-2000,-2000);
			
			SpritePointItem.PushSpritePointItem(item);
		}

		/// <summary>
		/// Reuses an icon queued in this pass first, then one from the pool, and returns null when
		/// both are empty.
		/// </summary>
		public GRadarMapPoint GetOtherRolePoint(SpritePointItem item)
		{
			GRadarMapPoint ret = null;
			if (mTempOtherRolePoints.Count > 0)
			{
				ret = mTempOtherRolePoints[mTempOtherRolePoints.Count -1];
				mTempOtherRolePoints.RemoveAt(mTempOtherRolePoints.Count-1);
			}
			else if (mOtherRolePointPool.Count > 0)
			{
				ret = mOtherRolePointPool[mOtherRolePointPool.Count-1];
				mOtherRolePointPool.RemoveAt(mOtherRolePointPool.Count-1);
			}

			if (ret == null) return null;

			// Enemy and ally status is worked out once per item, on its first icon request, and
			// cached through RoleTypeInited.
			if (item.RoleTypeInited)
			{
				// A negative Enemy flag hides only roles found to be enemies.
				if (item.IsEnemy && mShowFlags[(int)MapSmartType.Enemy] < 0)
				{
					mOtherRolePointPool.Add(ret);
					return null;
				}
				else
				{
					ret.PointType = item.GetOtherRoleType(mShowFlags[(int)MapSmartType.OtherPlayer] > 0);
					return ret;
				}
			}

			RoleSpriteBase tRole = item.sprite as OtherRoleSprite;
			item.RoleTypeInited = true;
			item.IsEnemy = Global.IsOpposition(Leader, tRole, false);
            // Counts as ally only when the leader's BHID is positive and the other role has the
            // same value.
            item.IsAlly = Global.Data.roleData.ZMData.BHID > 0 && tRole.CurRoleData.ZMData.BHID == Global.Data.roleData.ZMData.BHID;	// 战盟

			if (item.IsEnemy && mShowFlags[(int)MapSmartType.Enemy] < 0)
			{
				mOtherRolePointPool.Add(ret);
				return null;
			}

			ret.PointType = item.GetOtherRoleType(mShowFlags[(int)MapSmartType.OtherPlayer] > 0);
			return ret;
		}
		#endregion

		#region 怪物点
		/// <summary>
		/// Same recycling as for other roles: queued and held icons go back to the local pool
		/// hidden, and items are recycled.
		/// </summary>
		public void ResetMonsterPoints()
		{
			if (mTempOutRangeMonsterPoints.Count > 0)
			{
				for (int i = 0; i < mTempOutRangeMonsterPoints.Count; ++i)
				{
					mTempOutRangeMonsterPoints[i].IsInVisibleArea = false;
				}
				mMonsterPointPool.AddRange(mTempOutRangeMonsterPoints);
				mTempOutRangeMonsterPoints.Clear();
			}

            var tempEnum = mAllMonsters.GetEnumerator();
            while (tempEnum.MoveNext())
            {
                if (tempEnum.Current.Value.pointUI != null)
                {
                    tempEnum.Current.Value.pointUI.IsInVisibleArea = false;
                    mMonsterPointPool.Add(tempEnum.Current.Value.pointUI);
                }
                SpritePointItem.PushSpritePointItem(tempEnum.Current.Value);
            }
			mAllMonsters.Clear();

            for (int i = 0; i < UpdateGroupCount; ++i)
            {
                mMonsterUpdateGroups[i].Clear();
            }
        }

		/// <summary>
		/// Destroys every local monster icon widget. Only the constructor fills this pool, so no
		/// monster icons are shown after this.
		/// </summary>
		public void ClearMonsterPoints()
		{
            for (int i = 0; i < mMonsterPointPool.Count; ++i)
            {
				mMonsterPointPool[i].PrefabWidget.Destroy();
			}
			mMonsterPointPool.Clear();

			for (int i = 0; i < mTempOutRangeMonsterPoints.Count; ++i)
			{
				mTempOutRangeMonsterPoints[i].PrefabWidget.Destroy();
			}
			mTempOutRangeMonsterPoints.Clear();

            var tempEnum = mAllMonsters.GetEnumerator();
            while (tempEnum.MoveNext())
            {
                if (tempEnum.Current.Value.pointUI != null)
                    tempEnum.Current.Value.pointUI.PrefabWidget.Destroy();
                SpritePointItem.PushSpritePointItem(tempEnum.Current.Value);
            }
            mAllMonsters.Clear();

            for (int i = 0; i < mMonsterUpdateGroups.Length; ++i)
            {
                mMonsterUpdateGroups[i].Clear();
            }
        }

		/// <summary>
		/// Out-of-range icons are queued rather than hidden, so UpdateMonsters can pass them to
		/// monsters that have come into range.
		/// </summary>
		public void UpdateMonsterVisibleArea()
		{
			var tempEnum = mAllMonsters.GetEnumerator();
			while (tempEnum.MoveNext())
			{
				SpritePointItem item = tempEnum.Current.Value;
				if (item.pointUI != null)
				{
					Vector2 sub = mLeaderSlotPos - item.slotPos;
					bool inVisibleArea = sub.x > -mVisibleAreaHalfSize.x && sub.x < mVisibleAreaHalfSize.x && sub.y > -mVisibleAreaHalfSize.y && sub.y < mVisibleAreaHalfSize.y;
					if (!inVisibleArea)
					{
						item.isInVisibleArea = false;
						mTempOutRangeMonsterPoints.Add(item.pointUI);
						item.pointUI = null;
					}
                }
			}
		}

		/// <summary>
		/// Refreshes one of the 32 update groups, chosen by frame count, so each monster's position
		/// and range are recomputed once every 32 calls.
		/// </summary>
		public void UpdateMonsters()
		{
			int frame = ZalbeRia.Time.frameCount;
			int groupid = frame%UpdateGroupCount;
            List<SpritePointItem> updateMonsterList = mMonsterUpdateGroups[groupid];
            for (int i = 0; i < updateMonsterList.Count; ++i)
			{
				SpritePointItem item = updateMonsterList[i];
				if (item.sprite.IsDestroyed)
					continue;

				Point coord = item.sprite.Coordinate;
				item.slotPos = Coord2SlotPos(coord);

				Vector2 subv = mLeaderSlotPos - item.slotPos;
				bool inRange = subv.x > -mVisibleAreaHalfSize.x && subv.x < mVisibleAreaHalfSize.x && subv.y > -mVisibleAreaHalfSize.y && subv.y < mVisibleAreaHalfSize.y;
				if (inRange != item.isInVisibleArea)
				{
					item.isInVisibleArea = inRange;
					// As with other roles, a monster that finds no free icon stays marked in range
					// and gets one only after leaving and re-entering range.
					if (inRange && item.pointUI == null)
					{
						item.pointUI = GetMonsterPoint(item.sprite);
					}
					else if (!inRange && item.pointUI != null)
					{
						mTempOutRangeMonsterPoints.Add(item.pointUI);
						item.pointUI = null;
					}
				}
				
				if (item.pointUI != null)
				{
					item.pointUI.SetSlotPos(item.slotPos);
				}
			}
			
			// Icons not handed on during this pass are hidden and returned to the pool.
			if (mTempOutRangeMonsterPoints.Count > 0)
			{
				for (int i = 0; i < mTempOutRangeMonsterPoints.Count; ++i)
				{
					mTempOutRangeMonsterPoints[i].IsInVisibleArea = false;
				}
				mMonsterPointPool.AddRange(mTempOutRangeMonsterPoints);
				mTempOutRangeMonsterPoints.Clear();
			}
		}

		/// <summary>
		/// Monsters are skipped when the Monster show flag is negative, when dead, when of a type
		/// hidden on the map, or when they are rare crystals in ShuiJingHuanJing mode, since
		/// crystals have fixed icons there. Negative or repeated ids are skipped too.
		/// </summary>
		public void AddMonster(MonsterSprite monster)
		{
			if (mShowFlags[(int)MapSmartType.Monster] < 0)
				return ;
            if (monster.VLife <= 0)
            {
                return;
            }
            MonsterTypes mType = monster.MonsterType;
            if(MonsterTypeBehaviour.IsHiddenOnSmartMap((int)mType))
                return;
			if(MapGameMode.ShuiJingHuanJing == mSceneClass && mRareCrystalIDList.Contains(monster.ExtensionID))
                return;
			long roleId = monster.RoleID;
			if (roleId < 0)
			{
				return;
			}
			else if(mAllMonsters.ContainsKey(roleId))
				return;

			var item = SpritePointItem.PopSpritePointItem();
			item.sprite = monster;
			mAllMonsters.Add(roleId, item);

			// Example: id 100 lands in group 100 % 32 = 4.
			int groupid = (int)(roleId%UpdateGroupCount);
            mMonsterUpdateGroups[groupid].Add(item);
		}

		public void RemoveMonster(MonsterSprite monster)
		{
			long roleId = monster.RoleID;
			if (!mAllMonsters.TryGetValue(roleId, out SpritePointItem item))
				return;

			int groupid = (int)(roleId%UpdateGroupCount);
            mMonsterUpdateGroups[groupid].Remove(item);
			mAllMonsters.Remove(roleId);

			item.sprite = null;
			if (item.pointUI != null)
			{
				item.pointUI.IsInVisibleArea = false;
				mMonsterPointPool.Add(item.pointUI);
				item.pointUI = null;
			}
			item.isInVisibleArea = false;
			item.slotPos.Set(-2000,-2000);
			
			SpritePointItem.PushSpritePointItem(item);
		}

		/// <summary>
		/// Pool order matches GetOtherRolePoint. The icon type and sprite are set again on every
		/// handout, because a reused icon may have shown another kind of monster.
		/// </summary>
		public GRadarMapPoint GetMonsterPoint(GSprite sprite)
		{
			GRadarMapPoint ret = null;
			if (mTempOutRangeMonsterPoints.Count > 0)
			{
				ret = mTempOutRangeMonsterPoints[mTempOutRangeMonsterPoints.Count -1];
				mTempOutRangeMonsterPoints.RemoveAt(mTempOutRangeMonsterPoints.Count-1);
			}
			else if (mMonsterPointPool.Count > 0)
			{
				ret = mMonsterPointPool[mMonsterPointPool.Count-1];
				mMonsterPointPool.RemoveAt(mMonsterPointPool.Count-1);
			}
			
			if (ret == null)
				return null;


			if ((int)mSceneClass >= (int)MapGameMode.UnderCityBoss1 && (int)mSceneClass <= (int)MapGameMode.UnderCityBoss6)
			{		
				ret.PointType = MapPointType.UnderCityMonster;
				// In under-city boss modes, the icon sprite comes from the monster's configured
				// mini icon, so the sprite must be a MonsterSprite with a monsterVo.
				ret.sprite.spriteName = $"/Game/UI/Atlas/0_20/WorldMap/Frames/{(sprite as MonsterSprite).monsterVo.MinniIcon}";
			}
			else if(mSceneClass == MapGameMode.FogSites)
			{		
				MonsterSprite m = sprite as MonsterSprite;
				var crystal = ConfigVO<CrystalMonster>.Instance.GetData(m.ExtensionID);
				// 2 精英, 3 宝箱
				if(m.MonsterType == MonsterTypes.CaiJiByTime && crystal != null && (crystal.Mark == 2 || crystal.Mark == 3))
                {
					// Timed gather monsters whose CrystalMonster mark is 2 get the elite type, and
					// those with mark 3 get the treasure type. Any other mark, or no config, falls
					// back to a plain monster icon.
					ret.PointType = crystal.Mark == 2 ? MapPointType.CrystalElite : MapPointType.CrystalTreasure;
				}
				else
                {
					ret.PointType = MapPointType.Monster;
                }
			}else
            {
				ret.PointType = MapPointType.Monster;
			}
			

			ret.IsInVisibleArea = true;
			return ret;
		}
		#endregion

		#region 稀有水晶
		/// <summary>
		/// Crystal icons exist only in ShuiJingHuanJing mode and are placed from the map's monster
		/// spawn config, one per spawn entry of each listed crystal id.
		/// </summary>
		public void ResetRareCrystal()
		{
			foreach (var p in mCrystals)
			{
				GRadarMapPoint.ReleaseGRadarMapPoint(p.Value);
			}
			mCrystals.Clear();
			
			if (mSceneClass != MapGameMode.ShuiJingHuanJing)
				return;
			
			Dictionary<int, MapMonsterVO[]> mMapMonsterConfigs = ConfigMap.GetMapMonsterConfigs(Global.Data.roleData.MapCode);
			if (mMapMonsterConfigs == null)
				return;
			
			for (int i = 0; i < mRareCrystalIDList.Count; ++i)
			{
				if(!mMapMonsterConfigs.TryGetValue(mRareCrystalIDList[i], out MapMonsterVO[] vos) || vos == null || vos.Length == 0)
                {
					continue;
				}
				for (int j = 0; j < vos.Length; ++j)
				{
					MapMonsterVO vo = vos[j];
					
					GRadarMapPoint pt = GetPoint();            
					pt.PointType = MapPointType.RareCrystal;
					pt.SetSlotPos(Coord2SlotPos(new Point(vo.CoordX, vo.CoordY)));
					pt.IsInVisibleArea = false;
					// Keyed by spawn entry ID, which must be unique across all listed crystals,
					// since Dictionary.Add throws on a repeated key.
					mCrystals.Add(vo.ID, pt);
				}
			}
		}
		
		// 稀有水晶
		public void ClearRareCrystals()
		{
			foreach (var p in mCrystals)
			{
				GRadarMapPoint.ReleaseGRadarMapPoint(p.Value);
			}
			mCrystals.Clear();
		}
		
		// 更新可视范围
		public void UpdateRareCrystalsVisibleArea()
		{
			// Crystal icons never move, so only their range flags change when the leader slot
			// moves.
			foreach (var p in mCrystals)
			{
				GRadarMapPoint pt = p.Value;
				Vector2 sub = mLeaderSlotPos - pt.SlotPos;
				pt.IsInVisibleArea = sub.x > -mVisibleAreaHalfSize.x && sub.x < mVisibleAreaHalfSize.x && sub.y > -mVisibleAreaHalfSize.y && sub.y < mVisibleAreaHalfSize.y;
			}
		}
        #endregion

        #region 秘境迷雾
        /// <summary>
        /// Fog-site icons come only from SetFogSiteKeyPlayers, so a reset just empties them.
        /// </summary>
        public void ResetFogSitePoints()
		{
			ClearFogSitePoints();
		}
		
		/// <summary>
		/// Both active and parked fog-site icons go back to the shared pool.
		/// </summary>
		public void ClearFogSitePoints()
		{
			foreach (var p in mFogSiteKeyMap)
			{
				GRadarMapPoint.ReleaseGRadarMapPoint(p.Value);
			}
			mFogSiteKeyMap.Clear();
			
			for (int i = 0; i < mFogSiteKeyPool.Count; i++)
				GRadarMapPoint.ReleaseGRadarMapPoint(mFogSiteKeyPool[i]);
			mFogSiteKeyPool.Clear();
		}
		
		public void UpdateFogSiteVisibleArea()
		{
			foreach (var p in mFogSiteKeyMap)
			{
				GRadarMapPoint pt = p.Value;
				Vector2 sub = mLeaderSlotPos - pt.SlotPos;
				pt.IsInVisibleArea = sub.x > -mVisibleAreaHalfSize.x && sub.x < mVisibleAreaHalfSize.x && sub.y > -mVisibleAreaHalfSize.y && sub.y < mVisibleAreaHalfSize.y;
			}
		}

		/// <summary>
		/// Mirrors the given players onto icons. Null parks every icon off-map at -2000 and moves
		/// it to the local pool. Otherwise icons whose key is missing are parked, and each player's
		/// icon is created or moved to the reported position.
		/// </summary>
		public void SetFogSiteKeyPlayers(Dictionary<long, CopyTeamMemberData> players)
		{
			if (players == null)
			{
				foreach (var p  in mFogSiteKeyMap)
				{
					p.Value.SetSlotPos(-2000.0f, -2000.0f);
					mFogSiteKeyPool.Add(p.Value);
				}
				mFogSiteKeyMap.Clear();
				return;
			}
			// Keys are gathered first because the dictionary cannot be changed while it is
			// enumerated.
			List<long> mNeedRemoveKeys = new List<long>();
			foreach (var p  in mFogSiteKeyMap)
			{
				if (!players.ContainsKey(p.Key))
					mNeedRemoveKeys.Add(p.Key);
			}
			
			for (int i = 0; i < mNeedRemoveKeys.Count; ++i)
			{
				GRadarMapPoint point = mFogSiteKeyMap[mNeedRemoveKeys[i]];
				point.SetSlotPos(-2000.0f, -2000.0f);
				mFogSiteKeyPool.Add(point);
				mFogSiteKeyMap.Remove(mNeedRemoveKeys[i]);
			}
			
			// Lookup and insertion use info.RoleID, while the removal above checks the dictionary
			// key, so callers must key players by RoleID.
			foreach (var p in players)
			{
				CopyTeamMemberData info = p.Value;
				long roleId = info.RoleID;
				if (!mFogSiteKeyMap.TryGetValue(roleId, out GRadarMapPoint point))
				{
					point = GetFogSitePoint();
					mFogSiteKeyMap.Add(roleId, point);
				}
				point.SetSlotPos(Coord2SlotPos(new Point(info.PosX, info.PosY)));
				Vector2 sub = mLeaderSlotPos - point.SlotPos;
				point.IsInVisibleArea = sub.x > -mVisibleAreaHalfSize.x && sub.x < mVisibleAreaHalfSize.x && sub.y > -mVisibleAreaHalfSize.y && sub.y < mVisibleAreaHalfSize.y;
			}
		}
		
		/// <summary>
		/// A parked icon is reused as it is and keeps the FogSiteKey type it was given when first
		/// created.
		/// </summary>
		public GRadarMapPoint GetFogSitePoint()
		{
			GRadarMapPoint ret;
			if (mFogSiteKeyPool.Count > 0)
			{
				ret = mFogSiteKeyPool[mFogSiteKeyPool.Count-1];
				mFogSiteKeyPool.RemoveAt(mFogSiteKeyPool.Count-1);
				return ret;
			}

			ret = GRadarMapPoint.GetGRadarMapPoint();
			if (!ret.IsAddToMap)
			{
				m_RTopMapPointRoot.AddChild(ret.PrefabWidget);
				ret.PrefabWidget.SetAlignment(0.5f, 0.5f);
			}
			ret.PointType = MapPointType.FogSiteKey;
			
			return ret;
		}
        #endregion

        #region Underground City Boss
        /// <summary>
        /// The boss marker is shown only while the boss exists and its state is neither 1 nor 2,
        /// and only while the boss point lies outside the visible area. Inside the area, or
        /// otherwise, the marker is released.
        /// </summary>
        public void UpdateUnderCityBossBirthPoint()
        {
			UnderCityModule module = ModuleManager.Instance.GetUILogic<UnderCityModule>();

			if (module.UnderCityBossID > 0 && module.UnderCityBossState != 1 && module.UnderCityBossState != 2)
            {
                // Point.zero means not fetched yet, so the boss position is looked up once and
                // then cached across calls.
                if (underCityBossPoint == Point.zero)
                    underCityBossPoint = UnderCityModule.GetUnderCityBossPositon(module.UnderCityBossID);
                Vector2 slotPos = Coord2SlotPos(underCityBossPoint);
                Vector2 sub = mLeaderSlotPos - slotPos;
                bool inRange = sub.x > -mVisibleAreaHalfSize.x && sub.x < mVisibleAreaHalfSize.x && sub.y > -mVisibleAreaHalfSize.y && sub.y < mVisibleAreaHalfSize.y;
                if (inRange)
                {
                    if (underCityBossBirthPoint != null)
                    {
                        GRadarMapPoint.ReleaseGRadarMapPoint(underCityBossBirthPoint);
                        underCityBossBirthPoint = null;
                    }
                    return;
                }
                else
                {
                    if (underCityBossBirthPoint == null)
                    {
                        underCityBossBirthPoint = GetPoint();
                        underCityBossBirthPoint.PointType = MapPointType.UnderCityBoss;
                    }
                    underCityBossBirthPoint.SetSlotPos(slotPos);
                }
            }
            else
            {
                if (underCityBossBirthPoint != null)
                {
                    GRadarMapPoint.ReleaseGRadarMapPoint(underCityBossBirthPoint);
                    underCityBossBirthPoint = null;
                }
            }
        }

        /// <summary>
        /// Ignores data for other map codes. It stores the shrink window and radii that
        /// UpdatePoisonRangeProperties reads, after InitPoison has had its chance to show the ring.
        /// </summary>
        public void ServerPoisonInfo(EventObject eventObject)
        {
            DefaultEventObject obj = eventObject as DefaultEventObject;
            if (obj != null && obj.Param != null && obj.Param.Length > 0)
            {
                SCTLSLNotifyScenePoison data = obj.Param[0] as SCTLSLNotifyScenePoison;
                if (data.mapCode != Global.Data.roleData.MapCode)
                    return;
                InitPoison(data);
                PoisonStartTime = data.startTime;
                PoisonEndTime = data.endTime;
                PoisonFromRadius = data.moveFromRadius;
                PoisonToRadius = data.moveToRadius;
                PoisonNextRadius = data.nextRadius;
            }
        }

		/// <summary>
		/// Runs once, and only while a boss id is known. It shows the ring, caches the boss
		/// position with x negated to match leader transform space, and sets the dashed target ring
		/// when the shrink has not ended.
		/// </summary>
		public void InitPoison(SCTLSLNotifyScenePoison data)
		{
			if(IsPoisonInit)
				return;

			UnderCityModule module = ModuleManager.Instance.GetUILogic<UnderCityModule>();

			if (module.UnderCityBossID == 0)
				return;

			IsPoisonInit = true;
			PoisonStartTime = 0;
			m_PoisonRangeImg.SetVisibility(true);

			Point pp = UnderCityModule.GetUnderCityBossPositon(module.UnderCityBossID);
			UnderCityBossPositon = new Vector2(-pp.X , pp.Y );
			if (ZalbeRia.Time.milliseconds < data.endTime)
			{
				// Radii become shader values by dividing by the per-axis slope and multiplying by
				// -4.
				m_PoisonRangeImg.SetMaterialVectorProperty("DashDotsInvRadius", new ZalbeRia.Color(-data.moveToRadius / kx_Offset * 4, -data.moveToRadius / ky_Offset * 4, 0, 0));
			}
		}

		/// <summary>
		/// Does nothing until a positive start time is stored. uv is the boss offset from the
		/// leader, scaled by 2 / k around 0.5. Example: kx = 1000, boss x 600, leader x 500 gives
		/// 0.3.
		/// </summary>
		public void UpdatePoisonRangeProperties()
		{
			if (PoisonStartTime > 0)
			{
				Vector3 pos = Leader.RootTrans.position;
				float uvx = 0.5f - (UnderCityBossPositon.x - pos.x) * 2 / kx_Offset;
                float uvy = 0.5f - (UnderCityBossPositon.y - pos.y) * 2 / ky_Offset;

				float radius = 1.0f;
				// After the end time, the radius holds at the target and the dashed ring switches
				// to the next radius.
				if (ZalbeRia.Time.milliseconds >= PoisonEndTime)
				{
					radius = PoisonToRadius;
					m_PoisonRangeImg.SetMaterialVectorProperty("DashDotsInvRadius", new ZalbeRia.Color(-PoisonNextRadius / kx_Offset * 4, -PoisonNextRadius / ky_Offset * 4, 0, 0));
				}
				else
				{
					// Linear shrink: from 1000 to 400 between times 10000 and 20000, a time of
					// 15000 gives 1000 - 0.5 * 600 = 700.
					radius = PoisonFromRadius - (float)(ZalbeRia.Time.milliseconds - PoisonStartTime) / (PoisonEndTime - PoisonStartTime) * (PoisonFromRadius - PoisonToRadius);
				}

				// Keeps the radius at least 0.1 so the derived shader value never reaches zero.
				if (radius < 0.1f) radius = 0.1f;

				Vector2 offset = new Vector2(UnderCityBossPositon.x - pos.x, UnderCityBossPositon.y - pos.y);
				m_PoisonRangeImg.SetMaterialVectorProperty("CirclePosInvRadius", new ZalbeRia.Color(uvx, uvy, -radius / kx_Offset * 4, -radius / ky_Offset * 4));
			}
		}
        #endregion

        /// <summary>
        /// m_Init becomes true in Reset and gates Update along with mVisible.
        /// </summary>
        private bool m_Init = false;
        private bool mVisible = true;
        private int mDirection = 0;

		/// <summary>
		/// Per-axis slope and offset from Reset, with world = k * uv + b.
		/// </summary>
		private float kx_Offset;
		private float ky_Offset;
		private float bx_Offset;
		private float by_Offset;

		private ZalbeRia.Vector2 mLeaderUVPos;
		/// <summary>
		/// Leader transform position at the last recenter, which the 50-unit move test compares
		/// against.
		/// </summary>
		private Vector3 mLastLeaderPosition = Vector3.zero;

		private Vector2 mVisibleAreaHalfSize;
		private MapGameMode mSceneClass = MapGameMode.Normal;
		private Vector2 mLeaderSlotPos;
		private Vector2 mLastLeaderSlotPos = Vector2.zero;

		#region 静态传送门
		private Dictionary<long, GRadarMapPoint> mTeleports = new Dictionary<long, GRadarMapPoint>();
		#endregion

		#region NPC
		private Dictionary<long, GRadarMapPoint> mStaticNPCs = new Dictionary<long, GRadarMapPoint>();
		private Dictionary<long, SpritePointItem> mMovableNPCs = new Dictionary<long, SpritePointItem>();
        private float mNPCUpdateInterval = 0;
        #endregion

        #region 其他人
        /// <summary>
        /// Number of other-role update groups; each group is refreshed once every this many frames.
        /// </summary>
        private static readonly int UpdateOtheRoleGroupCount = 64;
		private List<SpritePointItem>[] mOtherRoleUpdateGroups = new List<SpritePointItem>[UpdateOtheRoleGroupCount];
		private Dictionary<long, SpritePointItem> mAllOtherRoles = new Dictionary<long, SpritePointItem>();
		private List<long> mLastTeamMembers = new List<long>();
		private List<long> mTempTeamList = new List<long>();
		/// <summary>
		/// Icons dropped from out-of-range roles during the current pass, waiting to be reused or
		/// returned to the pool.
		/// </summary>
		private List<GRadarMapPoint> mTempOtherRolePoints = new List<GRadarMapPoint>();
		private List<GRadarMapPoint> mOtherRolePointPool = new List<GRadarMapPoint>();
		private float mTeamUpdateInterval = 0;
		private int mMaxOtherRolePointCount = 20;
		#endregion

		#region 怪物
		// 稀有水晶小地图
		private List<int> mRareCrystalIDList = new List<int>();
		private Dictionary<long, GRadarMapPoint> mCrystals = new Dictionary<long, GRadarMapPoint>();

        private static readonly int UpdateGroupCount = 32;
        /// <summary>
        /// Per-category display flags from the map settings, indexed by MapSmartType. A negative
        /// Monster or Enemy value hides that category.
        /// </summary>
        private int[] mShowFlags;
        private List<SpritePointItem>[] mMonsterUpdateGroups = new List<SpritePointItem>[UpdateGroupCount];
		private Dictionary<long, SpritePointItem> mAllMonsters = new Dictionary<long, SpritePointItem>();
		/// <summary>
		/// Monster counterpart of mTempOtherRolePoints.
		/// </summary>
		private List<GRadarMapPoint> mTempOutRangeMonsterPoints = new List<GRadarMapPoint>();
		private List<GRadarMapPoint> mMonsterPointPool = new List<GRadarMapPoint>();
		private int mMaxMonsterPointCount = 20;
		#endregion

        #region  小地图
		public LeaderSprite mLeaderSprite = null;
        #endregion

        #region 地牢boss出生点
        private GRadarMapPoint underCityBossBirthPoint = null;
        /// <summary>
        /// Point.zero marks the boss position as not yet fetched.
        /// </summary>
        private Point underCityBossPoint = Point.zero;
        #endregion

        #region 水晶迷雾
        /// <summary>
        /// Fog-site icons by role id; parked icons wait in mFogSiteKeyPool off-map at -2000.
        /// </summary>
        private Dictionary<long, GRadarMapPoint> mFogSiteKeyMap = new Dictionary<long, GRadarMapPoint>();
        private List<GRadarMapPoint> mFogSiteKeyPool = new List<GRadarMapPoint>();
        #endregion

        /// <summary>
        /// Times are compared with ZalbeRia.Time.milliseconds. A start of 0 keeps the poison ring
        /// from updating.
        /// </summary>
        public int PoisonStartTime = 0;
        public int PoisonEndTime = 0;
        public float PoisonFromRadius = 0f;
        public float PoisonToRadius = 0f;
        public float PoisonNextRadius = 0f;
        public bool IsPoisonInit = false;
        public Vector2 UnderCityBossPositon = Vector2.zero;
    }
}
