/*
 * Runs the area map window: it loads a layout, turns world coordinates into positions on the map
 * image through one linear factor pair per axis, and draws markers for NPCs, monsters, teleports,
 * areas, team members, nearby players, key players and the leader's path. OnOpen reads the widgets
 * and open parameters, registers event handlers and then calls InitRegionMap. InitRegionMap
 * computes kx/bx/ky/by before any marker builder runs, because every placement goes through
 * WorldPos2UMGPos. The tab strip on the right is filled by SetTabSelect from
 * m_MapItemShowDataList, and clicks on items or on the map lead to auto path finding, an NPC
 * teleport or a nearby-player query. OnUpdate moves the leader arrow, syncs team and key-player
 * markers, hides path markers the leader has passed and shrinks the poison ring; OnClose clears
 * the markers and stops the repeating minimap request timer.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.Grid;
using AldaRix.Audio;
using Server.Tools;
using Mellalia.Contract;
using Mellalia.Xml;
using PELLAREX;
using ZalbeRia;
using Server.Data;
using System.IO;
using AldaRix.SceneNav3D;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Marker widgets live in four separate containers (map points, path line, team and other
    /// players, and circles around a queried point), so each kind can be cleared or refilled
    /// without touching the others.
    /// </summary>
    public class AreaMapView : UIView
    {
        #region 缓存数据
        /// <summary>
        /// 地图模块逻辑
        /// </summary>
        public MapModule mMapLogic;

        /// <summary>
        /// 关闭按钮
        /// </summary>
        public TMButton m_closeBtn = null;

        /// <summary>
        /// 玩法tip
        /// </summary>
        public TMButton m_BtnTip = null;

        /// <summary>
        /// 地图名字
        /// </summary>
        public TextBlock m_RegionName = null;     
        
        /// <summary>
        /// 安全区模式图
        /// </summary>
        public TMImage m_MapModeImage = null;

        /// <summary>
        /// 地图
        /// </summary>
        public TMImage m_mapimage = null;

        /// <summary>
        /// 地图点上父节点
        /// </summary>
        public CanvasPanel m_MapPointParent;

        /// <summary>
        /// 路线上父节点
        /// </summary>
        public CanvasPanel m_linePointParent;

        /// <summary>
        /// 队员领域控件
        /// </summary>
        public CanvasPanel m_teamPointParent;

        /// <summary>
        /// 人的位置集合
        /// </summary>
        public CanvasPanel m_PersonPointParent;

        /// <summary>
        /// 雷达图上的点
        /// </summary>
        public List<MapPoint> radarMapPointList = new List<MapPoint>();
              		
        /// <summary>
        /// 主角该字型控件
        /// </summary>
        public TMImage m_Arrow = null;

        /// <summary>
        /// 主角graphics
        /// </summary>
        public Transform m_PlayerTransform = null;

        /// <summary>
        /// 地图右边列表控件
        /// </summary>
        public ListView m_ListView;

        /// <summary>
        /// 主角Vector2 
        /// </summary>
        public Vector2 lastWorldPos = new Vector2();

        /// <summary>
        /// 荧光石图示区域 
        /// </summary>
        public CanvasPanel Canvas_TuShi;
        
        /// <summary>
        /// Receives one legend row per MapLegendVO entry in Private_ShowTuShi and is emptied before
        /// the rows are rebuilt.
        /// </summary>
        public VerticalBox VerticalBox_TuShi;

        /// <summary>
        /// Hidden when the map scene asks to hide the world map button or when the window was
        /// opened as the NPC teleport view.
        /// </summary>
        public CanvasPanel panel_OtherPanel;
        public TMButton m_BtnWorld;
        public TMButton m_BtnWeiMian;
        /// <summary>
        /// Shown by InitRegionMap only while ZhanMengQiangDaoModule reports that a boss robber
        /// invasion is running.
        /// </summary>
        public CanvasPanel m_BossRobberEffect;
        /// <summary>
        /// Holds the tab prefabs added by ScrollBoxAddItem; InitRegionMap clears its children
        /// before adding the tabs for the current mode.
        /// </summary>
        public ScrollBox m_ScrollBox;
        /// <summary>
        /// Shown only when m_CurMapCode is 20 and no temporary map code was passed in.
        /// </summary>
        public CanvasPanel pnlHome;
        public TMButton btnHome;
        /// <summary>
        /// Shown only while m_ShowMapCode is 20; both home buttons toggle the shown map through
        /// SwitchToHomeMap(true).
        /// </summary>
        public CanvasPanel pnlHomeMiddle;
        public TMButton btnHomeMiddle;
        /// <summary>
        /// Its text switches between two language strings depending on whether m_ShowMapCode is
        /// 201.
        /// </summary>
        public TMTextBlock txtHomeBtn;
        /// <summary>
        /// Shown only when a temporary map code was passed; its click handler path-finds to mPoint,
        /// the point last chosen from the list.
        /// </summary>
        public TMButton TMButton_QianWang;
        public CanvasPanel right_new;
        /// <summary>
        /// Poison ring overlay driven by material properties; PositionX, PositionY, Radius and
        /// DotsRadius are all set as fractions of this image's own slot size.
        /// </summary>
        public Image Image_Poison;
        /// <summary>
        /// Looked up only for the new layout; its click closes the window.
        /// </summary>
        public TMButton TMButton_Close;

        /// <summary>
        /// 当前选中的列表项
        /// </summary>
        public MapListItem m_CurMapListItem;

        /// <summary>
        /// 推荐挂机地图CanvasPanel
        /// </summary> 
        public CanvasPanel m_CanvasTuiJian = null;

        /// <summary>
        /// 地图右侧绘制信息集合
        /// </summary>
        public List<MapItemShowData> m_MapItemShowDataList = new List<MapItemShowData>(20);

        /// <summary>
        /// NPC集合
        /// </summary>
        public List<MapPoint> npcMapPointList = new List<MapPoint>();

        /// <summary>
        /// 传送点集合
        /// </summary>
        public List<MapPoint> telMapPointList = new List<MapPoint>();

        /// <summary>
        /// 怪物集合 
        /// </summary>
        public List<MapPoint> monsterMapPointList = new List<MapPoint>();

        //铂金集合
        public List<List<MapPoint>> monsterZoneMapPointList = new List<List<MapPoint>>();

        /// <summary>
        /// 路径点
        /// </summary>
        public List<MapPoint> mPathMapPoints = new List<MapPoint>();

        /// <summary>
        /// 地图区域集合
        /// </summary>
        public List<MapPoint> AreaMapPointList = new List<MapPoint>();

        /// <summary>
        /// 优先点
        /// </summary>
        public List<MapPoint> PriorityMapPointList = new List<MapPoint>();

        /// <summary>
        /// 稀有水晶荧光点列表
        /// </summary>
        public List<MapPoint> RareCrystalList = new List<MapPoint>();
        

        /// <summary>
        /// 队员点集合 第一次进入为空显示所有队员的位置点  
        /// </summary>
        public Dictionary<long, MapPoint> teamRolePointList = new Dictionary<long, MapPoint>();

        /// <summary>
        /// 队友点 在 队伍中被remove的
        /// </summary>
        public List<long> teamRoleMoveRoleId = new List<long>();

        /// <summary>
        /// 玩家点 
        /// </summary>
        public Dictionary<long, MapPoint> PlayersPointList = new Dictionary<long, MapPoint>();

        /// <summary>
        /// 地图在线位置中的不存的点
        /// </summary>
        public List<long> PlayersMoveRoleId = new List<long>();

        /// <summary>
        /// tab对象列表
        /// </summary>
        public List<AreaMapTabItem> m_tabList = new List<AreaMapTabItem>();

        /// <summary>
        /// 限制tab快速切换的间隔
        /// </summary>
        public float mSwitchTabTime = 0.01f;

        //当前的其实tab页面
        public MapListType m_CurrentSelTab = MapListType.Priority;

        //是否正在切换tab 界面上 
        public bool mSwitchTabing = false;

        //是否初始化完成
        public bool m_Init = false;

        //寻路路径点的显示索引
        public int mVisiblePathPointIndex = 0;

        /// <summary>
        /// Last IsInWangCheng result seen by OnUpdate; a change while map 20 is open without a
        /// temporary map triggers SwitchToHomeMap to redraw.
        /// </summary>
        public bool isInHome = false;

        /// <summary>
        /// 队伍外传中的分线ID,决定外传目标是否需要跳分线和跳服务
        /// </summary>
        public int mSelectMapInstID = 0;
        /// <summary>
        /// NPC传送
        /// </summary>
        public bool IsNpcTelView = false;
        /// <summary>
        /// NPC from which the teleport view was opened; it is skipped in the nearest-teleport
        /// search and used as the source of TeleportNpcToNpc.
        /// </summary>
        public int TeleportNpcID = 0;

        /// <summary>
        /// 是否为新地图
        /// </summary>
        public bool IsNewMap = false;

        /// <summary>
        /// 是否为猎魔跨服
        /// </summary>
        public bool IsLieMoKuaFu = false;
        /// <summary>
        /// 是否处于跨服服
        /// </summary>
        public bool IsInKuaFu = false;

        /// <summary>
        /// 点击地图上的点坐标
        /// </summary>
        public Point mPoint = Point.zero;

        /// <summary>
        /// 地宫BOSS标记
        /// </summary>
        public MapPoint UnderCityBossDot = null;

        /// <summary>
        /// 地宫传送门标记
        /// </summary>
        public MapPoint UnderCityTeleportDot = null;

        /// <summary>
        /// Poison shrink timing on the same millisecond clock as Time.milliseconds; a
        /// PoisonStartTime of 0 means no shrink is running and UpdatePosionRadius returns at once.
        /// </summary>
        public int PoisonStartTime = 0;
        public int PoisonEndTime = 0;
        /// <summary>
        /// From, to and next radii are in world units; SetPoisonRadius and SetUnderCitySmallRound
        /// divide them by kx to get map image units.
        /// </summary>
        public float PoisonFromRadius = 0;
        public float PoisonToRadius = 0;
        public float PoisonNextRadius = 0;
        /// <summary>
        /// Makes InitPoison do its setup only once while this flag is set; ServerPoisonInfo calls
        /// InitPoison on every server update and relies on this guard.
        /// </summary>
        public bool IsPosionInit = false;

        /// <summary>
        /// 战歌迷雾点
        /// </summary>
        public Dictionary<long, MapPoint> fogSiteKeyPointList = new Dictionary<long, MapPoint>();

        /// <summary>
        /// 迷雾遗迹在线位置中的不存的点
        /// </summary>
        public List<long> RemovedRoleID = new List<long>();

        #endregion

        //界面外部传参
        public int m_CurMapCode = 0;//当前玩地图ID
        /// <summary>
        /// Map whose image, name and conversion factors are shown; it can differ from m_CurMapCode
        /// (201 instead of 20), while the NPC, monster and teleport configs are still read for
        /// m_CurMapCode.
        /// </summary>
        public int m_ShowMapCode = 0;//显示地图的ID
        /// <summary>
        /// A non-zero value puts the view into a fixed single-tab mode: clicks on the map are
        /// ignored, list clicks choose a target point and TMButton_QianWang does the travel.
        /// </summary>
        public int tempMapCode = 0;//临时显示某个地图ID和推荐挂机地图不同的时候需要0代表不适用
        /// <summary>
        /// Passed back as the third open parameter when the world button reopens the world map view
        /// from a temporary map.
        /// </summary>
        public int tuiJianGuaJiMapCode = 0;
        /// <summary>
        /// The only tab added and selected in InitRegionMap when tempMapCode is set.
        /// </summary>
        public MapListType tempMapListType = 0;
        /// <summary>
        /// Repeating 2-second timer that re-sends the minimap data request; OnClose disposes it and
        /// sets it to null.
        /// </summary>
        DispatcherTimer timer;

        /// <summary>
        /// Hidden in OnOpen and shown by InitRegionMap only with a temporary map code; both places
        /// use null checks since the lookup can fail.
        /// </summary>
        private CanvasPanel LieMoTeXiao;
        private CanvasPanel CanvasPanel_ZhanQu;

        /// <summary>
        /// Parallel-line widgets created through HotfixManager in OnOpen; OnClose invokes Close on
        /// each that exists and drops the reference.
        /// </summary>
        public HotfixObject changeParallelObj;
        public HotfixObject changeParallelForLieMoObj;

        #region 传送条件处理

        /// <summary>
        /// Linear factors with world = kx * umg + bx for x and world = ky * umg + by for y,
        /// computed by MapModule.GetKb in InitRegionMap; WorldPos2UMGPos, UMGPos2WorldPos2 and the
        /// poison radius code all depend on them.
        /// </summary>
        private float kx;
        private float bx;
        /// <summary>
        /// Slot size of the map image captured on the first InitRegionMap, so later calls can
        /// restore it before ShowMiniMap multiplies it again by the map's scale factor.
        /// </summary>
        private Vector2 m_MapBaseSlotSize;
        private bool m_HasMapBaseSlotSize = false;
        private float ky;
        private float by;

        #endregion

        #region 界面打开关闭

        /// <summary>
        /// The four-parameter form carries temporary map code, recommended map code, tab type and
        /// cross-server flag; the two-parameter form carries a teleport-view flag (1 turns it on)
        /// and the source NPC ID; any other count keeps the defaults. Widgets are looked up and
        /// handlers wired before InitRegionMap runs, because InitRegionMap uses the map image,
        /// point containers, tab box and go button.
        /// </summary>
        protected internal override void OnOpen(params System.Object[] parameters)
        {
            // Read once here; it also picks the layout path in GetUIPath and the tab prefab in
            // ScrollBoxAddItem.
            IsNewMap = GameModeBehaviour.UseNewAreaMap();
            MainWindow = LoadUI(GetUIPath(), true, false);
            AddToViewport();//添加到主窗口上

            if (IsNewMap)
            {
                // The new layout closes SystemUI and shows its own close button and title panel in
                // its place.
                UIViewManager.Instance.CloseWindow(UIViewID.SystemUI);
                TMButton_Close = mMainWindow.GetWidgetByName("TMButton_Close") as TMButton;
                if (TMButton_Close) TMButton_Close.SetVisibility(IsNewMap, false, true);
                TMButton_Close.OnClick = CloseWindow;
                CanvasPanel CanvasPanel_Title = mMainWindow.GetWidgetByName("CanvasPanel_Title") as CanvasPanel;
                CanvasPanel_Title.SetVisibility(true, false, false);
            }
            mMapLogic = ModuleManager.Instance.GetUILogic<MapModule>();
            // Starts from the module's current map code; a non-zero temporary map code from the
            // parameters replaces it below.
            m_CurMapCode = mMapLogic.CurMapCode;
            //额外参数的Open方法
            if (parameters != null && parameters.Length == 4)
            {
                // The casts assume the caller passed an int, int, MapListType and bool in this
                // order; a different type throws here.
                tempMapCode = (int)parameters[0];
                tuiJianGuaJiMapCode = (int)parameters[1];
                tempMapListType = (MapListType)parameters[2];
                IsLieMoKuaFu = (bool)parameters[3];
                //当临时参数不为空是当前地图ID更改
                if (tempMapCode != 0)
                {
                    m_CurMapCode = tempMapCode;
                }
            }
            else if (parameters != null && parameters.Length == 2)
            {
                // Only the value 1 turns on the NPC teleport view; any other int leaves it off
                // while TeleportNpcID is still stored.
                IsNpcTelView = (int)parameters[0] == 1;
                TeleportNpcID = (int)parameters[1];
            }
            // Example: with m_CurMapCode 20, IsInWangCheng true and tempMapCode 0 the shown map
            // becomes 201; with a temporary map, or any other map code, the shown map equals
            // m_CurMapCode.
            m_ShowMapCode = m_CurMapCode == 20 && SettingMapVO.IsInWangCheng() && tempMapCode == 0 ? 201 : m_CurMapCode;
            // Scene mode of the current map, used below to decide whether the two drag buttons are
            // visible.
            MapGameMode mapType = MapGameModeUtil.GetMapSceneUIClass(-1);
            CanvasPanel left = mMainWindow.GetWidgetByName("left") as CanvasPanel;
            left.angle = 0;

            m_RegionName = mMainWindow.GetWidgetByName("name") as TextBlock;
            m_MapModeImage = mMainWindow.GetWidgetByName("pkmode") as TMImage;
            m_MapPointParent = mMainWindow.GetWidgetByName("mappointcontainer") as CanvasPanel;
            m_linePointParent = mMainWindow.GetWidgetByName("linepointcontainer") as CanvasPanel;
            m_teamPointParent = mMainWindow.GetWidgetByName("teampointcontainer") as CanvasPanel;
            m_PersonPointParent = mMainWindow.GetWidgetByName("mappointPerson") as CanvasPanel;

            m_Arrow = mMainWindow.GetWidgetByName("arrow") as TMImage;
            m_ListView = mMainWindow.GetWidgetByName("scroll") as ListView;

            m_BtnWeiMian = mMainWindow.GetWidgetByName("btnweimian") as TMButton;

            m_ScrollBox = mMainWindow.GetWidgetByName("MapTypeScrollBox") as ScrollBox;
            m_BossRobberEffect = mMainWindow.GetWidgetByName("ZhanMengQiaoDao") as CanvasPanel;

            m_CanvasTuiJian = mMainWindow.GetWidgetByName("CanvasPanel_TuiJian") as CanvasPanel;
            pnlHome = mMainWindow.GetWidgetByName("CanvasPanel_ZhuCheng") as CanvasPanel;
            Image_Poison = mMainWindow.GetWidgetByName("Image_Poison") as Image;

            txtHomeBtn = mMainWindow.GetWidgetByName("TMTextBlock_0") as TMTextBlock;
            pnlHomeMiddle = mMainWindow.GetWidgetByName("CanvasPanel_Zhu") as CanvasPanel;

            Canvas_TuShi = mMainWindow.GetWidgetByName("Canvas_TuShi") as CanvasPanel;
            VerticalBox_TuShi = mMainWindow.GetWidgetByName("VerticalBox_TuShi") as VerticalBox;

            m_closeBtn = mMainWindow.GetWidgetByName("btnclose") as TMButton;
            // The close button closes the window through UIViewManager, which leads to OnClose.
            m_closeBtn.OnClick = () =>
            {
                UIViewManager.Instance.CloseWindow(UIViewID.AreaMap);
            };

            m_BtnTip = mMainWindow.GetWidgetByName("btntip") as TMButton;
            m_BtnTip.OnClick = () =>
            {
                UIViewManager.Instance.OpenWindow(UIViewID.AreaMapTip, true);
            };

            m_mapimage = mMainWindow.GetWidgetByName("mapbg") as TMImage;
            // A press on the map image calls OnClickMap with the press position relative to the
            // image.
            m_mapimage.OnPressDown = OnClickMap;

            TMButton LLCZDragButton0 = mMainWindow.GetWidgetByName("LLCZDragButton0") as TMButton;
            TMButton LLCZDragButton1 = mMainWindow.GetWidgetByName("LLCZDragButton1") as TMButton;
            // 设置落拉城战拖拽地图按钮的显示状态
            if(LLCZDragButton0 != null && LLCZDragButton1 != null)
            {
                // Both drag buttons are shown only in the two LuoLanChengZhan modes; if either
                // lookup failed, neither is touched.
                if(mapType == MapGameMode.LuoLanChengZhan || mapType == MapGameMode.ZQLuoLanChengZhanNew)
                {
                    LLCZDragButton0.SetVisibility(true, false, true);
                    LLCZDragButton1.SetVisibility(true, false, true);
                }
                else
                {
                    LLCZDragButton0.SetVisibility(false, false, true);
                    LLCZDragButton1.SetVisibility(false, false, true);
                }
            }

            panel_OtherPanel = mMainWindow.GetWidgetByName("OtherPanel") as CanvasPanel;
            // Hidden when the scene asks to hide the world map button, and always hidden in the
            // NPC teleport view.
            panel_OtherPanel.SetVisibility(!MapGameModeUtil.GetMapSceneIsNeedHideWorldMapBtn(-1) && !IsNpcTelView, false, false);
            IsInKuaFu = Global.IsKuaFuMap(-1);
            // With a temporary map the cross-server flag comes from the open parameter, otherwise
            // from the current map; it chooses the world button text here and, in the click
            // handler, which world map view is opened.
            bool isInKuaFu = tempMapCode == 0 ? IsInKuaFu : IsLieMoKuaFu;
            TMTextBlock worldText = mMainWindow.GetWidgetByName("TMTextBlock_98") as TMTextBlock;
            worldText.text = isInKuaFu ? Global.GetLang("STR_111065") : Global.GetLang("STR_111064");

            CanvasPanel_ZhanQu = mMainWindow.GetWidgetByName("ZhanQu_Panel") as CanvasPanel;
            if (IsLieMoKuaFu)
            {
                //猎魔攻城
                TMTextBlock JunTuanName = mMainWindow.GetWidgetByName("JunTuan_Name") as TMTextBlock;
                // Falls back to a language string when no legion name is returned.
                string junTuanName = JunTuanHotfixGameInterface.GetJunTuanName();
                if (string.IsNullOrEmpty(junTuanName))
                    JunTuanName.text = Global.GetLang("ZZLM_Text4");
                else
                    JunTuanName.text = junTuanName;

                CanvasPanel CanvasPanel_ZQLM = mMainWindow.GetWidgetByName("CanvasPanel_ZQLM") as CanvasPanel;
                CanvasPanel_ZQLM.SetVisibility(true);

                RichTextBlock TiShiShouYi_Txt = mMainWindow.GetWidgetByName("TiShiShouYi_Txt") as RichTextBlock;
                TiShiShouYi_Txt.text = Global.GetLang("ZQLM_Text4");

                // 问号说明处理
                TMButton mBtn_Help = mMainWindow.GetWidgetByName("BangZhu_Btn") as TMButton;
                // Opens the shared instruction popup for activity 66 anchored at the help button.
                mBtn_Help.OnClick = () =>
                {
                    // 猎魔协作activityID=66
                    CommonInstructionView.Open(mBtn_Help, 66);
                };
            }
            else CanvasPanel_ZhanQu?.SetVisibility(false, false, false);

            m_BtnWorld = mMainWindow.GetWidgetByName("btnworld") as TMButton;
            // Closes SystemUI first; with a temporary map it opens the world view with Training as
            // the parent view and passes the recommended map code, otherwise it opens the world
            // view plainly.
            m_BtnWorld.OnClick = () =>
            {
                //人物在地下城显示地下城世界
                UIViewID viewID = isInKuaFu ? UIViewID.KuaFuLieMoWorldMap : UIViewID.LieMoWorldMap;
                UIViewManager.Instance.CloseWindow(UIViewID.SystemUI);
                if (tempMapCode != 0)
                {
                    object[] parameter = new object[] { 0, false, tuiJianGuaJiMapCode };
                    UIViewManager.Instance.OpenWindow(viewID, UIViewID.Training, true, parameter);
                }
                else
                {
                    UIViewManager.Instance.OpenWindow(viewID, true);
                }
            };

            //回城
            btnHome = mMainWindow.GetWidgetByName("TMButton_1") as TMButton;
            // Both home buttons call SwitchToHomeMap with force, which toggles the shown map
            // between 20 and 201 and does nothing while a temporary map is set.
            btnHome.OnClick = () =>
            {
                SwitchToHomeMap(true);
            };

            //回主城
            btnHomeMiddle = mMainWindow.GetWidgetByName("TMButton_wangcheng") as TMButton;
            btnHomeMiddle.OnClick = () =>
            {
                SwitchToHomeMap(true);
            };

            //前往
            TMButton_QianWang = mMainWindow.GetWidgetByName("TMButton_QianWang") as TMButton;
            TMButton_QianWang.OnClick = () =>
            {
                // Without a temporary map only AutoFindRoad runs and the window stays open. With
                // one, the branch depends on whether the viewed map is the role's map, and on the
                // selected line in mSelectMapInstID.
                if (tempMapCode != 0)
                {
                    //对于打开推荐挂机当前查看的地图寻路需要判断分线号
                    if (m_CurMapCode == Global.Data.roleData.MapCode)
                    {
                        //打开地图选择的分线等于当前玩家分线直接寻路
                        if (mSelectMapInstID == 0 || Global.Data.roleData.MapInstID == mSelectMapInstID)
                        {
                            // Same map and either no line chosen or the role's own line: close the
                            // window, drop the saved previous-view data and path-find straight to
                            // mPoint.
                            UIViewManager.Instance.CloseWindow(UIViewID.AreaMap);
                            UIViewManager.ClearGlobalPreUIViewData();
                            GameInstance.Game.GameScene.AutoFindRoad(m_CurMapCode, mPoint, null, ExtActionTypes.EXTACTION_KILLMONSTER);
                        }
                        else
                        {
                            //当选择的分线和当前玩家的分线不一致需要发送CMD_PARALLEL_CHANGE分线切换请求后进行寻路
                            UIViewManager.Instance.CloseWindow(UIViewID.AreaMap);
                            // Same map but another line: the target is registered with MapModule
                            // before the line change request, so the path finding can run after
                            // the switch completes.
                            UIViewManager.ClearGlobalPreUIViewData();
                            mMapLogic.RegisterEvent(m_CurMapCode, mPoint);
                            ParallelGameInterface.RequestCMD_PARALLEL_CHANGE(mSelectMapInstID);
                        }
                    }
                    else if (!IsLieMoKuaFu)
                    {
                        // Another map while not in the cross-server LieMo mode: path-find across
                        // maps, passing the selected line as the last argument.
                        UIViewManager.Instance.CloseWindow(UIViewID.AreaMap);
                        UIViewManager.ClearGlobalPreUIViewData();
                        GameInstance.Game.GameScene.AutoFindRoad(m_CurMapCode, mPoint, null, ExtActionTypes.EXTACTION_KILLMONSTER, mSelectMapInstID);
                    }
                    else
                    {
                        //猎魔异地挂机
                        UIViewManager.Instance.CloseWindow(UIViewID.AreaMap);
                        // Cross-server LieMo mode on another map: change to the cross-server map
                        // and carry the target point and selected line along.
                        UIViewManager.ClearGlobalPreUIViewData();
                        Global.ChangeToKuaFuServerMap(m_CurMapCode, true, mPoint, ExtActionTypes.EXTACTION_KILLMONSTER, mSelectMapInstID);
                    }
                }
                else
                    GameInstance.Game.GameScene.AutoFindRoad(m_CurMapCode, mPoint, null, ExtActionTypes.EXTACTION_KILLMONSTER);
            };

            right_new = mMainWindow.GetWidgetByName("right_new") as CanvasPanel;
            // Decides whether the legend panel or the plain right panel is visible.
            Private_ShowTuShi();

            LieMoTeXiao = mMainWindow.GetWidgetByName("LieMoTeXiao") as CanvasPanel;
            if (LieMoTeXiao) LieMoTeXiao.SetVisibility(false, false, false);

            //注册系点击执行消息
            RegisterUIEvent(EventType.RefreshLeaderPath, OnUpdateLeaderPath);
            // Handlers are registered through RegisterUIEvent; OnUpdateNpcTaskState also runs on
            // the boss robber invasion event, and SystemUIInitFinish re-applies the title once
            // SystemUI is ready.
            RegisterUIEvent(EventType.UpdateNpcTaskState, OnUpdateNpcTaskState);      
            RegisterUIEvent(EventType.UpdateNpcTaskState, OnUpdateNpcTaskState);
            RegisterUIEvent(EventType.ZM_BossRobberInvadeing, OnUpdateNpcTaskState);

            RegisterUIEvent(EventType.ArroundPlayerInfos, ShowArroundPlayerInfos);
            RegisterUIEvent(EventType.AllPointPlayerInfos, ShowAllPointPlayerInfos);
            RegisterUIEvent(EventType.AreaMapPlayers, ShowPlayerInfos);
            RegisterUIEvent(EventType.BossInfoRefresh, CheckIsShowBossDie);

            RegisterUIEvent(EventType.UnderCityPoisonData, ServerPoisonInfo);
            RegisterUIEvent(EventType.UnderCityBossState, UpdateUnderCityBossState);
            RegisterUIEvent(EventType.UnderCityTeleportState, UpdateUnderCityTeleportState);
            RegisterUIEvent(EventType.ChangeLieMoFenXian, UpdateSelectMapInstID);
            RegisterUIEvent(EventType.SystemUIInitFinish, OnSystemUIInitFinish);
            //地图配置表
            SettingMapVO m_settingMapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(m_CurMapCode);
            // The Priority tab is the default only when the map config sets IsShowTagG;
            // InitRegionMap may still pick another tab for special modes.
            m_CurrentSelTab = m_settingMapVO.IsShowTagG ? MapListType.Priority : MapListType.NPC;
            //地图显示名称
            TMTextBlock textTitle = mMainWindow.GetWidgetByName("TMText_Title") as TMTextBlock;
            if (textTitle) textTitle.text = m_settingMapVO.GetName_Language();

            // Needs m_ShowMapCode, the widgets and the default tab from the lines above.
            InitRegionMap();

            // With a temporary map: when the LieMo flag matches the current cross-server state the
            // LieMo line widget is created and the selected line is reset to 0; otherwise the
            // standard widget is created hidden. Without a temporary map the standard widget is
            // created only for the old layout.
            if (tempMapCode != 0)
            {
                // 猎魔外传，将分线加到从大地图传到小地图的使用参数
                if (IsLieMoKuaFu == IsInKuaFu)
                {
                    changeParallelForLieMoObj = HotfixManager.Instance.Instantiate("AldaRix.GameLogic.ParallerMapShowWidgetForLieMo", new object[] { mMainWindow, tempMapCode });
                    mSelectMapInstID = 0;
                }
                else
                {
                    changeParallelObj = HotfixManager.Instance.Instantiate("AldaRix.GameLogic.ParallerMapShowWidget", new object[] { mMainWindow });
                    changeParallelObj.Invoke("SetIsVisible", new object[] { false });
                }
            }
            else
            {
                if (!GameModeBehaviour.UseNewAreaMap())
                {
                    changeParallelObj = HotfixManager.Instance.Instantiate("AldaRix.GameLogic.ParallerMapShowWidget", new object[] { mMainWindow });
                }
            }

            GameInstance.LocalData.IsOnClickTaskView = 0;
            TMAudioManager.PlayCue2D("Normal_UIFX_Motion");

            //地图界面打开主动请求小地图怪物位置数据，避免世界地图小地图不刷新BUG
            mMapLogic.CMD_SPR_NOTIFY_MINIMAPDATA_Request();

            // Passing true makes the delay repeat, so the minimap request is re-sent every 2
            // seconds until OnClose disposes the timer.
            timer = UIHelper.DelayInvoke(2f, (object s, EventArgs b) =>
            {
                mMapLogic.CMD_SPR_NOTIFY_MINIMAPDATA_Request();

            }, true);
        }

        /// <summary>
        /// 在新地图时使用新地图的UI且找到对应地图的ui地图数据
        /// </summary>
        /// <returns></returns>
        public override string GetUIPath()
        {
            // The new layout and the old one are separate UI assets; the choice matches IsNewMap
            // set in OnOpen.
            string uiPath = GameModeBehaviour.UseNewAreaMap() ? "/Game/UI/Map/AreaMapDiXiaCheng" : "/Game/UI/Map/AreaMap";
            return uiPath;
        }

        #endregion       

        #region 地图数据刷新

        /// <summary>
        /// 城镇地图范围数据
        /// </summary>
        public void InitRegionMap(EventObject obj = null)
        {
            //相关转化系数
            float[] p1 = new float[2], p2 = new float[2], w1 = new float[2], w2 = new float[2];
            // Fills two reference pairs for the shown map; p holds image positions and w world
            // positions for each axis, and GetKb turns each pair into a factor and offset.
            MapModule.GetParams(m_ShowMapCode, false, ref p1, ref p2, ref w1, ref w2);
            // SwitchToHomeMap can call this method again after ShowMiniMap has already scaled the
            // image, so the base size is restored first; without this the scale would compound on
            // every redraw.
            if (!m_HasMapBaseSlotSize)
            {
                m_MapBaseSlotSize = m_mapimage.slotSize;
                m_HasMapBaseSlotSize = true;
            }
            else
            {
                m_mapimage.slotSize = m_MapBaseSlotSize;
            }
            // Scale of the image relative to a 512-wide base, rounded to two decimals: a 768-wide
            // slot gives 1.5, a 700-wide slot gives 1.37.
            var scaleSize = (float)Math.Round(m_mapimage.slotSize.x / 512f, 2);
            MapModule.GetKb(p1[0], w1[0], p1[1], w1[1], ref kx, ref bx, scaleSize);
            // After these two calls the factors are valid for the shown map; all marker placement
            // below depends on them.
            MapModule.GetKb(p2[0], w2[0], p2[1], w2[1], ref ky, ref by, scaleSize);

            // ShowMonstersOnMap writes to index LMArea - 1 and SetTabSelect reads indexes 0 to 2,
            // so three inner lists must exist; ClearData empties this list, which is why it is
            // refilled on every call.
            while (monsterZoneMapPointList.Count < 3)
                monsterZoneMapPointList.Add(new List<MapPoint>());

            // The image and mode icon come first; the marker builders then add their widgets to
            // m_MapPointParent in this order.
            ShowMiniMap();

            ShowRareCrystalOnMap();

            ShowPriorityOnMap();

            ShowTeleportOnMap();

            ShowMonstersOnMap();

            ShowNPCSOnMap();

            ShowAreaOnMap();

            // Also called every frame from OnUpdate; the first call here puts team markers up
            // before the first frame.
            ShowTeamMemberOnMap();

            //起始的时候第一次从世界地图地图打开需要把箭头隐藏掉
            if (mMapLogic.OpenWay == MapModule.AreaMapOpenWay.WorldOpen)
            {
                // When opened from the world map the leader arrow starts hidden.
                if (m_Arrow != null)
                    m_Arrow.SetVisibility(false, false, false);
            }

            // From here on OnUpdate does its per-frame work.
            m_Init = true;

            m_BossRobberEffect.SetVisibility(ZhanMengQiangDaoModule.Instance.IsBossRobberInvadeing(), false, false);

            // The recommended panel, the go button and the LieMo effect are tied to the temporary
            // map mode.
            m_CanvasTuiJian.SetVisibility(tempMapCode != 0, false, false);
            TMButton_QianWang.SetVisibility(tempMapCode != 0, false, true);
            LieMoTeXiao?.SetVisibility(tempMapCode != 0, false, false);

            // Does its setup only once per view because of IsPosionInit.
            InitPoison();

            // In LieMo mode only zones holding at least one monster marker get a tab; the tab type
            // is the zone index plus 5, and SetTabSelect subtracts 5 again. Example: zone 0 empty,
            // zones 1 and 2 filled gives tabs 6 and 7 with 6 selected; with all zones empty no tab
            // is selected.
            if (IsLieMoKuaFu)
            {
                m_ScrollBox.ClearChildren();
                int show = -1;
                for (int index = 0; index < 3; index++)
                {
                    if(monsterZoneMapPointList[index].Count > 0)
                    {
                        ScrollBoxAddItem((MapListType)(index + 5));
                        if (show < 0) show = index;
                    }
                }
                if (show >= 0)
                    SetTabSelect((MapListType)(show + 5));

                // The arrow is hidden when another map is viewed, or when a line other than the
                // role's own is selected.
                if (m_Arrow != null && (m_CurMapCode != mMapLogic.CurMapCode || mSelectMapInstID != 0 && mSelectMapInstID != Global.Data.roleData.MapInstID))
                    m_Arrow.SetVisibility(false, false, false);
            }
            //推荐挂机或指引点传送时
            else if (tempMapCode != 0)
            {
                // Temporary map mode shows a single tab of the type passed to OnOpen.
                m_ScrollBox.ClearChildren();
                ScrollBoxAddItem(tempMapListType);
                SetTabSelect(tempMapListType);

                if (m_Arrow != null && (m_CurMapCode != mMapLogic.CurMapCode || mSelectMapInstID != 0 && mSelectMapInstID != Global.Data.roleData.MapInstID))
                    m_Arrow.SetVisibility(false, false, false);
            }
            else if (IsNpcTelView)
            {
                // The teleport view forces a single NPC tab; ShowNPCList limits it to NPCs from
                // the teleport list.
                m_ScrollBox.ClearChildren();
                m_CurrentSelTab = MapListType.NPC;
                ScrollBoxAddItem(MapListType.NPC);
                SetTabSelect(m_CurrentSelTab);
            }
            else
            {
                // Normal mode first redraws the leader's path, then adds the Monster, NPC and Area
                // tabs, with Priority first only when the config allows it.
                OnUpdateLeaderPath(null);
                m_ScrollBox.ClearChildren();
                SettingMapVO m_settingMapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(m_CurMapCode);

                if (m_settingMapVO.IsShowTagG)
                {
                    ScrollBoxAddItem(MapListType.Priority);
                }
                ScrollBoxAddItem(MapListType.Monster);
                ScrollBoxAddItem(MapListType.NPC);
                ScrollBoxAddItem(MapListType.Area);
                SetTabSelect(m_CurrentSelTab);
            }

            // Called directly so the title is right even if SystemUI was ready before the view
            // registered for the event.
            OnSystemUIInitFinish();

            //临时地图ID时是重登的话或者是推荐挂机的话都不显示回城按钮的额界面
            pnlHome.SetVisibility(m_CurMapCode == 20 && tempMapCode == 0);
            // The middle home panel depends on the shown map, while the side home panel above
            // depends on the current map.
            pnlHomeMiddle.SetVisibility(m_ShowMapCode == 20);

            // The text names the map the toggle would switch to, keyed on whether 201 is shown.
            txtHomeBtn.text = m_ShowMapCode == 201 ? Global.GetLang("STR_102069") : Global.GetLang("STR_102070");

            // Both return early outside the UnderCity modes; called here with null to draw the
            // boss and teleport dots on open.
            UpdateUnderCityBossState(null);
            UpdateUnderCityTeleportState(null);

        }

        /// <summary>
        /// 根据地图上设置的显示内容信息显示图标荧光地图点
        /// </summary>
        public void Private_ShowTuShi()
        {
            // The legend is looked up by the role's current MapCode, not the shown map; any
            // exception is swallowed, leaving the panels in whatever state they reached.
            try
            {
                MapGameMode mapType = MapGameModeUtil.GetMapSceneUIClass(-1);
                List<MapLegendVO> MapLegendVOList = null;
                // A legend entry hides the plain right panel and shows one row per entry; without
                // one the legend panel is hidden and the right panel is shown unless the game mode
                // hides it.
                bool isHave = MapLegendVO.MapLegendVODict.TryGetValue(Global.Data.roleData.MapCode, out MapLegendVOList);
                if (isHave)
                {
                    right_new.SetVisibility(false);
                    if (Canvas_TuShi)
                    {
                        Canvas_TuShi.SetVisibility(true);
                        VerticalBox_TuShi.ClearChildren();
                        for (int i = 0; i < MapLegendVOList.Count; i++)
                        {
                            // Each row is a fresh prefab with its selection image hidden, an icon
                            // from Route and the localized name.
                            PrefabWidget tempUI = PrefabWidget.LoadUI("/Game/UI/LuoLanChengZhan/Item/Map_Item", false, false);
                            VerticalBox_TuShi.AddChildToVerticalBox(tempUI);
                            tempUI.GetWidgetByName("SelectImage").SetVisibility(false, false, false);
                            TMImage tempTMImage = tempUI.GetWidgetByName("Icon") as TMImage;
                            TMTextBlock tempTMTextBlock = tempUI.GetWidgetByName("MingCheng") as TMTextBlock;
                            tempTMImage.SetSprite(MapLegendVOList[i].Route, true);
                            tempTMTextBlock.text = MapLegendVOList[i].Name_Language;
                        }
                    }
                }
                else
                {
                    if (Canvas_TuShi) Canvas_TuShi.SetVisibility(false);

                    if (GameModeBehaviour.HideAreaTuShi()) right_new.SetVisibility(false);
                    else right_new.SetVisibility(true);
                }
            }
            catch
            {

            }
        }

        #endregion

        #region 界面关闭更新

        /// <summary>
        /// 界面关闭时
        /// </summary>
        protected override void OnClose()
        {
            // Resets the module's current map code to -1 and stops the repeating request timer
            // before the markers are cleared.
            mMapLogic.CurMapCode = -1;
            // timer is set in OnOpen, so OnClose assumes OnOpen ran first.
            timer.Dispose();
            timer = null;
            ClearData();
            if (changeParallelObj != null)
            {
                changeParallelObj.Invoke("Close");
                changeParallelObj = null;
            }
            if(changeParallelForLieMoObj != null)
            {
                changeParallelForLieMoObj.Invoke("Close");
                changeParallelForLieMoObj = null;
            }
        }

        /// <summary>
        /// 清除地图数据
        /// </summary>
        public void ClearData()
        {
            // Empties all four marker containers and the marker lists, and returns pooled points
            // through MapPoint.ClearAllCachingMapPoint; SwitchToHomeMap relies on this before
            // redrawing.
            m_MapPointParent.ClearChildren();
            m_teamPointParent.ClearChildren();
            m_PersonPointParent.ClearChildren();
            monsterMapPointList.Clear();
            monsterZoneMapPointList.Clear();
            telMapPointList.Clear();
            npcMapPointList.Clear();
            teamRolePointList.Clear();
            PlayersPointList.Clear();
            fogSiteKeyPointList.Clear();
            teamRoleMoveRoleId.Clear();
            PlayersMoveRoleId.Clear();
            PriorityMapPointList.Clear();
            RareCrystalList.Clear();
            // Returns the pooled points to their cache after the lists that hold them are cleared.
            MapPoint.ClearAllCachingMapPoint();  
            mPathMapPoints.Clear();

            m_linePointParent.ClearChildren();
        }

        protected override void OnUpdate()
        {
            // Nothing runs until InitRegionMap has set the factors and markers.
            if (m_Init == false)
                return;
            Vector3 worldPos = Vector3.zero;
            if (m_PlayerTransform == null)
            {
                // The leader's transform is fetched once and cached for later frames.
                m_PlayerTransform = GameInstance.Game.GameScene.Leader.RootTrans;//玩家transform
            }
            if (null != m_Arrow && null != m_PlayerTransform && m_Arrow.isVisibility)
            {
                // Moves the arrow to the leader's map position; the angle is the leader's z
                // rotation minus 90, so a z of 90 gives 0.
                worldPos.x = WorldPos2UMGPos(true, m_PlayerTransform.position.x);
                worldPos.y = WorldPos2UMGPos(false, m_PlayerTransform.position.y);
                m_Arrow.slotPosition = worldPos;
                m_Arrow.angle = m_PlayerTransform.rotation.eulerAngles.z - 90;

                // lastWorldPos follows the leader only when it moved more than 0.01 on either
                // axis.
                if (Mathf.Abs(m_PlayerTransform.localPosition.x - lastWorldPos.x) > 0.01f ||
                    Mathf.Abs(m_PlayerTransform.localPosition.y - lastWorldPos.y) > 0.01f)
                {
                    lastWorldPos.x = m_PlayerTransform.localPosition.x;
                    lastWorldPos.y = m_PlayerTransform.localPosition.y;
                }
            }

            //tab切换时间
            if (mSwitchTabing)
            {
                // While mSwitchTabing is set OnClickTabItem ignores clicks; the flag clears once
                // mSwitchTabTime has counted down to zero or below.
                if (mSwitchTabTime <= 0)
                {
                    mSwitchTabing = false;
                }
                mSwitchTabTime -= ZalbeRia.Time.deltaTime;
            }

            // Runs every frame, so team markers follow member positions and state without waiting
            // for an event.
            ShowTeamMemberOnMap();

            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            // Every 15th frame, markers the leader has passed are hidden in order. A marker stops
            // the loop when its path index is ahead of the leader's, or equal with a smaller
            // distance to the next node than the leader's remaining distance. When the leader is
            // not auto path finding both values stay 0, so markers with path index 0 are hidden.
            if ((ZalbeRia.Time.frameCount % 15 == 0)  && mVisiblePathPointIndex < mPathMapPoints.Count)
            {
                int leaderPathIndex = 0;
                double pathToNextSegDist = 0;
                if (leader.IsAutoFindRoad)
                {
                    leaderPathIndex = (leader.Motor2D.MoveType == EMoveType.Path2D ? leader.Motor2D.PathNodeIndex : leader.Motor3D.PathNodeIndex);
                    pathToNextSegDist = (leader.Motor2D.MoveType == EMoveType.Path2D ? leader.Motor2D.RemainDistance : leader.Motor3D.RemainDistance);
                }
                while (mVisiblePathPointIndex < mPathMapPoints.Count)
                {
                    if (mPathMapPoints[mVisiblePathPointIndex].PathIndex > leaderPathIndex || (mPathMapPoints[mVisiblePathPointIndex].PathIndex == leaderPathIndex &&
                        mPathMapPoints[mVisiblePathPointIndex].PathToNextSegDist < pathToNextSegDist))
                        break;
                    mPathMapPoints[mVisiblePathPointIndex].SetVisibility(false);
                    mVisiblePathPointIndex++;
                }
            }

            //检查场景变换
            if (tempMapCode == 0 && m_CurMapCode == 20 && isInHome != SettingMapVO.IsInWangCheng())
            {
                // Keeps isInHome in step so the switch below runs once per change and not every
                // frame.
                isInHome = SettingMapVO.IsInWangCheng();
                SwitchToHomeMap();
            }

            // Shrinks the ring while a poison move is running; returns at once when
            // PoisonStartTime is 0.
            UpdatePosionRadius();

            // Only does work in the FogSites mode.
            ShowFogSiteKeyPlayer();
        }

        /// <summary>
        /// 系统界面
        /// </summary>
        /// <param name="obj"></param>
        public void OnSystemUIInitFinish(EventObject obj = null)
        {
            // The title comes from the shown map, not m_CurMapCode; nothing happens if SystemUI is
            // not open.
            string title = FlatBufferVO<SettingMapVO>.Instance.GetData(m_ShowMapCode).GetName_Language();
            SystemUIView SystemForm = UIViewManager.Instance.GetView((int)UIViewID.SystemUI) as SystemUIView;
            if (SystemForm != null)
            {
                if (IsLieMoKuaFu)
                {
                    // In LieMo mode the server name of the shown map is added in parentheses; an
                    // empty name is passed on as it is.
                    string serverName = JunTuanHotfixGameInterface.GetServerNameByMapId(m_ShowMapCode, true);
                    if(!string.IsNullOrEmpty(serverName))
                    {
                        SystemForm.SetTitle(title, string.Format("({0})", serverName));
                    }
                    else
                    {
                        SystemForm.SetTitle(title,serverName);
                    }
                }
                else
                {
                    SystemForm.SetTitle(title, string.Empty);
                }                 
            }                        
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 每个item的条目点击方法
        /// </summary>
        /// <param name="_item"></param>
        public void OnClickListCell(MapListItem _item)
        {
            // The teleport view teleports to the clicked NPC; every other mode selects the item
            // and acts on its type and tag.
            if (IsNpcTelView)
            {
                if (_item != null)
                {
                    // The first tag field is the NPC ID, as written by ShowNPCList.
                    int npcID = ConvertExt.SafeConvertToInt32(_item.Tag.Split(',')[0]);
                    TeleportsNPCVO teleportsNPCVO = TeleportsNPCVO.GetTeleportNPCVO(npcID);
                    // A teleport NPC tied to a legion works only for members of that legion;
                    // otherwise a hint is shown and the window stays open.
                    if (teleportsNPCVO != null && teleportsNPCVO.JunTuanId > 0 && teleportsNPCVO.JunTuanId != Global.Data.roleData.LegionID)
                    {
                        Super.HintMainText("NPCTeleport_LegionError");
                    }
                    else
                    {
                        GameInstance.Game.GameScene.TeleportNpcToNpc(TeleportNpcID, npcID, Point.zero, ExtActionTypes.EXTACTION_NONE, true);
                        CloseWindow();
                    }                   
                }
            }
            else
            {
                // While the role is bound to an NPC, list clicks only show a hint.
                if (Global.Data.roleData.BindNpcID > 0)
                {
                    Super.HintMainText("InteractNpc_1");
                }
                else
                {
                    // Clicking the already selected item does nothing; the old selection is
                    // cleared before the new one is marked.
                    if (_item == null || _item == m_CurMapListItem) return;
                    if (m_CurMapListItem != null)
                    {
                        m_CurMapListItem.Select = false;
                    }

                    m_CurMapListItem = _item;

                    if (m_CurMapListItem != null)
                    {
                        m_CurMapListItem.Select = true;
                    }

                    // Goods items show item tips and stop; an item without goods data does
                    // nothing.
                    if (_item.MapListType == MapListType.Good)
                    {
                        if (m_CurMapListItem.GoodsData == null)
                        {
                            return;
                        }
                        GoodVO goodVo = FlatBufferVO<GoodVO>.Instance.GetData(m_CurMapListItem.GoodsData.GoodsID);

                        Global.ShowTips(m_CurMapListItem.GoodsData);
                    }
                    else if (string.IsNullOrEmpty(_item.Tag))
                    {
                        // An item without a tag cannot be travelled to, so only a hint naming it
                        // is shown.
                        Super.HintMainText(StringUtil.substitute(Global.GetLang("STR_102071"), _item.NameText));
                    }
                    else
                    {
                        //x,y,server
                        string[] fields = _item.Tag.Split(',');
                        // Tags are built as five comma-separated fields (ID, x, y, sprite type,
                        // map code); any other count is treated as not reachable.
                        if (fields.Length != 5)
                        {
                            Super.HintMainText(StringUtil.substitute(Global.GetLang("STR_102071"), _item.NameText));
                        }
                        else
                        {
                            if (GameInstance.LocalData.AutoFightData.Fighting == true)
                            {
                                // During auto fight the fight is cancelled first and FindRoad runs
                                // in the callback, so the two movements do not compete.
                                GameInstance.Game.GameScene.CancelAutoFight(() => { FindRoad(fields, _item); }, 0);
                            }
                            else
                            {
                                FindRoad(fields, _item);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the tag fields written by the list builders: field 0 is the NPC, monster or area
        /// ID, fields 1 and 2 are the world x and y. After any branch the follow state of team
        /// members is cancelled through TeamHotfixGameInterface.SafeCancelFollow.
        /// </summary>
        public void FindRoad(string[] fields,MapListItem _item)
        {
            int extensionID = Convert.ToInt32(fields[0]);
            // The target ID is stored for every item type before branching.
            GameInstance.LocalData.TargetExtensionID = extensionID;
            Point pt = new Point(Convert.ToInt32(fields[1]), Convert.ToInt32(fields[2]));
            // For NPCs the tag coordinates are replaced by the position ConfigMap holds for that
            // NPC, and the path ends with the NPC dialog action.
            if (_item.MapListType == MapListType.NPC)
            {
                GameInstance.LocalData.isRunClickNpcLogic = true;
                GameInstance.LocalData.TaskTargetNpcID = extensionID;                      
                pt = ConfigMap.GetNPCPointByID(m_CurMapCode, extensionID); //根据NPCID获取NPC位置
                GameInstance.Game.GameScene.AutoFindRoad(m_CurMapCode, pt, new ToNpcPathModifier(m_CurMapCode, extensionID), ExtActionTypes.EXTACTION_NPCDLG);
            }
            else
            {
                // The four monster list types share one branch, so the zone tabs behave like the
                // plain Monster tab.
                if (_item.MapListType == MapListType.Monster ||_item.MapListType == MapListType.MonsterZoneS || _item.MapListType == MapListType.MonsterZoneA || _item.MapListType == MapListType.MonsterZoneB)
                {
                    // Monster type 1601 hands the click to the CaiJiMonster instance before path
                    // finding with the CAIJI action.
                    if ( _item.MonsterType == 1601 )
                    {
                        CaiJiMonster monster = CaiJiManager.Instance.GetInstance<CaiJiMonster>();
                        if (monster != null)
                        {
                            monster.ClickMonster(extensionID);
                        }
                        GameInstance.Game.GameScene.AutoFindRoad(m_CurMapCode, pt, null, ExtActionTypes.EXTACTION_CAIJI);
                    }
                    else if (tempMapCode != 0)
                    {
                        // With a temporary map the point is only stored for TMButton_QianWang and
                        // the players around it are queried; no movement starts here.
                        mPoint = pt;
                        GetArroundPlayerInfos(null);
                    }
                    else
                    {
                        // extAction is passed as the last AutoFindRoad argument; it becomes 1, and
                        // the window is closed first, only when the role's MapInstID is not 1 and
                        // the monster type is 410.
                        int extAction = 0;
                        //挑战地下城的扫怪
                        if (Global.Data.roleData.MapInstID != 1 && _item.MonsterType == 410)
                        {
                            CloseWindow();
                            extAction = 1;
                        }
                        GameInstance.Game.GameScene.AutoFindRoad(m_CurMapCode, pt, null, ExtActionTypes.EXTACTION_KILLMONSTER, extAction);
                    }
                }
                else if (_item.MapListType == MapListType.Area)
                {
                    // Area items path-find to the area center without an extra action.
                    GameInstance.Game.GameScene.AutoFindRoad(m_CurMapCode, pt);
                }
            }
            //队长点击地图传送后解散队员追随状态
            TeamHotfixGameInterface.SafeCancelFollow();
        }

        /// <summary>
        /// 打开地图时先看到鼠标下的玩家数据的显示,请求后端数据并放入字典
        /// </summary>
        public void GetArroundPlayerInfos(EventObject obj)
        {
            // A point of (0,0) means nothing was picked yet, so no request is made.
            if (mPoint.X == 0 && mPoint.Y == 0) return;
            // Old circle markers are removed before new ones are drawn for this point.
            m_PersonPointParent.ClearChildren();
            if (mMapLogic.DicPointPlayerInfosCache.ContainsKey(mPoint))
            {
                // A cached response is replayed by raising ArroundPlayerInfos, which reaches
                // ShowArroundPlayerInfos just like a server reply; otherwise MapModule is asked
                // for the point on the viewed map and selected line.
                UIEventCenter.Instance.Execute(EventType.ArroundPlayerInfos, mMapLogic.DicPointPlayerInfosCache[mPoint]);
            }
            else mMapLogic.GetArroundPlayerInfos(mPoint.X, mPoint.Y, m_CurMapCode, mSelectMapInstID);//获取玩家信息   
        }

        /// <summary>
        /// 添加某个类型的list项
        /// </summary>
        /// <param name="type"></param>
        public void ScrollBoxAddItem(MapListType type)
        {
            // The tab prefab follows the layout chosen in OnOpen.
            PrefabWidget newTabItem = PrefabWidget.LoadUI(IsNewMap ? "/Game/UI/map/AreaMap_ListDiXiaCheng" : "/Game/UI/map/AreaMap_List", false, false);
            // The tab item calls OnClickTabItem when clicked; it is kept in m_tabList so
            // SetTabSelect can find it by type.
            AreaMapTabItem tabItem = new AreaMapTabItem(newTabItem, type, OnClickTabItem);
            m_ScrollBox.AddChild(newTabItem);
            m_tabList.Add(tabItem);

        }

        /// <summary>
        /// 点击tab项后显示相应的item
        /// </summary>
        /// <param name="type"></param>
        public void SetTabSelect(MapListType type)
        {
            // Sets the switch flag that makes OnClickTabItem ignore clicks until OnUpdate clears
            // it.
            mSwitchTabing = true;
            MapListType lastSel = m_CurrentSelTab;

            //切换前记录选择的索引
            int lastSelIndex = -1;
            // The selected row index is carried over only when the same tab type is selected
            // again, for example after SwitchToHomeMap; switching to another type starts with no
            // selection.
            if (m_CurrentSelTab == type && m_CurMapListItem != null)
            {
                lastSelIndex = m_CurMapListItem.Index;
            }
            m_CurrentSelTab = type;
            AreaMapTabItem newSelTab = null;
            for (int i = 0; i < m_tabList.Count; i++)
            {
                // Every tab gets its selected state; the second argument tells the tab whether the
                // temporary map mode is active.
                m_tabList[i].SetSelectd(m_tabList[i].Type == type, tempMapCode != 0);
                if (m_tabList[i].Type == type)
                {
                    newSelTab = m_tabList[i];
                }
                else if (m_tabList[i].Type == lastSel)
                {
                    // Only the previously selected tab has its scroll list hidden.
                    m_tabList[i].HideScroll();
                }
            }

            // The list is rebuilt from scratch for each selection.
            m_MapItemShowDataList.Clear();

            switch (type)
            {
                case MapListType.Priority:
                    //重点目标
                    ShowPriorityList();
                    break;
                case MapListType.Monster:
                    //怪物
                    ShowMonsterList(-1);
                    break;
                case MapListType.NPC:
                    //NPC
                    ShowNPCList();
                    break;
                case MapListType.Area:
                    //区域
                    ShowAreaList();
                    break;
                case MapListType.MonsterZoneS:
                case MapListType.MonsterZoneA:
                case MapListType.MonsterZoneB:
                    // Zone tabs map back to the zone index by the same offset InitRegionMap adds,
                    // so ShowMonsterList keeps monsters whose LMArea equals that index plus 1.
                    ShowMonsterList((int)type - 5);
                    break;
            }

            // The tab builds its rows from the list and the carried-over index; row clicks go to
            // OnClickListCell.
            newSelTab.SetData(m_MapItemShowDataList, lastSelIndex, OnClickListCell, tempMapCode != 0, IsNewMap);

            if (tempMapCode != 0)
            {
                // In temporary map mode the LieMo attachment icons are refreshed for the new rows.
                GetAllPointInShowAroundInfo();
            }
            newSelTab.ShowScroll();

            //显示选中Tab图标上的名称
            ShowTitle(telMapPointList, true);
            // Teleport and crystal markers always show their names; the other groups show names
            // only while their own tab is selected.
            ShowTitle(RareCrystalList, true);//荧光石的点显示名称
            ShowTitle(PriorityMapPointList, type == MapListType.Priority);
            ShowTitle(npcMapPointList, type == MapListType.NPC);
            ShowTitle(monsterMapPointList, type == MapListType.Monster);
            ShowTitle(AreaMapPointList, type == MapListType.Area);
            ShowTitle(monsterZoneMapPointList[0], type == MapListType.MonsterZoneS);
            ShowTitle(monsterZoneMapPointList[1], type == MapListType.MonsterZoneA);
            ShowTitle(monsterZoneMapPointList[2], type == MapListType.MonsterZoneB);

            // Re-applies the boss death state, since it depends on which tab is selected.
            CheckIsShowBossDie();

            //声望攻城战显示区域名
            if (GameModeBehaviour.ShowAreaTitle())
            {
                // Modes that show area titles override the tab-based choice for area markers.
                ShowTitle(AreaMapPointList, true);
            }
        }

        /// <summary>
        /// 根据NpcTaskState改变NPC任务小图标
        /// </summary>
        /// <param name="obj"></param>
        public void UpdateRightListNpcIconByNpcTaskState(int npcExtId)
        {
            // Only the NPC tab's rows carry NPC IDs, so other tabs are skipped.
            if (this.m_CurrentSelTab != MapListType.NPC) return;
            if (this.m_MapItemShowDataList == null || this.m_MapItemShowDataList.Count <= 0) return;
            for (int i = 0; i < m_MapItemShowDataList.Count; i++)
            {
                MapItemShowData showData = m_MapItemShowDataList[i];
                if (showData == null || string.IsNullOrEmpty(showData.Tag)) continue;
                //x,y,server
                string[] fields = showData.Tag.Split(',');
                if (fields == null || fields.Length == 0) continue;
                // The first tag field is the NPC ID; the first matching row gets the task state
                // icon and, if its row UI exists, the row redraws.
                int extensionID = Global.SafeConvertToInt32(fields[0]);
                if (extensionID == npcExtId)
                {
                    showData.IconSpriteFullName = AldaRix.GameData.LeaderTaskDataHelper.getNpcTaskStateIcon(extensionID);
                    if (showData.itemUI != null)
                    {
                        showData.itemUI.UpdateIconSprite(showData);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Searches npcMapPointList for the first marker with this ID; an empty task icon falls
        /// back to the NPC's mini icon from config.
        /// </summary>
        public void UpdateOnMapNpcIconByNpcTaskState(int npcExtId)
        {
            if (this.npcMapPointList == null || this.npcMapPointList.Count <= 0) return;
            for (int i = 0; i < this.npcMapPointList.Count; i++)
            {
                MapPoint point = this.npcMapPointList[i];
                if (point == null) continue;
                if (point.ID == npcExtId)
                {
                    string img = AldaRix.GameData.LeaderTaskDataHelper.getNpcTaskStateIcon(point.ID);
                    if (string.IsNullOrEmpty(img))
                    {
                        NPCInfoVO config = FlatBufferVO<NPCInfoVO>.Instance.GetData(point.ID);
                        point.Img = config.MinniIcon;
                    }
                    else
                    {
                        point.FullImg = img;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 设置一组地图点的名称显示
        /// </summary>
        public void ShowTitle(List<MapPoint> pointList, bool isShow)
        {
            for (int i = 0; i < pointList.Count; i++)
            {
                // Sets the flag on each marker of the group; an empty list does nothing.
                pointList[i].ShowTitle = isShow;
            }
        }

        /// <summary>
        /// 列表点击更改tab显示内容
        /// </summary>
        public void OnClickTabItem(AreaMapTabItem item)
        {
            // Reselecting the current tab, or clicking during a switch, is ignored.
            if (item.Type == m_CurrentSelTab || mSwitchTabing)
                return;
            SetTabSelect(item.Type);
        }

        /// <summary>
        /// 地图回到主城副本更新
        /// </summary>
        public void SwitchToHomeMap(bool force = false)
        {
            // Has no effect with a temporary map, where the shown map is fixed.
            if (tempMapCode != 0) return;
            // All markers are cleared before InitRegionMap redraws for the other shown map.
            ClearData();
            if (force)
            {
                // With force the shown map toggles: 201 becomes 20 and anything else becomes 201.
                // Without force it follows IsInWangCheng.
                m_ShowMapCode = m_ShowMapCode == 201 ? 20 : 201;
            }
            else
            {
                m_ShowMapCode = SettingMapVO.IsInWangCheng() ? 201 : 20;
            }
            InitRegionMap();
        }

        /// <summary>
        /// 更新NPC任务小图标
        /// </summary>
        /// <param name="obj"></param>
        public void OnUpdateNpcTaskState(EventObject eventObj)
        {
            DefaultEventObject defaultEventObject = eventObj as DefaultEventObject;
            if (defaultEventObject != null && defaultEventObject.Param != null && defaultEventObject.Param.Length != 0)
            {
                // The first event parameter must be the NPC ID as an int; both the list icon and
                // the map icon are updated.
                int npcExtId = (int)defaultEventObject.Param[0];
                UpdateRightListNpcIconByNpcTaskState(npcExtId);
                UpdateOnMapNpcIconByNpcTaskState(npcExtId);
            }
        }

        /// <summary>
        /// 地图绘制寻路路线
        /// </summary>
        /// <param name="obj"></param>
        public void OnUpdateLeaderPath(EventObject eventObj)
        {
            // Redraws the leader's path as markers about 1000 world units apart, starting at the
            // leader's position; OnUpdate later hides them using the path index and distance
            // stored on each.
            mVisiblePathPointIndex = 0;
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            //为2D和3Dpath建立公共路径点列表
            List<ANode> pathBuffer = new List<ANode>();
            int pathIndex = 0;
            // A moving 2D path is copied as it is; in any other case the 3D fly path is used.
            if (leader.IsMoving && leader.Motor2D.MoveType == EMoveType.Path2D)
            {
                pathBuffer.AddRange(leader.Motor2D.Path);
                pathIndex = leader.Motor2D.PathNodeIndex;
            }
            else
            {
                AirPath path = leader.Motor3D.FlyPath;
                pathIndex = leader.Motor3D.PathNodeIndex;
                for (int i = 0; i < path.Count; i++)
                {
                    // 3D x values are negated and truncated to int so both sources share the 2D
                    // node convention.
                    ANode node = new ANode((int)(-path.Data[i].x), (int)path.Data[i].y);
                    pathBuffer.Add(node);
                }
            }
            // virtualPos is the position of the next marker; it starts at the leader's coordinate
            // and is advanced along the path.
            ANode virtualPos = new ANode(leader.Coordinate.X, leader.Coordinate.Y);
            int currentPathIndex = pathIndex;
            int usedPointIndex = 0;
            // isFly picks the marker image below.
            bool isFly = (leader.Motor3D.FlyType == EFlyType.Path);
            while (currentPathIndex < pathBuffer.Count)
            {
                int deltaX = pathBuffer[currentPathIndex].x - virtualPos.x;
                int deltaY = pathBuffer[currentPathIndex].y - virtualPos.y;
                // Distance from the next marker's position to the current path node.
                double dist = Math.Sqrt(deltaX * deltaX + deltaY * deltaY);

                MapPoint linePoint = null;
                // Markers from earlier calls are reused and made visible; new ones are created
                // only when the list is too short.
                if (usedPointIndex < mPathMapPoints.Count)
                {
                    linePoint = mPathMapPoints[usedPointIndex];
                    linePoint.SetVisibility(true);
                }
                else
                {
                    linePoint = new MapPoint(true);
                    mPathMapPoints.Add(linePoint);
                    m_linePointParent.AddChild(linePoint.PrefabWidget);
                    linePoint.PrefabWidget.SetAlignment(0.5f, 0.5f);
                    // A new marker starts with the opposite fly flag, so the check below always
                    // sets its image on first use.
                    linePoint.IsFly = !isFly;
                }
                // Map x is the negated world x, as for every other marker.
                float mapPosX = -virtualPos.x;
                float mapPosY = virtualPos.y;

                float umgX = WorldPos2UMGPos(true, mapPosX);
                float umgY = WorldPos2UMGPos(false, mapPosY);
                linePoint.PrefabWidget.slotPosition = new Vector2(umgX, umgY);
                // The image changes only when the fly state differs from the marker's last one.
                if (linePoint.IsFly != isFly)
                {
                    linePoint.FullImg = isFly ? "/Game/UI/Atlas/0_20/WorldMap/Frames/Map_FlyFinding_png" : "/Game/UI/Atlas/0_20/WorldMap/Frames/Map_Pathfinding_png";
                    linePoint.IsFly = isFly;
                }
                // OnUpdate compares these two values with the leader's path index and remaining
                // distance.
                linePoint.PathIndex = currentPathIndex;
                linePoint.PathToNextSegDist = dist;
                usedPointIndex++;
                //两个路径点距离足够近则跳过第二个点,带入virtualPos继续循环
                if (dist < 100 && currentPathIndex == pathBuffer.Count - 1)
                {
                    // Stops once the marker lies within 100 units of the last node.
                    break;
                }
                double forward = dist;
                // Walks whole segments until the accumulated distance passes 1050 or the last node
                // is reached; virtualPos moves to each segment's start.
                while (dist < 1050 && currentPathIndex < pathBuffer.Count - 1)
                {
                    ++currentPathIndex;
                    virtualPos.x = pathBuffer[currentPathIndex - 1].x;
                    virtualPos.y = pathBuffer[currentPathIndex - 1].y;
                    deltaX = pathBuffer[currentPathIndex].x - virtualPos.x;
                    deltaY = pathBuffer[currentPathIndex].y - virtualPos.y;
                    forward = Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
                    dist += forward;
                }
                // When the total passed 1050, the next marker is placed 1000 units into the last
                // segment from its start; otherwise virtualPos moves to the node itself. Example:
                // leader at (0,0), nodes (500,0) and (3000,0): a marker at (0,0), then the segment
                // of 2500 gives share 0.4 and the next marker at (1500,0), then (2500,0), then
                // (3000,0) where the loop stops.
                double share = (dist > 1050) ? (1000.0f / forward) : 1;
                virtualPos.x += (int)(deltaX * share);
                virtualPos.y += (int)(deltaY * share);
            }
            // Markers left over from a longer earlier path are hidden, not removed, so they can be
            // reused.
            for (int i = usedPointIndex; i < mPathMapPoints.Count; ++i)
                mPathMapPoints[i].SetVisibility(false);
        }

        /// <summary>
        /// 点击地图后的处理
        /// </summary>
        /// <param name="_a"></param>
        /// <param name="_b"></param>
        /// <param name="screenPositon"></param>
        public void OnClickMap(Vector2 _a, Vector2 _b, Vector2 screenPositon)
        {
            // In temporary map mode map clicks do nothing.
            if (tempMapCode != 0)
                return;
            //点击屏幕坐标转化为UI控件相对的坐标然后计算相对于世界坐标进入正确的地点
            float mapx = UMGPos2WorldPos2(true, m_mapimage.slotSize.x - _a.x);
            // The press position is mirrored against the image size on both axes before
            // UMGPos2WorldPos2 turns it into world units; the world x sign is flipped back when
            // the Point is built.
            float mapy = UMGPos2WorldPos2(false, m_mapimage.slotSize.y - _a.y);
            // While the role is bound to an NPC only a hint is shown.
            if (Global.Data.roleData.BindNpcID > 0)
            {
                Super.HintMainText("InteractNpc_1");
            }
            else
            {
                Point coordinate = new Point(-(int)mapx, (int)mapy);
                // The teleport view looks for the teleport NPC nearest the clicked point, skipping
                // the NPC the view was opened from.
                if (IsNpcTelView)
                {
                    List<TeleportsNPCVO> myTeleports = TeleportsNPCVO.GetTeleportNPCVOList();
                    if (myTeleports.Count > 0)
                    {
                        float minDis = -1f;
                        TeleportsNPCVO closeTeleport = null;
                        for (int i = 0; i < myTeleports.Count; i++)
                        {
                            if (myTeleports[i].NPCID == TeleportNpcID)
                                continue;
                            float tempDis = Point.Distance(myTeleports[i].NpcPoint, coordinate);
                            // minDis of -1 marks no candidate yet, so the first NPC checked always
                            // becomes the current nearest.
                            if (minDis == -1 || tempDis < minDis)
                            {
                                minDis = tempDis;
                                closeTeleport = myTeleports[i];
                            }
                        }
                        // A teleport happens only when the nearest NPC lies within 5000 units of
                        // the click; with a legion restriction and another legion only a hint is
                        // shown. Example: nearest at 3200 teleports, nearest at 6000 does nothing.
                        if (closeTeleport != null && closeTeleport.NPCID > 0 && minDis < 5000f)
                        {
                            if (closeTeleport.JunTuanId > 0 && closeTeleport.JunTuanId != Global.Data.roleData.LegionID)
                            {
                                Super.HintMainText("NPCTeleport_LegionError");
                            }
                            else
                            {
                                GameInstance.Game.GameScene.TeleportNpcToNpc(TeleportNpcID, closeTeleport.NPCID, Point.zero, ExtActionTypes.EXTACTION_NONE, true);
                                CloseWindow();
                            }
                            CloseWindow();
                        }
                    }
                }
                else if (mMapLogic.OpenWay == MapModule.AreaMapOpenWay.WorldOpen)
                {
                    //来至世界地图界面的才采用动画移动地图
                    bool open;
                    // When the view was opened from the world map a click starts the animated map
                    // travel instead of path finding.
                    GameInstance.Game.GameScene.StartAnimateMapTravel(m_CurMapCode, true, out open);
                }
                else
                {
                    // If 201 is shown but the role is not inside it, the view switches back before
                    // path finding to the clicked point, and team followers are released
                    // afterwards.
                    if (!SettingMapVO.IsInWangCheng() && m_ShowMapCode == 201) SwitchToHomeMap(true);

                    //常规打开地图界面按点移动需要自动寻路
                    GameInstance.Game.GameScene.AutoFindRoad(m_CurMapCode, coordinate);
                    //队长点击地图传送后解散队员追随状态
                    TeamHotfixGameInterface.SafeCancelFollow();
                }
            }
        }

        /// <summary>
        /// 添加队伍地图上的点
        /// </summary>
        /// <param name="obj"></param>
        public void AddPointForPlayers(PrefabWidget obj)
        {
            // Team, player and key-player markers share this container and are centered on their
            // position.
            m_teamPointParent.AddChild(obj);
            obj.SetAlignment(0.5f, 0.5f);
        }

        /// <summary>
        /// 添加地图上点
        /// </summary>
        /// <param name="obj"></param>
        public void AddPointForPerson(PrefabWidget obj)
        {
            // The alignment is set even when the container is missing.
            if (m_PersonPointParent != null)
                m_PersonPointParent.AddChild(obj);
            obj.SetAlignment(0.5f, 0.5f);
        }

        #endregion


        #region 内容显示

        /// <summary>
        /// 显示优先点
        /// </summary>
        public void ShowPriorityList()
        {
            // Builds the Priority tab: first every NPC whose config has PriorityDisplay above 0,
            // then monsters that pass IsShowMonsterPriority, grouped by monster code.
            XElement mXElement = ConfigMap.GetGameMapSettingsXml(m_CurMapCode, StringUtil.substitute("npcs.xml"));
            List<XElement> npclist = XmlManager.GetXElementList(XmlManager.GetXElement(mXElement, "NPCs"), "*");
            NPCInfoVO config = null;
            string maxName = "";
            if (npclist != null)
            {
                for (int i = 0; i < npclist.Count; i++)
                {
                    XElement node = npclist[i];
                    // Rows whose Code has no NPC config are skipped.
                    config = FlatBufferVO<NPCInfoVO>.Instance.GetData(XmlManager.GetXElementAttributeInt(node, "Code"));
                    if (config == null)
                    {
                        continue;
                    }
                    if (config.PriorityDisplay <= 0)
                    {
                        continue;
                    }
                    // If the NPC has a function text, that text is run through the "{0}" language
                    // entry; otherwise the short name is used.
                    maxName = config.Function_Language();
                    string showName = "";
                    if (maxName != "")
                    {
                        showName = StringUtil.substitute(Global.GetLang("{0}"), config.Function_Language());
                    }
                    else
                    {
                        showName = config.SName_Language();
                    }

                    int npcId = config.ID;
                    //x,y,DataType.NPC，MapCode
                    string data = StringUtil.substitute("{0},{1},{2},{3},{4}",
                        config.ID, XmlManager.GetXElementAttributeInt(node, "X"), XmlManager.GetXElementAttributeInt(node, "Y"), GSpriteTypes.NPC, config.MapCode);

                    // Priority NPC rows use the NPC list type, so OnClickListCell and FindRoad
                    // treat them like NPC rows.
                    MapItemShowData item = new MapItemShowData();
                    item.MapListType = MapListType.NPC;
                    item.NameText = showName;
                    item.Tag = data;
                    item.IconSpriteName = config.MinniIcon;
                    // The task state icon overrides the mini icon when it is not empty.
                    item.IconSpriteFullName = AldaRix.GameData.LeaderTaskDataHelper.getNpcTaskStateIcon(npcId);
                    m_MapItemShowDataList.Add(item);
                }
            }

            mXElement = ConfigMap.GetGameMapSettingsXml(m_CurMapCode, StringUtil.substitute("Monsters.xml"));
            // Monster nodes are grouped by code so each monster kind is handled once below.
            Dictionary<int, List<XElement>> monsters = new Dictionary<int, List<XElement>>();
            npclist = XmlManager.GetXElementList(XmlManager.GetXElement(mXElement, "Monsters"), "*");
            if (npclist != null)
            {
                for (int i = 0; i < npclist.Count; i++)
                {
                    XElement node = npclist[i];
                    int monsterCode = XmlManager.GetXElementAttributeInt(node, "Code");
                    if (!IsShowMonsterPriority(monsterCode))
                        continue;
                    if (!monsters.ContainsKey(monsterCode))
                    {
                        monsters.Add(monsterCode, new List<XElement>());
                    }
                    monsters[monsterCode].Add(node);
                }
            }


            foreach (int key in monsters.Keys)
            {
                List<XElement> nodes = monsters[key];
                if (nodes.Count <= 0)
                    continue;
                MonsterVO monsterVO = FlatBufferVO<MonsterVO>.Instance.GetData(key);
                if (monsterVO == null || nodes[0] == null)
                {
                    continue;
                }
                // The Repeat attribute of the first node decides the form: any value other than 1
                // gives one row from the first node; 1 gives one row per node that also has Repeat
                // 1, skipping hidden types and monsters with a RobotID other than -1.
                int repeat = nodes[0].GetAttributeInt("Repeat", -1);
                if (repeat != 1)
                {
                    int monsterType = monsterVO.MonsterType;
                    if (MonsterTypeBehaviour.IsHiddenOnAreaMap2(monsterType))
                    {
                        continue;
                    }
                    string data = StringUtil.substitute("{0},{1},{2},{3},{4}",
                        XmlManager.GetXElementAttributeInt(nodes[0], "Code"), XmlManager.GetXElementAttributeInt(nodes[0], "X"),
                        XmlManager.GetXElementAttributeInt(nodes[0], "Y"), GSpriteTypes.Monster, monsterVO.MapCode);

                    // AddMonster2List drops monsters without a localized name.
                    AddMonster2List(monsterVO, data);
                }
                else
                {
                    for (int j = 0; j < nodes.Count; j++)
                    {
                        if (nodes[j] != null && nodes[j].GetAttributeInt("Repeat", -1) == 1)
                        {
                            int monsterType = monsterVO.MonsterType;
                            if (MonsterTypeBehaviour.IsHiddenOnAreaMap2(monsterType))
                                continue;
                            if (monsterVO.RobotID != -1)
                                continue;
                            string data = StringUtil.substitute("{0},{1},{2},{3},{4}",
                                           XmlManager.GetXElementAttributeInt(nodes[j], "Code"), XmlManager.GetXElementAttributeInt(nodes[j], "X"),
                                           XmlManager.GetXElementAttributeInt(nodes[j], "Y"), GSpriteTypes.Monster, monsterVO.MapCode);
                            AddMonster2List(monsterVO, data);
                        }
                    }
                }
            }


        }

        /// <summary>
        /// 显示NPC列表 
        /// </summary>
        public void ShowNPCList()
        {
            // A missing npcs.xml leaves the NPC tab empty.
            XElement mXElement = ConfigMap.GetGameMapSettingsXml(m_CurMapCode, StringUtil.substitute("npcs.xml"));
            if (mXElement == null)
                return;
            List<int> npcs = null;
            // In the teleport view only NPCs from the teleport list pass the filter below.
            if (IsNpcTelView) npcs = TeleportsNPCVO.GetNpcList();
            List<XElement> npclist = XmlManager.GetXElementList(XmlManager.GetXElement(mXElement, "NPCs"), "*");
            NPCInfoVO config = null;
            string maxName = "";
            if (npclist != null)
            {
                for (int i = 0; i < npclist.Count; i++)
                {
                    XElement node = npclist[i];
                    config = FlatBufferVO<NPCInfoVO>.Instance.GetData(XmlManager.GetXElementAttributeInt(node, "Code"));
                    if (config == null)
                    {
                        continue;
                    }
                    // Only NPCs with MapShow above 0 are listed.
                    if (config.MapShow <= 0)
                    {
                        continue;
                    }
                    if (npcs != null && !npcs.Contains(config.ID)) continue;
                    maxName = config.Function_Language();
                    string showName = "";
                    if (maxName != "")
                    {
                        showName = StringUtil.substitute(Global.GetLang("{0}"), config.Function_Language());
                    }
                    else
                    {
                        showName = config.SName_Language();
                    }
                    int npcId = config.ID;
                    //x,y,DataType.NPC，MapCode
                    string data = StringUtil.substitute("{0},{1},{2},{3},{4}",
                        config.ID, XmlManager.GetXElementAttributeInt(node, "X"), XmlManager.GetXElementAttributeInt(node, "Y"), GSpriteTypes.NPC, config.MapCode);

                    MapItemShowData item = new MapItemShowData();
                    item.MapListType = MapListType.NPC;
                    item.NameText = showName;
                    item.Tag = data;
                    item.IconSpriteName = config.MinniIcon;
                    item.IconSpriteFullName = AldaRix.GameData.LeaderTaskDataHelper.getNpcTaskStateIcon(npcId);
                    m_MapItemShowDataList.Add(item);
                }
            }
        }

        /// <summary>
        /// 显示怪物列表 
        /// </summary>
        public void ShowMonsterList(int Zone = -1)
        {
            // Zone is -1 for the plain Monster tab and 0 to 2 for zone tabs; in LieMo mode a
            // monster is kept only when its LMArea equals Zone + 1, so Zone 1 keeps LMArea 2.
            XElement mXElement = ConfigMap.GetGameMapSettingsXml(m_CurMapCode, StringUtil.substitute("Monsters.xml"));
            if (mXElement == null)
                return;
            Dictionary<int, List<XElement>> monsters = new Dictionary<int, List<XElement>>();
            List<XElement> npclist = XmlManager.GetXElementList(XmlManager.GetXElement(mXElement, "Monsters"), "*");
            if (npclist != null)
            {
                for (int i = 0; i < npclist.Count; i++)
                {
                    XElement node = npclist[i];
                    int showType = XmlManager.GetXElementAttributeInt(node, "Code");
                    // Codes without config or with Display 0 or below are dropped before grouping.
                    if (!IsShowMonster(showType))
                        continue;
                    if (!monsters.ContainsKey(showType))
                    {
                        monsters.Add(showType, new List<XElement>());
                    }
                    monsters[showType].Add(node);
                }
            }

            foreach (int key in monsters.Keys)
            {
                List<XElement> nodes = monsters[key];
                if (nodes.Count <= 0)
                    continue;
                MonsterVO monsterVO = FlatBufferVO<MonsterVO>.Instance.GetData(key);
                if (monsterVO == null || nodes[0] == null)
                {
                    continue;
                }
                // Same rule as in ShowPriorityList: Repeat not 1 gives one row from the first
                // node, Repeat 1 gives a row per node with Repeat 1.
                int repeat = nodes[0].GetAttributeInt("Repeat", -1);
                if (repeat != 1)
                {
                    int monsterType = monsterVO.MonsterType;
                    if (MonsterTypeBehaviour.IsHiddenOnAreaMap2(monsterType))
                    {
                        continue;
                    }
                    if (IsLieMoKuaFu && monsterVO.LMArea != Zone + 1)
                    {
                        continue;
                    }
                    string data = StringUtil.substitute("{0},{1},{2},{3},{4}",
                        XmlManager.GetXElementAttributeInt(nodes[0], "Code"), XmlManager.GetXElementAttributeInt(nodes[0], "X"),
                        XmlManager.GetXElementAttributeInt(nodes[0], "Y"), GSpriteTypes.Monster, monsterVO.MapCode);

                    AddMonster2List(monsterVO, data);
                }
                else
                {
                    for (int j = 0; j < nodes.Count; j++)
                    {
                        if (nodes[j] != null && nodes[j].GetAttributeInt("Repeat", -1) == 1)
                        {
                            int monsterType = monsterVO.MonsterType;
                            if (MonsterTypeBehaviour.IsHiddenOnAreaMap2(monsterType))
                                continue;
                            if (IsLieMoKuaFu && monsterVO.LMArea != Zone + 1)
                                continue;
                            // In the per-node case monsters with a RobotID other than -1 are left
                            // out.
                            if (monsterVO.RobotID != -1)
                                continue;
                            string data = StringUtil.substitute("{0},{1},{2},{3},{4}",
                                            XmlManager.GetXElementAttributeInt(nodes[j], "Code"), XmlManager.GetXElementAttributeInt(nodes[j], "X"),
                                            XmlManager.GetXElementAttributeInt(nodes[j], "Y"), GSpriteTypes.Monster, monsterVO.MapCode);
                            AddMonster2List(monsterVO, data);
                        }
                    }
                }
            }
        }

        public void AddMonster2List(MonsterVO monsterVO, string Tag)
        {
            // Monsters without a localized name are not listed.
            if (monsterVO == null || string.IsNullOrEmpty(monsterVO.SName_Language())) return;
            string showName = monsterVO.SName_Language();
            int monsterType = monsterVO.MonsterType;
            MapItemShowData item = new MapItemShowData();
            item.MapListType = MapListType.Monster;
            item.NameText = showName;
            item.Tag = Tag;
            item.ShowIcon = true;
            // With a temporary map the JYG icon is used when it is set, else the mini icon.
            if (tempMapCode != 0) item.IconSpriteName = string.IsNullOrEmpty(monsterVO.JYGIcon) ? monsterVO.MinniIcon : monsterVO.JYGIcon;
            else item.IconSpriteName = monsterVO.MinniIcon;

            // The monster type stays on the row; FindRoad and the LieMo icon code branch on it.
            item.MonsterType = monsterType;// 用来筛选怪物列表可点击移动

            //怪物的点在怪物列表显示的特殊标记
            item.ShowHighExp = monsterVO.HighExp == 1;
            m_MapItemShowDataList.Add(item);
        }

        /// <summary>
        /// 显示区域列表
        /// </summary>
        public void ShowAreaList()
        {
            // Area IDs hold the map code in their hundreds, so area.ID / 100 is compared with the
            // map: area 2003 belongs to map 20.
            List<AreaSettingVO> areaList = ModuleManager.Instance.GetUILogic<LeaderAreaModule>().CurrentMapAreaList;
            foreach (AreaSettingVO area in areaList)
            {
                // An area is listed when it is in the open list, or in the ShuiJingHuanJing and
                // FogSites modes regardless of that list.
                if (area.ID / 100 == m_CurMapCode && (ModuleManager.Instance.GetUILogic<LeaderAreaModule>().listOpen.Contains(area.ID)
                    || MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ShuiJingHuanJing
                    || MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.FogSites))
                {
                    MapItemShowData item = new MapItemShowData();
                    item.MapListType = MapListType.Area;
                    item.NameText = area.AreaName;

                    //x,y,GSpriteTypes.NONE, mapCode
                    string data = StringUtil.substitute("{0},{1},{2},{3},{4}", area.ID, area.Center.X, area.Center.Y, GSpriteTypes.None, m_CurMapCode);
                    // The tag holds the area ID, center x and y, sprite type None and the current
                    // map code, giving the five fields OnClickListCell needs.
                    item.Tag = data;
                    m_MapItemShowDataList.Add(item);
                }
            }
        }

        /// <summary>
        /// 显示小地图
        /// </summary>
        public void ShowMiniMap()
        {
            SetMapType();
            // Name, texture, scale and rotation all come from the shown map.
            m_RegionName.text = SettingMapVOLogic.GetMapNameByCode(m_ShowMapCode, false);
            string mapName = StringUtil.substitute("/Game/UI/Atlas/Map/MiniMap/{0}", SettingMapVOLogic.GetMapPicCodeByCode(m_ShowMapCode));
            //地图图片替换
            m_mapimage.textureName = mapName;
            //图片比例放大
            float beiShu = SettingMapVOLogic.GetMapBeiShuByCode(m_ShowMapCode);
            // Scales the slot restored by InitRegionMap, so repeated calls do not compound.
            m_mapimage.slotSize = new Vector2(m_mapimage.slotSize.x * beiShu, m_mapimage.slotSize.y * beiShu);
            //图片角度旋转
            m_mapimage.angle = SettingMapVOLogic.GetMapRotateByCode(m_ShowMapCode);
        }

        /// <summary>
        /// 设置安全区的图标
        /// </summary>
        public void SetMapType()
        {
            // MapConfig.xml of the current map picks the mode icon; a missing file or Settings
            // node gives the plain icon.
            string fileName = StringUtil.substitute("MapConfig.xml");
            XElement mapConfigXml = XmlManager.GetGameMapSettingsXml(m_CurMapCode, fileName);
            XmlNodeData newXmlNodeData = XmlManager.ParseXML(mapConfigXml);
            if (newXmlNodeData == null)
            {
                m_MapModeImage.SetSprite("/Game/UI/Atlas/DamageFont/Frames/Map_Type_putong_png", true);
            }
            else
            {
                XmlNodeData settings = newXmlNodeData.GetChildNode("Settings");
                if (settings == null)
                {
                    m_MapModeImage.SetSprite("/Game/UI/Atlas/DamageFont/Frames/Map_Type_putong_png", true);
                }
                else
                {
                    int pKMode = settings.GetInt("PKMode");
                    int notLostEquip = settings.GetInt("NotLostEquip");
                    // PKMode and NotLostEquip pairs map to icons: (0,0) plain, (1,0) PK, (1,1) and
                    // (3,0) and any PKMode 7 the jingji icon, (2,1) safe; every other pair falls
                    // back to plain.
                    if (pKMode == 0 && notLostEquip == 0) //普通
                    {
                        m_MapModeImage.SetSprite("/Game/UI/Atlas/DamageFont/Frames/Map_Type_putong_png", true);
                    }
                    else if (pKMode == 1 && notLostEquip == 0) //pk
                    {
                        m_MapModeImage.SetSprite("/Game/UI/Atlas/DamageFont/Frames/Map_Type_PK_png", true);
                    }
                    else if (pKMode == 1 && notLostEquip == 1) //竞技
                    {
                        m_MapModeImage.SetSprite("/Game/UI/Atlas/DamageFont/Frames/Map_Type_jingji_png", true);
                    }
                    else if (pKMode == 2 && notLostEquip == 1) //安全
                    {
                        m_MapModeImage.SetSprite("/Game/UI/Atlas/DamageFont/Frames/Map_Type_anquan_png", true);
                    }
                    else if (pKMode == 3 && notLostEquip == 0) //师门
                    {
                        m_MapModeImage.SetSprite("/Game/UI/Atlas/DamageFont/Frames/Map_Type_jingji_png", true);
                    }
                    else if (pKMode == 7)
                    {
                        m_MapModeImage.SetSprite("/Game/UI/Atlas/DamageFont/Frames/Map_Type_jingji_png", true);
                    }
                    else
                        m_MapModeImage.SetSprite("/Game/UI/Atlas/DamageFont/Frames/Map_Type_putong_png", true);

                }
                
            }
        }

        /// <summary>
        /// 显示传送点
        /// </summary>
        public void ShowTeleportOnMap()
        {
            // Reads teleports.xml of the current map and keeps only entries with Type 1 whose
            // target map has a config.
            XElement mXElement = ConfigMap.GetGameMapSettingsXml(m_CurMapCode, StringUtil.substitute("teleports.xml"));
            if (mXElement == null)
                return;
            List<XElement> npclist = XmlManager.GetXElementList(XmlManager.GetXElement(mXElement, "Teleports"), "*");
            if (npclist != null)
            {
                bool isKuaFu = Global.IsKuaFuNormalMap(-1);
                for (int i = 0; i < npclist.Count; i++)
                {
                    XElement node = npclist[i];
                    if (XmlManager.GetXElementAttributeInt(node, "Type") != 1)
                        continue;
                    int to = XmlManager.GetXElementAttributeInt(node, "To");
                    SettingMapVO config = FlatBufferVO<SettingMapVO>.Instance.GetData(to);
                    if (config == null) continue;
                    MapPoint tMapPoint = MapPoint.GetMapPoint();
                    tMapPoint.Img = "DiTu_icon8_png";
                    // The level of the target map is appended in brackets, except on cross-server
                    // normal maps or when the level string is empty.
                    string levelString = Global.GetShowLevel(config.Level, false, true);
                    string tipString = Global.GetLang(XmlManager.GetXElementAttributeStr(node, "Tip"));

                    if (!string.IsNullOrEmpty(levelString))
                    {
                        if (isKuaFu)
                        {
                            tMapPoint.Title = tipString;
                        }
                        else
                        {
                            tMapPoint.Title = tipString + "[" + levelString + "]";
                        }
                    }
                    else
                    {
                        tMapPoint.Title = tipString;
                    }
                    // Teleport names stay visible no matter which tab is selected.
                    tMapPoint.ShowTitleForce = true;
                    float mapPosX = -XmlManager.GetXElementAttributeInt(node, "X");
                    float mapPosY = XmlManager.GetXElementAttributeInt(node, "Y");

                    // The widget is added before it is placed; AddPoint resets the slot size, so
                    // the fixed 20x20 size is set afterwards.
                    AddPoint(tMapPoint.PrefabWidget);
                    float umgX = WorldPos2UMGPos(true, mapPosX);
                    float umgY = WorldPos2UMGPos(false, mapPosY);
                    tMapPoint.PrefabWidget.slotPosition = new Vector2(umgX, umgY);
                    tMapPoint.PrefabWidget.slotSize = new Vector2(20, 20);
                    telMapPointList.Add(tMapPoint);
                }
            }
        }

        /// <summary>
        /// 显示稀有水晶显示点
        /// </summary>
        public void ShowRareCrystalOnMap()
        {
            // Only runs in the ShuiJingHuanJing mode.
            if (!(MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ShuiJingHuanJing)) return;

            // Spawn configs of the role's current map are used; only entries whose key is in
            // RareCrystalIDList get markers.
            Dictionary<int, MapMonsterVO[]> MapDynamicMonsterConfigs = ConfigMap.GetMapMonsterConfigs(Global.Data.roleData.MapCode);
            if (MapDynamicMonsterConfigs == null) return;

            foreach (var mapMonsterKeyValue in MapDynamicMonsterConfigs)
            {
                if (SJHJHotfixGameInterface.RareCrystalIDList.Contains(mapMonsterKeyValue.Key))
                {
                    var mapMonsterArray = mapMonsterKeyValue.Value;
                    for (int i = 0; i < mapMonsterArray.Length; ++i)
                    {
                        MapMonsterVO mapMonsterVO = mapMonsterArray[i];
                        // Each spawn coordinate gets its own crystal marker.
                        MapPoint tMapPoint = MapPoint.GetMapPoint();
                        tMapPoint.Img = "radarshuijing_png";
                        float mapPosX = -mapMonsterVO.CoordX;
                        float mapPosY = mapMonsterVO.CoordY;
                        AddPoint(tMapPoint.PrefabWidget);
                        float umgX = WorldPos2UMGPos(true, mapPosX);
                        float umgY = WorldPos2UMGPos(false, mapPosY);
                        tMapPoint.PrefabWidget.slotPosition = new Vector2(umgX, umgY);
                        // Crystal markers get a 1x1 slot after AddPoint has zeroed it.
                        tMapPoint.PrefabWidget.slotSize = new Vector2(1, 1);
                        RareCrystalList.Add(tMapPoint);
                    }
                }
            }
        }

        /// <summary>
        /// 要突出现示的Npc点和怪物点
        /// </summary>
        public void ShowPriorityOnMap()
        {
            // Priority markers come from NPCs passing IsShowNPCPriority with MapShow exactly 1,
            // plus priority monsters grouped by code; all go to PriorityMapPointList, whose names
            // show only on the Priority tab.
            XElement mXElement = ConfigMap.GetGameMapSettingsXml(m_CurMapCode, StringUtil.substitute("npcs.xml"));
            if (mXElement != null)
            {
                List<XElement> npclist = XmlManager.GetXElementList(XmlManager.GetXElement(mXElement, "NPCs"), "*");
                if (npclist != null)
                {
                    for (int i = 0; i < npclist.Count; i++)
                    {
                        XElement node = npclist[i];
                        if (node == null)
                            continue;
                        NPCInfoVO config = FlatBufferVO<NPCInfoVO>.Instance.GetData(XmlManager.GetXElementAttributeInt(node, "Code"));
                        if (config == null)
                            continue;
                        if (!IsShowNPCPriority(XmlManager.GetXElementAttributeStr(node, "Code")))
                            continue;
                        if (config.MapShow != 1)
                        {//配置表中限制了才不会显示
                            continue;
                        }
                        string npcName = config.SName_Language();//npcName中文
                        MapPoint mapPoint = MapPoint.GetMapPoint();
                        // The ID lets UpdateOnMapNpcIconByNpcTaskState find this marker later.
                        mapPoint.ID = config.ID;
                        string fullIconName = AldaRix.GameData.LeaderTaskDataHelper.getNpcTaskStateIcon(config.ID);
                        // The task state icon is used when there is one; otherwise the config's
                        // mini icon.
                        if (string.IsNullOrEmpty(fullIconName))
                        {
                            mapPoint.Img = config.MinniIcon;
                        }
                        else
                        {
                            mapPoint.FullImg = fullIconName;
                        }
                        mapPoint.Title = npcName;

                        float mapPosX = -XmlManager.GetXElementAttributeInt(node, "X");
                        float mapPosY = XmlManager.GetXElementAttributeInt(node, "Y");
                        AddPoint(mapPoint.PrefabWidget);
                        float umgX = WorldPos2UMGPos(true, mapPosX);
                        float umgY = WorldPos2UMGPos(false, mapPosY);
                        mapPoint.PrefabWidget.slotPosition = new Vector2(umgX, umgY);

                        PriorityMapPointList.Add(mapPoint);
                    }
                }
            }

            mXElement = ConfigMap.GetGameMapSettingsXml(m_CurMapCode, StringUtil.substitute("Monsters.xml"));
            if (mXElement != null)
            {
                Dictionary<int, List<XElement>> monsters = new Dictionary<int, List<XElement>>();
                List<XElement> npclist = XmlManager.GetXElementList(XmlManager.GetXElement(mXElement, "Monsters"), "*");
                if (npclist != null)
                {
                    for (int i = 0; i < npclist.Count; i++)
                    {
                        XElement node = npclist[i];
                        int monsterCode = XmlManager.GetXElementAttributeInt(node, "Code");

                        if (!IsShowMonsterPriority(monsterCode))
                            continue;
                        if (!monsters.ContainsKey(monsterCode))
                        {
                            monsters.Add(monsterCode, new List<XElement>());
                        }
                        monsters[monsterCode].Add(node);
                    }
                }

                foreach (int key in monsters.Keys)
                {
                    List<XElement> nodes = monsters[key];
                    if (nodes.Count <= 0)
                        continue;
                    MonsterVO monsterVO = FlatBufferVO<MonsterVO>.Instance.GetData(key);
                    if (monsterVO == null || nodes[0] == null)
                    {
                        continue;
                    }
                    // A single-node monster is hidden by IsHiddenOnAreaMap3, while the per-node
                    // branch uses IsHiddenOnAreaMap2.
                    int repeat = nodes[0].GetAttributeInt("Repeat", -1);
                    if (repeat != 1)
                    {
                        int monsterType = monsterVO.MonsterType;
                        if (MonsterTypeBehaviour.IsHiddenOnAreaMap3(monsterType))
                        {
                            continue;
                        }
                        MapPoint mapPoint = MapPoint.GetMapPoint();
                        mapPoint.Img = monsterVO.MinniIcon;
                        mapPoint.Title = monsterVO.SName_Language();
                        float mapPosX = -XmlManager.GetXElementAttributeInt(nodes[0], "X");
                        float mapPosY = XmlManager.GetXElementAttributeInt(nodes[0], "Y");

                        AddPoint(mapPoint.PrefabWidget);
                        float umgX = WorldPos2UMGPos(true, mapPosX);
                        float umgY = WorldPos2UMGPos(false, mapPosY);
                        mapPoint.PrefabWidget.slotPosition = new Vector2(umgX, umgY);

                        PriorityMapPointList.Add(mapPoint);
                    }
                    else
                    {
                        // With Repeat 1 on the first node every node in the group gets a marker,
                        // without checking each node's own Repeat.
                        for (int i = 0; i < nodes.Count; ++i)
                        {
                            XElement node = nodes[i];
                            if (node != null)
                            {
                                {
                                    int monsterType = monsterVO.MonsterType;
                                    if (MonsterTypeBehaviour.IsHiddenOnAreaMap2(monsterType))
                                        continue;
                                    MapPoint mapPoint = MapPoint.GetMapPoint();
                                    mapPoint.Img = monsterVO.MinniIcon;
                                    mapPoint.Title = monsterVO.SName_Language();
                                    float mapPosX = -XmlManager.GetXElementAttributeInt(node, "X");
                                    float mapPosY = XmlManager.GetXElementAttributeInt(node, "Y");

                                    AddPoint(mapPoint.PrefabWidget);
                                    float umgX = WorldPos2UMGPos(true, mapPosX);
                                    float umgY = WorldPos2UMGPos(false, mapPosY);
                                    mapPoint.PrefabWidget.slotPosition = new Vector2(umgX, umgY);

                                    PriorityMapPointList.Add(mapPoint);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 在地图上显示NPC点
        /// </summary>
        public void ShowNPCSOnMap()
        {
            // NPC map markers need both Display above 0 and MapShow exactly 1; the teleport view
            // adds the teleport list filter.
            XElement mXElement = ConfigMap.GetGameMapSettingsXml(m_CurMapCode, StringUtil.substitute("npcs.xml"));
            if (mXElement == null)
            {
                return;
            }
            List<int> npcs = null;
            if (IsNpcTelView)
            {
                npcs = TeleportsNPCVO.GetNpcList();
            }
            List<XElement> npclist = XmlManager.GetXElementList(XmlManager.GetXElement(mXElement, "NPCs"), "*");
            if (npclist != null)
            {
                for (int i = 0; i < npclist.Count; i++)
                {
                    XElement node = npclist[i];
                    if (node == null)
                        continue;
                    NPCInfoVO config = FlatBufferVO<NPCInfoVO>.Instance.GetData(XmlManager.GetXElementAttributeInt(node, "Code"));
                    if (config == null)
                    {
                        continue;
                    }
                    if (npcs != null && !npcs.Contains(config.ID))
                        continue;
                    if (!IsShowNPC(XmlManager.GetXElementAttributeStr(node, "Code")))
                    {//配置表中限制了才不会显示
                        continue;
                    }
                    if (config.MapShow != 1)
                    {//配置表中限制了才不会显示
                        continue;
                    }
                    string npcName = config.SName_Language();//npcName中文
                    MapPoint mapPoint = MapPoint.GetMapPoint();
                    // The ID lets task state updates find this marker.
                    mapPoint.ID = config.ID;

                    string fullIconName = AldaRix.GameData.LeaderTaskDataHelper.getNpcTaskStateIcon(config.ID);
                    if (string.IsNullOrEmpty(fullIconName))
                    {
                        mapPoint.Img = config.MinniIcon;
                    }
                    else
                    {
                        mapPoint.FullImg = fullIconName;
                    }
                    mapPoint.Title = npcName;

                    float mapPosX = -XmlManager.GetXElementAttributeInt(node, "X");
                    float mapPosY = XmlManager.GetXElementAttributeInt(node, "Y");
                    AddPoint(mapPoint.PrefabWidget);
                    float umgX = WorldPos2UMGPos(true, mapPosX);
                    float umgY = WorldPos2UMGPos(false, mapPosY);
                    mapPoint.PrefabWidget.slotPosition = new Vector2(umgX, umgY);

                    npcMapPointList.Add(mapPoint);
                }
            }
        }

        /// <summary>
        /// 显示队伍成员的地图显示
        /// </summary>
        public void ShowTeamMemberOnMap()
        {
            // Runs every frame from OnUpdate: it drops markers of members who left, adds markers
            // for new members, then refreshes state and position of all.
            var CopyTeamData = Global.Data.CurrentCopyTeamData;
            // Without a team, every team marker is handed back to the pool and the method ends.
            if (CopyTeamData == null || CopyTeamData.TeamRoles == null || CopyTeamData.TeamRoles.Count <= 0)
            {
                if (teamRolePointList.Count > 0)
                {
                    //删除后把点还回去
                    foreach (MapPoint point in teamRolePointList.Values)
                    {
                        MapPoint.PushGRadarMapPoint(point);
                    }
                    teamRolePointList.Clear();
                }
                return;
            }

            if (teamRolePointList.Count > 0)
            {
                // A marker is kept only when its member is still in the team, online and on the
                // role's map; a missing, offline or elsewhere member is queued in
                // teamRoleMoveRoleId.
                foreach (long roleIdKeyWay in teamRolePointList.Keys)
                {
                    var isMove = false;
                    for (var i = 0; i < CopyTeamData.TeamRoles.Count; i++)
                    {
                        if (roleIdKeyWay != CopyTeamData.TeamRoles[i].RoleID)
                        {
                            continue;
                        }

                        if (CopyTeamData.TeamRoles[i].OnlineState == 0)
                        {
                            isMove = false;
                        }
                        else if (CopyTeamData.TeamRoles[i].MapCode == Global.Data.roleData.MapCode)
                        {
                            isMove = true;
                        }

                        break;
                    }

                    if (!isMove)
                    {
                        teamRoleMoveRoleId.Add(roleIdKeyWay);
                    }
                }

                // Removal happens after the key loop because the dictionary cannot change while
                // its keys are enumerated.
                if (teamRoleMoveRoleId.Count > 0)
                {
                    for (var i = 0; i < teamRoleMoveRoleId.Count; i++)
                    {
                        var roleIdKeyWay = teamRoleMoveRoleId[i];
                        MapPoint point;
                        if (teamRolePointList.TryGetValue(roleIdKeyWay, out point))
                        {
                            MapPoint.PushGRadarMapPoint(point);
                            teamRolePointList.Remove(roleIdKeyWay);
                        }
                    }

                    teamRoleMoveRoleId.Clear();
                }
            }

            // Only members on the same map code and map instance as the role, and not the role
            // itself, get a marker.
            for (int i = 0; i < CopyTeamData.TeamRoles.Count; i++)
            {
                Server.Data.CopyTeamMemberData tempMember = CopyTeamData.TeamRoles[i];
                //同地图成员并且副本编号是同一个且不是自己才显示
                if (tempMember != null && tempMember.MapCode == Global.Data.roleData.MapCode && tempMember.MapInstanceID == Global.Data.roleData.MapInstID && tempMember.RoleID != Global.Data.roleData.RoleID)
                {
                    // When another map than the role's is viewed, no team markers are added.
                    if (tempMapCode != 0 && tempMapCode != Global.Data.roleData.MapCode)
                    {
                        continue;
                    }
                    MapPoint oldPoint;
                    // Members that already have a marker are skipped here; the loop below updates
                    // them.
                    if (teamRolePointList.TryGetValue(tempMember.RoleID, out oldPoint))
                    {
                        if (oldPoint != null)
                        {
                            continue;
                        }
                    }

                    oldPoint = MapPoint.GetMapPoint();
                    oldPoint.ShowTitle = true;
                    oldPoint.IsDie = tempMember.NewCurrentLifeV <= 0;
                    // Death and leader state are stored so later frames can tell when the image
                    // must change.
                    oldPoint.IsTeamLeader = tempMember.RoleID == CopyTeamData.LeaderRoleID;
                    oldPoint.FullImg = oldPoint.GetTeamRoleImg();

                    float mapPosX = -tempMember.PosX;
                    float mapPosY = tempMember.PosY;

                    AddPointForPlayers(oldPoint.PrefabWidget);
                    float umgX = WorldPos2UMGPos(true, mapPosX);
                    float umgY = WorldPos2UMGPos(false, mapPosY);
                    oldPoint.PrefabWidget.slotPosition = new Vector2(umgX, umgY);
                    // The member data is attached to the widget; the refresh loop reads it back
                    // from there.
                    Global.SetParams<Server.Data.CopyTeamMemberData>(oldPoint.PrefabWidget, tempMember);
                    teamRolePointList[tempMember.RoleID] = oldPoint;
                }
            }

            // Each frame every marker is moved to its member's current position; the image is
            // rebuilt only when death or leader state changed.
            foreach (MapPoint point in teamRolePointList.Values)
            {
                // Markers whose widget or attached member data is missing are skipped.
                CopyTeamMemberData member = Global.GetParams<CopyTeamMemberData>(point.PrefabWidget);
                if (point.PrefabWidget == null || member == null)
                {
                    continue;
                }
                bool lastIsDie = point.IsDie;
                bool lastIsTeamLeader = point.IsTeamLeader;
                bool isDie = member.NewCurrentLifeV <= 0;
                bool isTeamLeader = member.RoleID == CopyTeamData.LeaderRoleID;
                point.IsDie = isDie;
                point.IsTeamLeader = isTeamLeader;

                //死亡状态改变
                if (lastIsDie != isDie || lastIsTeamLeader != isTeamLeader)
                {
                    point.FullImg = point.GetTeamRoleImg();
                }

                float mapPosX = -member.PosX;
                float mapPosY = member.PosY;
                float umgX = WorldPos2UMGPos(true, mapPosX);
                float umgY = WorldPos2UMGPos(false, mapPosY);
                point.PrefabWidget.slotPosition = new Vector2(umgX, umgY);
            }
        }

        /// <summary>
        /// 在地图上显示怪物点
        /// </summary>
        public void ShowMonstersOnMap()
        {
            // Same grouping and Repeat rule as the monster list. In LieMo mode monsters need an
            // LMArea above 0, and each marker also goes into zone list LMArea - 1, so LMArea 3
            // lands in index 2.
            XElement mXElement = ConfigMap.GetGameMapSettingsXml(m_CurMapCode, StringUtil.substitute("Monsters.xml"));
            if (mXElement == null)
                return;
            Dictionary<int, List<XElement>> monsters = new Dictionary<int, List<XElement>>();
            List<XElement> monsterlist = XmlManager.GetXElementList(XmlManager.GetXElement(mXElement, "Monsters"), "*");
            if (monsterlist != null)
            {
                for (int i = 0; i < monsterlist.Count; i++)
                {
                    XElement node = monsterlist[i];
                    int showMonsterCode = XmlManager.GetXElementAttributeInt(node, "Code");

                    if (!IsShowMonster(showMonsterCode))
                        continue;

                    if (!monsters.ContainsKey(showMonsterCode))
                    {
                        monsters.Add(showMonsterCode, new List<XElement>());
                    }

                    monsters[showMonsterCode].Add(node);
                }
            }

            foreach (int key in monsters.Keys)
            {
                List<XElement> nodes = monsters[key];
                if (nodes.Count <= 0)
                    continue;
                MonsterVO monsterVO = FlatBufferVO<MonsterVO>.Instance.GetData(key);
                if (monsterVO == null || nodes[0] == null)
                {
                    continue;
                }
                int repeat = nodes[0].GetAttributeInt("Repeat", -1);
                if (repeat != 1)
                {
                    int monsterType = monsterVO.MonsterType;
                    if (MonsterTypeBehaviour.IsHiddenOnAreaMap3(monsterType))
                    {
                        continue;
                    }
                    if (IsLieMoKuaFu && monsterVO.LMArea <= 0)
                    {
                        continue;
                    }
                    MapPoint mapPoint = MapPoint.GetMapPoint();
                    // With a temporary map the JYG icon is used when set, matching the list rows.
                    if (tempMapCode != 0) mapPoint.Img = String.IsNullOrEmpty(monsterVO.JYGIcon) ? monsterVO.MinniIcon : monsterVO.JYGIcon;
                    else mapPoint.Img = monsterVO.MinniIcon;

                    mapPoint.Title = monsterVO.SName_Language();
                    float mapPosX = -XmlManager.GetXElementAttributeInt(nodes[0], "X");
                    float mapPosY = XmlManager.GetXElementAttributeInt(nodes[0], "Y");

                    AddPoint(mapPoint.PrefabWidget);
                    float umgX = WorldPos2UMGPos(true, mapPosX);
                    float umgY = WorldPos2UMGPos(false, mapPosY);
                    mapPoint.PrefabWidget.slotPosition = new Vector2(umgX, umgY);

                    monsterMapPointList.Add(mapPoint);
                    if (IsLieMoKuaFu)
                    {
                        monsterZoneMapPointList[monsterVO.LMArea - 1].Add(mapPoint);
                    }
                }
                else
                {
                    for (int i = 0; i < nodes.Count; ++i)
                    {
                        XElement node = nodes[i];
                        if (node != null)
                        {
                            {
                                int monsterType = monsterVO.MonsterType;
                                if (MonsterTypeBehaviour.IsHiddenOnAreaMap2(monsterType))
                                    continue;
                                if (IsLieMoKuaFu && monsterVO.LMArea <= 0)
                                    continue;
                                MapPoint mapPoint = MapPoint.GetMapPoint();
                                if (tempMapCode != 0) mapPoint.Img = String.IsNullOrEmpty(monsterVO.JYGIcon) ? monsterVO.MinniIcon : monsterVO.JYGIcon;
                                else mapPoint.Img = monsterVO.MinniIcon;
                                mapPoint.Title = monsterVO.SName_Language();
                                float mapPosX = -XmlManager.GetXElementAttributeInt(node, "X");
                                float mapPosY = XmlManager.GetXElementAttributeInt(node, "Y");

                                AddPoint(mapPoint.PrefabWidget);
                                float umgX = WorldPos2UMGPos(true, mapPosX);
                                float umgY = WorldPos2UMGPos(false, mapPosY);
                                mapPoint.PrefabWidget.slotPosition = new Vector2(umgX, umgY);
                                // Per-node markers keep the node's ID attribute as MapMonsterId.
                                mapPoint.MapMonsterId = XmlManager.GetXElementAttributeInt(node, "ID");

                                monsterMapPointList.Add(mapPoint);
                                if (IsLieMoKuaFu)
                                {
                                    monsterZoneMapPointList[monsterVO.LMArea - 1].Add(mapPoint);
                                }
                            }
                        }
                    }
                }
            }
        }

        public void CheckIsShowBossDie(EventObject obj = null)
        {
            // The boss death list is passed only on the Priority and Monster tabs; other tabs pass
            // an empty list.
            bool isListBoss = false;
            if (m_CurrentSelTab == MapListType.Priority || m_CurrentSelTab == MapListType.Monster)
            {
                isListBoss = true;
            }
            List<int> bossDeathcard = WorldBossHotfixGameInterface.GetCurrentBossDeathList();

            if (monsterMapPointList.Count > 0)
            {
                // UnderCity boss and teleport dots are also in monsterMapPointList, so they get
                // this call too.
                List<int> deathCard = isListBoss ? bossDeathcard : new List<int>();
                for (int i = 0; i < monsterMapPointList.Count; i++)
                {
                    monsterMapPointList[i].ShowBossTitleDieNew(deathCard);
                }
            }
        }

        /// <summary>
        /// 地图上地区点
        /// </summary>
        public void ShowAreaOnMap()
        {
            // Area markers follow the listOpen check or the game mode's ShowAreaOnMap rule;
            // area.ID / 100 must match the current map.
            MapGameMode mapType = MapGameModeUtil.GetMapSceneUIClass(-1);
            List<AreaSettingVO> areaList = ModuleManager.Instance.GetUILogic<LeaderAreaModule>().CurrentMapAreaList;
            foreach (AreaSettingVO area in areaList)
            {
                if (area.ID / 100 == m_CurMapCode && (ModuleManager.Instance.GetUILogic<LeaderAreaModule>().listOpen.Contains(area.ID)
                    || GameModeBehaviour.ShowAreaOnMap()))
                {
                    AreaMapPoint tMapPoint = new AreaMapPoint();
                    // Modes from QinTianJianTanSuo to SQTiaoZhanNew, by enum order, show area
                    // markers without a title.
                    tMapPoint.Title = (mapType >= MapGameMode.QinTianJianTanSuo && mapType <= MapGameMode.SQTiaoZhanNew) ? "" : area.AreaName;
                    tMapPoint.SpriteScale = new Vector2(area.iconScale, area.iconScale);
                    // Areas without an icon show only their title.
                    if (!string.IsNullOrEmpty(area.Icon))
                    {
                        tMapPoint.Img = area.Icon;
                        tMapPoint.ShowIcon = true;
                    }
                    else
                    {
                        tMapPoint.ShowIcon = false;
                    }

                    float mapPosX = -area.Center.X;
                    float mapPosY = area.Center.Y;
                    AddPoint(tMapPoint.PrefabWidget);
                    float umgX = WorldPos2UMGPos(true, mapPosX);
                    float umgY = WorldPos2UMGPos(false, mapPosY);
                    tMapPoint.PrefabWidget.slotPosition = new Vector2(umgX, umgY);

                    AreaMapPointList.Add(tMapPoint);
                }
            }
        }

        /// <summary>
        /// 改变地图上点的玩家点展示
        /// </summary>
        public void ShowPersonOnMap(PosClientInformations PlayerInfos)
        {
            // Draws a circle at the queried point colored by how spread out the nearby players
            // are, plus one dot per occupied direction sector.
            var scaleSize = (float)Math.Round(m_mapimage.slotSize.x / 512f, 2);

            // Color thresholds come from the LieMo_Color setting as two comma-separated numbers;
            // fewer than two entries fall back to 1 and 3.
            string[] currnetLieMoColor = UnifiedConfig.SpecialPara.GetStringData("LieMo_Color").Split(',');
            if (currnetLieMoColor.Length < 2) currnetLieMoColor = new string[] { "1", "3" };

            // The circle is scaled by the same image-to-512 ratio used in InitRegionMap.
            MapPoint tMapPoint = new MapPoint(false, "/Game/UI/Map/AreaMap_Quan");

            float mapPosX = -PlayerInfos.pos.PosX;
            float mapPosY = PlayerInfos.pos.PosY;

            float self_posX = WorldPos2UMGPos(true, mapPosX);
            float self_posY = WorldPos2UMGPos(false, mapPosY);
            tMapPoint.SpriteScale = new Vector2(scaleSize, scaleSize);
            AddPointForPerson(tMapPoint.PrefabWidget);
            tMapPoint.PrefabWidget.slotPosition = new Vector2(self_posX, self_posY);

            if (PlayerInfos.datas == null)
            {
                // No player data at all gives the green circle.
                tMapPoint.FullImg = tMapPoint.GetPersonImg("Green");

            }
            else
            {
                //按角度计算
                int angle = 36;
                // Players are grouped by the angle from the circle's center to their map position,
                // cut into 36-degree sectors: 100 degrees falls in sector 2 and 250 degrees in
                // sector 6.
                Dictionary<int, List<Grid.Point>> angleGrid = new Dictionary<int, List<Grid.Point>>();
                for (int i = 0; i < PlayerInfos.datas.Count; i++)
                {
                    float posX = -PlayerInfos.datas[i].PosX;
                    float posY = PlayerInfos.datas[i].PosY;

                    float pos_X = WorldPos2UMGPos(true, posX);
                    float pos_Y = WorldPos2UMGPos(false, posY);

                    var point = new Grid.Point(pos_X, pos_Y);
                    var pointCenter = new Grid.Point(self_posX, self_posY);
                    int pointAngle = (int)Grid.MovingUtils.GetPointToCenterAngle(point, pointCenter);
                    if (!angleGrid.ContainsKey(pointAngle / angle))
                    {
                        List<Grid.Point> list = new List<Grid.Point>();
                        list.Add(point);
                        angleGrid.Add(pointAngle / angle, list);
                    }
                    else angleGrid[pointAngle / angle].Add(point);

                }
                //按角度分区数量显示绿色、黄色、红色
                if (angleGrid.Count < currnetLieMoColor[0].SafeToInt32(0))
                {
                    // Fewer occupied sectors than the first threshold is green, more than the
                    // second is red, anything between is yellow. With the defaults 1 and 3: 0
                    // sectors green, 2 yellow, 4 red.
                    tMapPoint.FullImg = tMapPoint.GetPersonImg("Green");
                }
                else if (angleGrid.Count > currnetLieMoColor[1].SafeToInt32(0))
                {
                    tMapPoint.FullImg = tMapPoint.GetPersonImg("Red");
                }
                else
                {
                    tMapPoint.FullImg = tMapPoint.GetPersonImg("Yellow");
                }

                //在此生成角度中任取一点
                foreach (var item in angleGrid)
                {
                    // One player from each sector is picked at random and drawn as a dot, so the
                    // dots show directions rather than exact counts.
                    var randIndex = ZalbeRia.Random.Range(0, item.Value.Count - 1);
                    //添加单点到地图
                    var center = item.Value[randIndex];
                    MapPoint tempPoint = new MapPoint(false, "/Game/UI/Map/AreaMap_Dian");
                    AddPointForPerson(tempPoint.PrefabWidget);
                    tempPoint.PrefabWidget.slotPosition = new Vector2(center.X, center.Y);
                }
            }
        }

        /// <summary>
        /// 包含每一个点【门允许人数】
        /// </summary>
        public void ShowArroundPlayerInfos(EventObject obj)
        {
            // The response is cached in MapModule by its world point; a new entry is removed again
            // 60 seconds later, while updating an existing entry keeps its first timer.
            DefaultEventObject defaultEventObject = obj as DefaultEventObject;
            if (defaultEventObject != null && defaultEventObject.Param != null && defaultEventObject.Param.Length != 0)
            {
                PosClientInformations PlayerInfos = defaultEventObject.Param[0] as PosClientInformations;
                if (PlayerInfos != null)
                {
                    Point p = new Point(PlayerInfos.pos.PosX, PlayerInfos.pos.PosY);
                    if (mMapLogic.DicPointPlayerInfosCache.ContainsKey(p))
                    {
                        mMapLogic.DicPointPlayerInfosCache[p] = PlayerInfos;
                    }
                    else
                    {
                        mMapLogic.DicPointPlayerInfosCache.Add(p, PlayerInfos);
                        UIHelper.DelayInvoke(60f, (object a, EventArgs b) => { mMapLogic.DicPointPlayerInfosCache.Remove(p); }, false);
                    }
                    // Draws the circle and dots even when the point was already cached.
                    ShowPersonOnMap(PlayerInfos);
                }
            }          
        }

        /// <summary>
        /// 改变队伍地图上的显示列表
        /// </summary>
        public void ShowPlayerInfos(EventObject o)
        {
            // Syncs player markers with the latest list the same way the team markers are synced:
            // drop missing players, add new ones, refresh the rest.
            DefaultEventObject obj = o as DefaultEventObject;
            List<MiniMapDataItem> playerList = obj.Param[0] as List<MiniMapDataItem>;
            // A null or empty list hands every player marker back to the pool.
            if (playerList == null || playerList.Count == 0)
            {
                if (PlayersPointList.Count > 0)
                {
                    //删除后把点还回去
                    foreach (MapPoint point in PlayersPointList.Values)
                    {
                        MapPoint.PushGRadarMapPoint(point);
                    }
                    PlayersPointList.Clear();
                }
                return;
            }

            // 清理地图上点
            if (PlayersPointList.Count > 0)
            {
                // A marker is kept when its role ID is in the new list; the others are queued and
                // removed after the loop, since the dictionary cannot change while enumerated.
                foreach (long Key in PlayersPointList.Keys)
                {
                    var isMove = false;
                    for (var i = 0; i < playerList.Count; i++)
                    {
                        if (Key != playerList[i].roleID)
                        {
                            continue;
                        }

                        isMove = true;

                        break;
                    }

                    if (!isMove)
                    {
                        PlayersMoveRoleId.Add(Key);
                    }
                }

                if (PlayersMoveRoleId.Count > 0)
                {
                    for (var i = 0; i < PlayersMoveRoleId.Count; i++)
                    {
                        var roleIdKeyWay = PlayersMoveRoleId[i];
                        MapPoint point;
                        if (PlayersPointList.TryGetValue(roleIdKeyWay, out point))
                        {
                            MapPoint.PushGRadarMapPoint(point);
                            PlayersPointList.Remove(roleIdKeyWay);
                        }
                    }

                    PlayersMoveRoleId.Clear();
                }
            }

            for (int i = 0; i < playerList.Count; i++)
            {
                MiniMapDataItem tempMember = playerList[i];
                MapPoint oldPoint;
                // Players that already have a marker are left to the refresh loop.
                if (PlayersPointList.TryGetValue(tempMember.roleID, out oldPoint))
                {
                    if (oldPoint != null)
                    {
                        continue;
                    }
                }

                oldPoint = MapPoint.GetMapPoint();
                oldPoint.ShowTitle = true;
                oldPoint.PlayerType = tempMember.type;
                // The image depends on the player type; the type is stored so a change can be
                // detected later.
                oldPoint.FullImg = oldPoint.GetPlayerImageByType(tempMember.type);

                float mapPosX = -tempMember.posX;
                float mapPosY = tempMember.posY;

                AddPointForPlayers(oldPoint.PrefabWidget);
                float umgX = WorldPos2UMGPos(true, mapPosX);
                float umgY = WorldPos2UMGPos(false, mapPosY);
                oldPoint.PrefabWidget.slotPosition = new Vector2(umgX, umgY);
                // The list entry is attached to the widget and read back in the refresh loop.
                Global.SetParams<MiniMapDataItem>(oldPoint.PrefabWidget, tempMember);
                PlayersPointList[tempMember.roleID] = oldPoint;
            }

            // Each update moves every marker; the image is rebuilt only when the type changed.
            foreach (MapPoint point in PlayersPointList.Values)
            {
                MiniMapDataItem member = Global.GetParams<MiniMapDataItem>(point.PrefabWidget);
                if (point.PrefabWidget == null || member == null)
                {
                    continue;
                }

                int lastType = point.PlayerType;
                int type = member.type;
                point.PlayerType = type;

                //类型改变
                if (lastType != type)
                {
                    point.FullImg = point.GetPlayerImageByType(member.type);
                }

                float mapPosX = -member.posX;
                float mapPosY = member.posY;
                float umgX = WorldPos2UMGPos(true, mapPosX);
                float umgY = WorldPos2UMGPos(false, mapPosY);
                point.PrefabWidget.slotPosition = new Vector2(umgX, umgY);
            }
        }

        #endregion


        #region 系列函数

        /// <summary>
        /// 世界和地图坐标转化 + 正数 上侧 - 下侧  
        /// </summary>
        public float WorldPos2UMGPos(bool isX, float _world)
        {
            // Inverse of the line world = k * umg + b. Example: with kx 2 and bx 100 a world x of
            // 300 maps to (300 - 100) / 2 = 100.
            if (isX)
                return (float)((_world - bx) / kx);
            else
                return (float)((_world - by) / ky);
        }

        /// <summary>
        /// 反推算法
        /// </summary>
        public float UMGPos2WorldPos2(bool isX, float _umgPos)
        {
            // Example: with kx 2 and bx 100 an image x of 100 maps back to 2 * 100 + 100 = 300.
            if (isX)
                return (float)(kx * _umgPos + bx);
            else
                return (float)(ky * _umgPos + by);
        }

        /// <summary>
        /// 控制Npc名称显示
        /// </summary>
        /// <param name="npcID"></param>
        /// <returns></returns>
        public bool IsShowNPC(string npcID)
        {
            // An NPC is shown only when its config exists and Display is above 0.
            NPCInfoVO config = FlatBufferVO<NPCInfoVO>.Instance.GetData(Global.SafeConvertToInt32(npcID));
            if (config == null)
                return false;
            int i = config.Display;
            if (i <= 0)
                return false;
            return true;
        }

        /// <summary>
        /// 控制Npc名称显示
        /// </summary>
        /// <param name="npcID"></param>
        /// <returns></returns>
        public bool IsShowNPCPriority(string npcID)
        {
            // Same as IsShowNPC but on PriorityDisplay.
            NPCInfoVO config = FlatBufferVO<NPCInfoVO>.Instance.GetData(Global.SafeConvertToInt32(npcID));
            if (config == null)
                return false;
            int i = config.PriorityDisplay;
            if (i <= 0)
                return false;
            return true;
        }

        /// <summary>
        /// 在界面上添加一个点
        /// </summary>
        /// <param name="obj"></param>
        public void AddPoint(PrefabWidget obj)
        {
            if (m_MapPointParent != null)
                m_MapPointParent.AddChild(obj);
            // The slot size is zeroed; callers that need a fixed size set it after this call.
            obj.slotSize = new Vector2(0, 0);
        }

        /// <summary>
        /// 控制Monster名称显示
        /// </summary>
        /// <param name="monsterID"></param>
        /// <returns></returns>
        public bool IsShowMonster(int monsterID)
        {
            // A monster is shown only when its config exists and Display is above 0.
            MonsterVO config = FlatBufferVO<MonsterVO>.Instance.GetData(monsterID);
            if (config == null)
                return false;
            int i = config.Display;
            if (i <= 0)
                return false;
            return true;
        }

        /// <summary>
        /// 控制Monster名称显示
        /// </summary>
        /// <returns></returns>
        public bool IsShowMonsterPriority(int monsterID)
        {
            // Same check on PriorityDisplay, used by the priority list and priority markers.
            MonsterVO config = FlatBufferVO<MonsterVO>.Instance.GetData(monsterID);
            if (config == null)
                return false;
            int i = config.PriorityDisplay;
            if (i <= 0)
                return false;
            return true;
        }

        /// <summary>
        /// 展示怪物点上的猎魔附体图片
        /// </summary>
        public void GetAllPointInShowAroundInfo()
        {
            // 猎魔攻城附体标识设置
            long bhdi = Global.Data.roleData.ZMData.BHID;
            // Without a BHID no attachment icon is set and no request is made.
            if (bhdi <= 0)
            {
                return;
            }

            List<Point> pts = new List<Point>();
            foreach (var data in m_MapItemShowDataList)
            {
                // Rows whose monster type is hidden on the LieMo tab are skipped.
                if (MonsterTypeBehaviour.IsHiddenOnLieMoTab(data.MonsterType))
                {
                    continue;
                }

                // Fields 1 and 2 of the tag are the world x and y, the same key used by the player
                // info cache.
                string[] fields = data.Tag.Split(',');
                Point p = new Point(Convert.ToInt32(fields[1]), Convert.ToInt32(fields[2]));
                // Cached points set the row icon at once when any player there has the role's
                // BHID; uncached points are gathered for one batch request.
                if (mMapLogic.DicPointPlayerInfosCache.ContainsKey(p))
                {
                    PosClientInformations playerInfos = mMapLogic.DicPointPlayerInfosCache[p];
                    bool isBh = false;
                    if (playerInfos != null && playerInfos.datas != null)
                    {
                        foreach (MapPlayerPosData playerInfoPosData in playerInfos.datas)
                        {
                            if (playerInfoPosData.bhid == bhdi)
                            {
                                isBh = true;
                                break;
                            }
                        }
                    }
                    if (data.itemUI != null)
                    {
                        data.itemUI.SetZMIconShow(isBh);
                    }
                }
                else pts.Add(p);
            }

            // The batch goes out with the uncached points for the viewed map and selected line;
            // the reply reaches ShowAllPointPlayerInfos.
            mMapLogic.GetAllPointInShowAroundInfo(pts, m_CurMapCode, mSelectMapInstID);
        }
        /// <summary>
        /// 展示怪物点上的猎魔附体图片
        /// </summary>
        public void ShowAllPointPlayerInfos(EventObject obj)
        {
            // Stores each point in the cache with the 60-second expiry used by
            // ShowArroundPlayerInfos, then re-marks the rows.
            DefaultEventObject defaultEventObject = obj as DefaultEventObject;
            if (defaultEventObject != null && defaultEventObject.Param != null && defaultEventObject.Param.Length != 0)
            {
                QueryPosPlayersRsp rsp = defaultEventObject.Param[0] as QueryPosPlayersRsp;
                if (rsp != null)
                {
                    foreach (PosClientInformations PlayerInfos in rsp.informations)
                    {
                        if (PlayerInfos == null)
                            continue;
                        Point p = new Point(PlayerInfos.pos.PosX, PlayerInfos.pos.PosY);
                        if (mMapLogic.DicPointPlayerInfosCache.ContainsKey(p))
                        {
                            mMapLogic.DicPointPlayerInfosCache[p] = PlayerInfos;
                        }
                        else
                        {
                            mMapLogic.DicPointPlayerInfosCache.Add(p, PlayerInfos);
                            UIHelper.DelayInvoke(60f, (object a, EventArgs b) => { mMapLogic.DicPointPlayerInfosCache.Remove(p); }, false);
                        }
                    }

                    // 猎魔攻城附体标识设置
                    long bhdi = Global.Data.roleData.ZMData.BHID;
                    // Without a BHID the responses are cached but no row icon changes.
                    if (bhdi <= 0)
                    {
                        return;
                    }

                    foreach (var data in m_MapItemShowDataList)
                    {
                        if (MonsterTypeBehaviour.IsHiddenOnLieMoTab(data.MonsterType))
                        {
                            continue;
                        }

                        // Same point key as GetAllPointInShowAroundInfo; rows whose point is still
                        // not cached are left as they are.
                        string[] fields = data.Tag.Split(',');
                        Point p = new Point(Convert.ToInt32(fields[1]), Convert.ToInt32(fields[2]));
                        if (mMapLogic.DicPointPlayerInfosCache.ContainsKey(p))
                        {
                            PosClientInformations playerInfos = mMapLogic.DicPointPlayerInfosCache[p];
                            bool isBh = false;
                            if (playerInfos != null && playerInfos.datas != null)
                            {
                                foreach (MapPlayerPosData playerInfoPosData in playerInfos.datas)
                                {
                                    if (playerInfoPosData.bhid == bhdi)
                                    {
                                        isBh = true;
                                        break;
                                    }
                                }
                            }
                            if (data.itemUI != null)
                            {
                                data.itemUI.SetZMIconShow(isBh);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新分线id并更新视图
        /// </summary>
        /// <param name="value"></param>
        public void UpdateSelectMapInstID(EventObject eventObject)
        {
            DefaultEventObject defaultEventObject = eventObject as DefaultEventObject;
            ParallelData data = defaultEventObject.Param[0] as ParallelData;

            int newSelectMapInstID = 0;
            if (data != null)
            {
                newSelectMapInstID = data.MapInstID;
            }
            // An unchanged line does nothing.
            if (mSelectMapInstID == newSelectMapInstID)
                return;
            mSelectMapInstID = newSelectMapInstID;
            // Cached player info is keyed only by point, not by line, so it is dropped and both
            // the row icons and the circle are requested again for the new line.
            mMapLogic.DicPointPlayerInfosCache.Clear();
            GetAllPointInShowAroundInfo();
            GetArroundPlayerInfos(null);
            // The arrow is visible only when the role's own map is viewed and either no line or
            // the role's line is selected.
            if (m_Arrow != null && (m_CurMapCode != mMapLogic.CurMapCode || mSelectMapInstID != 0 && mSelectMapInstID != Global.Data.roleData.MapInstID))
                m_Arrow.SetVisibility(false, false, false);
            else if (m_Arrow != null) m_Arrow.SetVisibility(true, false, false);
        }

        public void InitPoison()
        {
            // Runs its body once; later calls return here.
            if (IsPosionInit) return;
            IsPosionInit = true;
            PoisonStartTime = 0;
            //毒圈显示
            if (!UnderCityModule.IsPoisonTest)
            {
                MapGameMode mapType = MapGameModeUtil.GetMapSceneUIClass(-1);
                if ((int)mapType > (int)MapGameMode.UnderCity4 || (int)mapType < (int)MapGameMode.UnderCity1)
                {
                    Image_Poison.SetVisibility(false, false, false);
                    return;
                }
            }

            UnderCityModule UnderCityLogic = ModuleManager.Instance.GetUILogic<UnderCityModule>();
            // The ring is hidden when there is no poison data, the data is for another map, or no
            // boss ID is set.
            if (UnderCityLogic.UnderCityPoisonData == null || UnderCityLogic.UnderCityPoisonData.mapCode != Global.Data.roleData.MapCode || UnderCityLogic.UnderCityBossID == 0)
            {
                Image_Poison.SetVisibility(false, false, false);
            }
            else
            {
                Image_Poison.SetVisibility(true, false, false);
                // The ring is centered on the boss position, given as a fraction of the ring image
                // size with the ring image assumed centered over the map image. Example: map 512
                // wide, ring 1024 wide, boss at image x 256 gives (256 + 256) / 1024 = 0.5.
                Point UnderCityBossPos = UnderCityModule.GetUnderCityBossPositon(UnderCityLogic.UnderCityBossID);
                float umgx = WorldPos2UMGPos(true, -UnderCityBossPos.X);
                float umgy = WorldPos2UMGPos(false, +UnderCityBossPos.Y);
                float px = (umgx + (Image_Poison.slotSize.x - m_mapimage.slotSize.x) * 0.5f) / Image_Poison.slotSize.x;
                float py = (umgy + (Image_Poison.slotSize.y - m_mapimage.slotSize.y) * 0.5f) / Image_Poison.slotSize.y;
                Image_Poison.SetMaterialProperty("PositionX", px);
                Image_Poison.SetMaterialProperty("PositionY", py);

                // Applies the stored data, which sets the radius and next ring.
                SetPoisonData(UnderCityLogic.UnderCityPoisonData);
            }
        }

        public void ServerPoisonInfo(EventObject eventObject)
        {
            DefaultEventObject defaultEventObject = eventObject as DefaultEventObject;
            if (defaultEventObject == null || defaultEventObject.Param == null || defaultEventObject.Param.Length == 0)
                return;
            SCTLSLNotifyScenePoison serverData = defaultEventObject.Param[0] as SCTLSLNotifyScenePoison;
            // Updates for another map are ignored.
            if (serverData.mapCode != Global.Data.roleData.MapCode)
                return;

            // The first update also does the one-time setup; later ones only pass the guard.
            InitPoison();
            SetPoisonData(serverData);
        }

        public void SetPoisonData(Server.Data.SCTLSLNotifyScenePoison data)
        {
            // If the end time has passed the final radius is set and the next ring shown at once;
            // otherwise the move from-to is stored and UpdatePosionRadius interpolates it each
            // frame.
            PoisonStartTime = data.startTime;
            PoisonEndTime = data.endTime;
            PoisonNextRadius = data.nextRadius;
            if (Time.milliseconds > PoisonEndTime)
            {
                PoisonStartTime = 0;
                SetPoisonRadius(data.moveToRadius);
                SetUnderCitySmallRound(PoisonNextRadius);
            }
            else
            {
                PoisonFromRadius = data.moveFromRadius;
                PoisonToRadius = data.moveToRadius;
                UpdatePosionRadius();
                // While moving, the small ring shows the target radius; after the move it shows
                // the next radius.
                SetUnderCitySmallRound(PoisonToRadius);
            }
        }

        public void UpdatePosionRadius()
        {
            // 0 means no move is running.
            if (PoisonStartTime == 0) return;
            if (Time.milliseconds < PoisonEndTime)
            {
                // Linear shrink over time. Example: from 1000 to 400 between 0 and 10000 ms, at
                // 2500 ms the radius is 1000 - 0.25 * 600 = 850.
                float radius = PoisonFromRadius - (Time.milliseconds - PoisonStartTime) * 1.0f / (PoisonEndTime - PoisonStartTime) * (PoisonFromRadius - PoisonToRadius);
                SetPoisonRadius(radius);
            }
            else
            {
                // At the end the final radius is set, the next ring shown and the move marked
                // done.
                PoisonStartTime = 0;
                SetPoisonRadius(PoisonToRadius);
                SetUnderCitySmallRound(PoisonNextRadius);
            }
        }

        public void SetPoisonRadius(float radius)
        {
            // A world radius is divided by kx to get image units, then by the ring image width.
            // Example: radius 3000, kx 20, width 1024 gives 150 / 1024, about 0.146.
            float px = radius / kx / Image_Poison.slotSize.x;
            Image_Poison.SetMaterialProperty("Radius", px);
        }

        public void SetUnderCitySmallRound(float radius)
        {
            // Same conversion as SetPoisonRadius, written to the DotsRadius property.
            float px = radius / kx / Image_Poison.slotSize.x;
            Image_Poison.SetMaterialProperty("DotsRadius", px);
        }

        #endregion

        /// <summary>
        /// 设置小地图 BossBoss
        /// </summary>
        public void UpdateUnderCityBossState(EventObject obj)
        {
            MapGameMode mapType = MapGameModeUtil.GetMapSceneUIClass(-1);
            // Only runs in the UnderCity modes and when a boss ID is set.
            if ((int)mapType > (int)MapGameMode.UnderCity4 || (int)mapType < (int)MapGameMode.UnderCity1) return;

            UnderCityModule UnderCityLogic = ModuleManager.Instance.GetUILogic<UnderCityModule>();
            if (UnderCityLogic.UnderCityBossID <= 0) return;
            // State 2 hides an existing dot and goes on to refresh its icon and title; without a
            // dot it returns.
            if (UnderCityLogic.UnderCityBossState == 2)
            {
                if (UnderCityBossDot != null) UnderCityBossDot.SetVisibility(false);
                else return;
            }
            
            MonsterVO monsterVO = FlatBufferVO<MonsterVO>.Instance.GetData(UnderCityLogic.UnderCityBossID);
            if (monsterVO == null) return;
            string icon = monsterVO.MinniIcon;
            string title = monsterVO.SName_Language();
            // States above 2 or at 0 and below use the spawn icon with no title instead of the
            // boss icon and name.
            if (UnderCityLogic.UnderCityBossState > 2 || UnderCityLogic.UnderCityBossState <= 0)
            {
                icon = "DXC_ditu_chushengdian_png";
                title = "";
            }

            // The dot is created once, placed at the boss position and added to
            // monsterMapPointList; later calls only change its icon and title.
            if (UnderCityBossDot != null)
            {
                //显示BossDot
                UnderCityBossDot.Img = icon;
                UnderCityBossDot.Title = title;
            }
            else
            {
                Point UnderCityBossPos = UnderCityModule.GetUnderCityBossPositon(UnderCityLogic.UnderCityBossID);

                UnderCityBossDot = MapPoint.GetMapPoint();
                UnderCityBossDot.Img = icon;
                UnderCityBossDot.Title = title;
                AddPoint(UnderCityBossDot.PrefabWidget);
                float umgX = WorldPos2UMGPos(true, -UnderCityBossPos.X);
                float umgY = WorldPos2UMGPos(false, UnderCityBossPos.Y);
                UnderCityBossDot.PrefabWidget.slotPosition = new Vector2(umgX, umgY);
                monsterMapPointList.Add(UnderCityBossDot);
            }
        }

        /// <summary>
        /// 设置小地图传送门  每次地图物件更新重新绘制
        /// </summary>
        public void UpdateUnderCityTeleportState(EventObject obj)
        {
            MapGameMode mapType = MapGameModeUtil.GetMapSceneUIClass(-1);
            if ((int)mapType > (int)MapGameMode.UnderCity4 || (int)mapType < (int)MapGameMode.UnderCity1) return;

            // The first teleport entry's Key is used as the sprite ID; with no entries it stays 0.
            Dictionary<int, TeleportVO> teleports = ConfigMap.GetMapTeleportConfigs(Global.Data.roleData.MapCode);
            if (teleports == null) return;
            byte spriteID = 0;
            foreach (var teleport in teleports)
            {
                spriteID = teleport.Value.Key;
                break;
            }
            // The teleport object is found by its sprite ID added to a fixed base ID.
            GTeleport UnderCityTeleport = ObjectsManager.FindObject(2135425024L + spriteID) as GTeleport;
            // The dot is hidden while the object is missing or not shown; otherwise it is created
            // once at the object's coordinate and then only made visible.
            if (UnderCityTeleport == null || !UnderCityTeleport.IsRealShow)
            {
                if(UnderCityTeleportDot!=null) UnderCityTeleportDot.SetVisibility(false);
            }
            else
            {
                if (UnderCityTeleportDot != null)
                {
                    UnderCityTeleportDot.SetVisibility(true);
                }
                else
                {
                    UnderCityTeleportDot = MapPoint.GetMapPoint();
                    UnderCityTeleportDot.Img = "DXC_ditu_men_png";
                    UnderCityTeleportDot.Title = "";
                    AddPoint(UnderCityTeleportDot.PrefabWidget);
                    float umgX = WorldPos2UMGPos(true, -UnderCityTeleport.Coordinate.X);
                    float umgY = WorldPos2UMGPos(false, UnderCityTeleport.Coordinate.Y);
                    UnderCityTeleportDot.PrefabWidget.slotPosition = new Vector2(umgX, umgY);
                    // Added to monsterMapPointList, so CheckIsShowBossDie also reaches this dot.
                    monsterMapPointList.Add(UnderCityTeleportDot);
                }
            }
        }
       

        public void ShowFogSiteKeyPlayer()
        {
            // Runs every frame from OnUpdate but only in the FogSites mode.
            if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.FogSites)
            {
                // 显示关键玩家头像
                List<CopyTeamMemberData> keyTeamPlayers = FogSitesHotfixGameInterface.GetKeyPlayerData();
                // Each key player gets a marker created once and moved each frame; markers of
                // players no longer in the list are queued and returned to the pool.
                if (keyTeamPlayers != null && keyTeamPlayers.Count > 0)
                {
                    foreach (CopyTeamMemberData data in keyTeamPlayers)
                    {
                        long roleID = data.RoleID;
                        MapPoint point;
                        if (!fogSiteKeyPointList.TryGetValue(roleID, out point))
                        {
                            point = MapPoint.GetMapPoint();
                            point.ShowTitle = true;
                            point.IsDie = false;
                            point.IsTeamLeader = false;
                            // Key players share one fixed image instead of the team images.
                            point.FullImg = "/Game/UI/Atlas/0_20/WorldMap/Frames/YaoShi_png";

                            AddPointForPlayers(point.PrefabWidget);
                            fogSiteKeyPointList[roleID] = point;
                        }

                        float mapPosX = -data.PosX;
                        float mapPosY = data.PosY;
                        float umgX = WorldPos2UMGPos(true, mapPosX);
                        float umgY = WorldPos2UMGPos(false, mapPosY);
                        point.PrefabWidget.slotPosition = new Vector2(umgX, umgY);
                    }


                    // Removal runs after the enumeration, since the dictionary cannot change while
                    // enumerated.
                    if (fogSiteKeyPointList.Count > 0)
                    {
                        // 清理地图上的关键队友头像
                        foreach (KeyValuePair<long, MapPoint> roleIdKeyWay in fogSiteKeyPointList)
                        {
                            var isMove = true;
                            for (var i = 0; i < keyTeamPlayers.Count; i++)
                            {
                                if (keyTeamPlayers[i].RoleID == roleIdKeyWay.Key)
                                {
                                    isMove = false;
                                    break;
                                }
                            }

                            if (isMove)
                            {
                                RemovedRoleID.Add(roleIdKeyWay.Key);
                            }
                        }

                        if (RemovedRoleID.Count > 0)
                        {
                            foreach (long roleID in RemovedRoleID)
                            {
                                MapPoint point;
                                if (fogSiteKeyPointList.TryGetValue(roleID, out point))
                                {
                                    MapPoint.PushGRadarMapPoint(point);
                                    fogSiteKeyPointList.Remove(roleID);
                                }
                            }

                            RemovedRoleID.Clear();
                        }
                    }

                }
                else
                {
                    // With no key players, all their markers are returned to the pool.
                    if (fogSiteKeyPointList.Count > 0)
                    {
                        // 清理地图上的关键队友头像
                        foreach (KeyValuePair<long, MapPoint> roleIdKeyWay in fogSiteKeyPointList)
                        {
                            MapPoint.PushGRadarMapPoint(roleIdKeyWay.Value);
                        }
                        fogSiteKeyPointList.Clear();
                    }
                }

            }
        }

    }
}
