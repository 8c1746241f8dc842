/*
 * Decides which function icons appear on the main UI and how they are decorated.
 * InitConfigOnEnterScene filters the SystemUIVO table by the current map's scene type into a
 * first-page and a second-page list sorted by IconPosition. GetSystemEntries then splits the
 * visible entries into two pages, using the per-system delegates in mEntryOpenDelegates in place
 * of Global.IsOpenSystem where one is registered. Lookup tables supply red dot bindings, special
 * icon paths and effect values per SystemID. A hotfix-forwarding task item widget and a module
 * that keeps the chosen currency type in PlayerPrefs live here too.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using Framework.Hotfix;
using AldaRix.GameLogic;
using AldaRix.Network;
using AldaRix.SDKManagement;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic{
	public class FunctionIconsModule : LogicModuleBase {
		/// <summary>
		/// These values are stored in dictRedDotId and returned by GetRedDotType.
		/// HotFixCommonRedDotLogic has no explicit value, so it takes 6, one past the previous
		/// member.
		/// </summary>
		public enum FuntionRedDotType
		{
			CommonRedDotLogic = 1,      //通用的红点逻辑
			onJiYiHangTabEvent = 2,
			onPaiMaiHangEffectEvent = 3,//拍卖行
			onEffectEvent = 4,
			onChouJiangMainEvent = 5,
			HotFixCommonRedDotLogic,
		}
			
        public static int mAwardRecordActivityID = 0;
        /// <summary>
        /// Fires EventType.AwardRecord only on a real change, and writing the current value again
        /// is ignored. IsShowAwardRecordIcon treats any value above zero as active.
        /// </summary>
        public static int AwardRecordActivityID
        {
            get { return mAwardRecordActivityID; }
            set
            {
                if (mAwardRecordActivityID == value) return;
                mAwardRecordActivityID = value;
                UIEventCenter.Instance.Execute(EventType.AwardRecord);
            }
        }
        public static bool mAwardRecordIsCanReceive = false;
        /// <summary>
        /// Follows the same change-only rule as AwardRecordActivityID, but raises
        /// EventType.AwardRecordEffect instead.
        /// </summary>
        public static bool AwardRecordIsCanReceive
        {
            get { return mAwardRecordIsCanReceive; }
            set
            {
                if (mAwardRecordIsCanReceive == value) return;
                mAwardRecordIsCanReceive = value;
                UIEventCenter.Instance.Execute(EventType.AwardRecordEffect);
            }
        }

        public static bool IsShowAwardRecordIcon()
        {
            // Both conditions must hold: a positive record ID, and a normal scene according to
            // MapGameModeUtil.
            return mAwardRecordActivityID > 0 && MapGameModeUtil.IsNormalScene();
        }		
		
        public static FunctionIconsModule _Instance;

        /// <summary>
        /// Fetched lazily from ModuleManager on first access and cached in _Instance. If the lookup
        /// returns null, it is retried on the next access.
        /// </summary>
        public static FunctionIconsModule Instance {
            get {
                if (_Instance == null) {
                    _Instance = ModuleManager.Instance.GetUILogic<FunctionIconsModule>();
                }

                return _Instance;
            }
        }
		
        //过滤下一级菜单之后功能图标列表，按照IconPosition排序
        public List<SystemUIVO> mSortedSystemUIs = new List<SystemUIVO>();
        // ButtonSetting的值为2
        public List<SystemUIVO> mSecondPageSystemUIs = new List<SystemUIVO>();
        public List<int> mIndexPosMapping = new List<int> {0, 1, 2, 3, 4, 5, 6, 7, 103, 104, 105, 106, 107,8,108};

        // 为特定的功能图标设置外部开启条件，不使用默认的Global.IsOpenSystem来设置入口的显示逻辑
        public Dictionary<int, Func<bool>> mEntryOpenDelegates = new Dictionary<int, Func<bool>>();
        
        public int mMaxFirstPageCount = 0;
        // MoreClick 打开详情界面或者小界面
        public Dictionary<int, Action<int>> mMoreClick = new Dictionary<int, Action<int>>();
        /// <summary>
        /// Shared delegate for entries that must stay hidden whatever Global.IsOpenSystem reports.
        /// </summary>
        private static bool AlwaysFalse()
        {
            return false;
        }
        /// <summary>
        /// Registers visibility overrides keyed by SystemID, then fills the red dot, special icon
        /// and effect tables. dictRedDotId, SpecialIcon and DianZhuiEffect have field initializers,
        /// which C# runs before this body. So the Init calls find them allocated even though they
        /// are declared later in the class.
        /// </summary>
        public FunctionIconsModule() {
            // Systems 200 and 105 never show through GetSystemEntries or IsEntryShow unless
            // SetSystemEntryOpenDelgate replaces these delegates.
            mEntryOpenDelegates[200] = AlwaysFalse;
            mEntryOpenDelegates[105] = AlwaysFalse;
            mEntryOpenDelegates[212] = () => { 
	                return SystemOpen.IsGongNengOpend(SystemOpenID.More) && MSDKHub.Instance.PlatformSwitchIsOpen; 
                };
            mEntryOpenDelegates[219] = () => {
                return SystemOpen.IsGongNengOpend(SystemOpenID.More) && !SDKInterface.IOS_CHECK;
            };
            mEntryOpenDelegates[111] = () => {
	                // The hotfix state must equal exactly 1; any other value hides the entry.
	                return  !SettingMapVOLogic.IsKuaFuMap() &&HuiLiuHotfixGameInterface.GetHuiLiuState() == 1;	// 不是跨服地图
	            };
			mEntryOpenDelegates[106] = () => {
                return SystemOpen.IsGongNengOpend((SystemOpenID)ConfigSystemUI.GetSystemOpenIDByViewId(UIViewID.PaiMaiHang));
            };
			mEntryOpenDelegates[101] = () => 
			{
            	return !GameInstance.LocalData.isTenDayClosed
                && Global.IsOpenSystem(101);
			};
			mEntryOpenDelegates[38] = () => {
                return Global.IsOpenSystem(38) && !
                    UtilityFunctions.IsNullOrEmpty(YunYingActivityHotfixGameInterface.GetActiveList((int)UIViewID.YunYinMain));
            };
            mEntryOpenDelegates[47] =() =>{
                return !GameInstance.LocalData.isShouChongClosed
                && Global.IsOpenSystem(47);
            };            
            mEntryOpenDelegates[5201] = () => {
                return !GameInstance.LocalData.isShiWuJiangLiClosed
                && Global.IsOpenSystem(5201);
            };
             mEntryOpenDelegates[50] = () => {
                return Global.IsOpenSystem(50)
                && !UtilityFunctions.IsNullOrEmpty(YunYingActivityHotfixGameInterface.GetActiveList((int)UIViewID.SuperTeHuiMain));
            };
			// Besides answering visibility, this delegate switches on red dot 101308 when DotSuper
			// and IsOpenR both hold, so each visibility check can also light the dot. InitRedotDir
			// binds the same red dot ID to system 222.
			mEntryOpenDelegates[222] = () =>
                {
                    if (SuperR.Instance.DotSuper() && SuperR.Instance.IsOpenR())
                    {
                        RedDotMain.SetRedDotActive(101308, true, false);
                    }
                    return SuperR.Instance.IsOpenR();
                };
			mEntryOpenDelegates[214] =
                    () =>
                {
                    // Shown once total payment reaches the ChargeRightL1Money parameter and the
                    // private home is enabled; both must hold.
                    return YunYingActivityHotfixGameInterface.GetTotalPayNum() >=
                        UnifiedConfig.SpecialPara.GetIntData("ChargeRightL1Money") && LoginHotfixGameInterface.PrivateHomeIsShow();
                };
            mEntryOpenDelegates[71] = () =>
            {
                return Global.IsOpenSystem(71) && YunYingActivityHotfixGameInterface.CheckIsShowCumulativeLogin();
            };
			mEntryOpenDelegates[55] = () => {
                return Global.IsOpenSystem(55) && NewServerRevelryHotfixGameInterface.IsOpenNewServerRevelry();
            };
			mEntryOpenDelegates[230] = () => {
                // The result of the call by name is unboxed to bool, so the invoked method has to
                // return a boolean for the cast to succeed.
                return Global.IsOpenSystem(230) && (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.InnerNoticeLogic", "IsShowTopIcon") && !SDKInterface.IOS_CHECK;
            };
			mEntryOpenDelegates[54] = () =>
            {
                // Because && binds tighter than ||, IsOpenR alone is enough. Otherwise the payment
                // threshold and the private home check must both pass, as for system 214.
                return SuperR.Instance.IsOpenR() || YunYingActivityHotfixGameInterface.GetTotalPayNum() >= UnifiedConfig.SpecialPara.GetIntData("ChargeRightL1Money") && LoginHotfixGameInterface.PrivateHomeIsShow();
            };
			mEntryOpenDelegates[225] = () => {
                // DateTime's default value has Year 1, so a default result from GetNextTarTime
                // hides the icon and any real date shows it.
                return ((DateTime)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TencentFirstDay", "GetNextTarTime")).Year != 1;
            };
			mEntryOpenDelegates[131] = () => {
                return ChongZhiFanLiHotfixGameInterface.IsActivityOpened();
            };
			mEntryOpenDelegates[208] = () => {
				return SDKInterface.Instance.Platform==ESDKPlatform.Weixin && MSDKHub.Instance.P1_SwitchIsOpen;
			};
			mEntryOpenDelegates[231] = () => {
				// Both channel-gated entries, 231 and 217, first require P1_SwitchIsOpen.
				if(!MSDKHub.Instance.P1_SwitchIsOpen)
					return false;
                bool hasChannel = false;
                // A missing or empty WXGZH_ShowChannel list lets every channel qualify; otherwise
                // the configured channel ID must be listed. The platform must also be Weixin.
                var ShowChannels = UnifiedConfig.SpecialPara.GetStringArrData("WXGZH_ShowChannel");
                if (ShowChannels == null || ShowChannels.Length == 0)
                    hasChannel = true;
                else
                {
                    List<string> list = new List<string>(ShowChannels);
						hasChannel = (list != null && list.Contains(SDKInterface.Instance.GetConfigChannelID()));
                }
                return SDKInterface.Instance.Platform==ESDKPlatform.Weixin && hasChannel;
            };
			mEntryOpenDelegates[217] = () => {
                if(!MSDKHub.Instance.P1_SwitchIsOpen)
                    return false;
                // Uses the same channel rule as system 231 with SPFL_ShowChannel, but without the
                // Weixin platform check.
                var ShowChannels = UnifiedConfig.SpecialPara.GetStringArrData("SPFL_ShowChannel");
                if (ShowChannels != null && ShowChannels.Length != 0)
                {
                    List<string> list = new List<string>(ShowChannels);
                    return list != null && list.Contains(SDKInterface.Instance.GetConfigChannelID());
                }
                else return true;
            };
			mEntryOpenDelegates[211] = () =>
			{
				return MSDKHub.Instance.PlatformSwitchIsOpen;
			};
			
            // The Init calls run after the delegates above. mMoreClick is then replaced with a
            // fresh empty dictionary, so click handlers come only from later AddMoreClick calls.
            InitRedotDir();
            InitSpecialIcon();
            InitDianZhuiEffect();
            mMoreClick = new Dictionary<int, Action<int>>();
        }

        public void SetSystemEntryOpenDelgate(int systemId, Func<bool> shouldOpen) {
            // Overwrites any existing delegate, including those set in the constructor.
            mEntryOpenDelegates[systemId] = shouldOpen;
        }

        /// <summary>
        /// Here a system without a delegate defaults to visible, unlike GetSystemEntries, which
        /// falls back to Global.IsOpenSystem for such systems.
        /// </summary>
        public bool IsEntryShow(int systemID) {
            if (mEntryOpenDelegates.TryGetValue(systemID, out var shouldShow)) {
                return shouldShow();
            } else
                return true;
        }

        public void AddMoreClick(int systemId, Action<int> InAction)
        {
            mMoreClick[systemId] = InAction;
        }
        //获取功能列表点击函数
        public Action<int> GetMoreClick(SystemUIVO systemUIVO)
        {
            // Returns null both for a null config row and for a system with no registered handler,
            // so callers check for null before invoking.
            if (systemUIVO == null)
            {
                return null;
            }
            else if (mMoreClick.ContainsKey(systemUIVO.SystemID))
            {
                return mMoreClick[systemUIVO.SystemID];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Must run on scene entry before GetSystemEntries, because it rebuilds the two sorted
        /// lists that GetSystemEntries reads.
        /// </summary>
        public void InitConfigOnEnterScene() {
            mSortedSystemUIs.Clear();
            mSecondPageSystemUIs.Clear();
            MapGameMode mode = GameInstance.Game.GameScene.MapModeReadOnly;
            // Scene types without a case below, such as 6, keep this 15. For example, a world map
            // with WorldPageNumber 8 ends with a limit of 9 after the increment below.
            mMaxFirstPageCount = 15;
            int intGameMode = 0;
            // Reads the map row for the player's current MapCode. Its SceneType is the key for
            // both the page count and ButtonSetting below.
            var mapData = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);
            intGameMode = mapData.SceneType;
            switch (intGameMode) {
                case 1: // world
                    mMaxFirstPageCount = UnifiedConfig.SpecialPara.GetIntData("WorldPageNumber");
                    break;
                case 2: // Dungeons
                    mMaxFirstPageCount = UnifiedConfig.SpecialPara.GetIntData("DungeonsPageNumber");
                    break;
                case 3: // Guild
                    mMaxFirstPageCount = UnifiedConfig.SpecialPara.GetIntData("AlliancePageNumber");
                    break;
                case 4:
                case 7:
                case 8:
                case 9:
                case 10:
                    mMaxFirstPageCount = UnifiedConfig.SpecialPara.GetIntData("WarZoneWorldPageNumber");
                    break;
                case 5:
                    mMaxFirstPageCount =UnifiedConfig.SpecialPara.GetIntData("WarZoneDungeonsPageNumber");
                    break;
            }
            // 游戏的按钮+多开启一个
            mMaxFirstPageCount =  mMaxFirstPageCount + 1;
            foreach (KeyValuePair<int, SystemUIVO> i in ConfigVO<SystemUIVO>.Instance) {
                var item = i.Value;
                // Only icons in widget group 1 with a positive IconPosition are placed.
                if (item.WidgetGroup != 1 || item.IconPosition <= 0)
                    continue;
                if (item.SystemID == 208 && SDKInterface.IOS_CHECK)
                    continue;
                int buttonType;
                // An icon absent from ButtonSetting for this scene type is left out entirely. A
                // value of 2 sends it to the second-page list, and any other value sends it to the
                // first.
                if (item.ButtonSetting.TryGetValue(intGameMode, out buttonType) == false)
                    continue;
                var holdingList = buttonType ==2 ? mSecondPageSystemUIs : mSortedSystemUIs;
                // 查找list中插入的位置，依据IconPosition从小到大
                int index = 0;
                // The scan stops at the first larger position, so a tied icon lands after existing
                // equal positions. With positions 1, 3, 3, a new 3 is inserted at index 3, which
                // keeps table order among equals.
                for (; index < holdingList.Count; index++) {
                    if (holdingList[index].IconPosition > item.IconPosition) {
                        break;
                    }
                }
                holdingList.Insert(index, item);
            }
        }

        /// <summary>
        /// Clears and refills both caller lists. First-page candidates fill outPage1 until it holds
        /// mMaxFirstPageCount items, and later visible ones spill into outPage2 ahead of every
        /// second-page icon. Example: with a limit of 9 and 12 visible first-page icons, outPage1
        /// gets 9 and outPage2 starts with the remaining 3.
        /// </summary>
        public void GetSystemEntries(List<SystemUIVO> outPage1, List<SystemUIVO> outPage2) {
            outPage1.Clear();
            outPage2.Clear();
            var addList = outPage1;
            for (int i = 0; i < mSortedSystemUIs.Count; i++) {
                var item = mSortedSystemUIs[i];
                // A registered non-null delegate decides alone. Global.IsOpenSystem is consulted
                // only when no delegate is registered or the delegate is null.
                if (mEntryOpenDelegates.TryGetValue(item.SystemID, out var shouldOpen) && shouldOpen != null) {
                    if(shouldOpen())
                        addList.Add(item);
                } else if (Global.IsOpenSystem(item.SystemID)) {
                    addList.Add(item);
                }

                // Checked after every item, so the switch happens as soon as the limit is reached,
                // and filling never returns to outPage1.
                if (addList == outPage1 && addList.Count >= mMaxFirstPageCount) {
                    addList = outPage2;
                }
            }
            
            // Second-page icons always go to outPage2, whatever the first-page count.
            for (int i = 0; i < mSecondPageSystemUIs.Count; i++) {
                var item = mSecondPageSystemUIs[i];
                if (mEntryOpenDelegates.TryGetValue(item.SystemID, out var shouldOpen) && shouldOpen != null) {
                    if(shouldOpen())
                        outPage2.Add(item);
                } else if (Global.IsOpenSystem(item.SystemID)) {
                    outPage2.Add(item);
                }
            }
        }
        // 增加功能图标和小红点的绑定关系，用以走通用的流程
        public void InitRedotDir()
        {
            // Clearing first means a repeat call resets the table and drops any bindings added in
            // the meantime through AddRedDottype.
            dictRedDotId.Clear();
            // Each entry maps a SystemID to a dictionary from red dot ID to FuntionRedDotType
            // value. One system can bind several red dots with different handling, as 106 does
            // with three.
            AddRedDottype(103,
                new Dictionary<int, int>() { { 100040, (int)FuntionRedDotType.CommonRedDotLogic } });
			AddRedDottype(102,
                new Dictionary<int, int>() { { 6300, (int)FuntionRedDotType.CommonRedDotLogic } });
            AddRedDottype(106,
                new Dictionary<int, int>() { { 100029, (int)FuntionRedDotType.CommonRedDotLogic },{100700,(int)FuntionRedDotType.onJiYiHangTabEvent},{100037,(int)FuntionRedDotType.onPaiMaiHangEffectEvent}});
            AddRedDottype(111,
                new Dictionary<int, int>() { { 7600, (int)FuntionRedDotType.CommonRedDotLogic } });
            AddRedDottype(110,
                new Dictionary<int, int>() { { 6206, (int)FuntionRedDotType.onEffectEvent }, { 101210, (int)FuntionRedDotType.CommonRedDotLogic } });
            AddRedDottype(222,
                new Dictionary<int, int>() { { 101308, (int)FuntionRedDotType.CommonRedDotLogic } });
            AddRedDottype(33,
                new Dictionary<int, int>() { { 100502, (int)FuntionRedDotType.CommonRedDotLogic } });
            AddRedDottype(101,
                new Dictionary<int, int>() { { 3008, (int)FuntionRedDotType.CommonRedDotLogic } });
            AddRedDottype(220,
               new Dictionary<int, int>() { { 100504, (int)FuntionRedDotType.onChouJiangMainEvent } });
            AddRedDottype(38,
				new Dictionary<int, int>() { { 1019, (int)FuntionRedDotType.CommonRedDotLogic } });
			AddRedDottype(47,
			              new Dictionary<int, int>() { { 100950, (int)FuntionRedDotType.CommonRedDotLogic },{ 100951, (int)FuntionRedDotType.onEffectEvent } });
			AddRedDottype(50,
			              new Dictionary<int, int>() { { 100952, (int)FuntionRedDotType.CommonRedDotLogic },{ 100953, (int)FuntionRedDotType.onEffectEvent } });
			AddRedDottype(71,
				new Dictionary<int, int>() { { 7104, (int)FuntionRedDotType.CommonRedDotLogic } });
			AddRedDottype(55,
                new Dictionary<int, int>() { { 200171, (int)FuntionRedDotType.CommonRedDotLogic } });
			AddRedDottype(230,
				new Dictionary<int, int>() { { 200140, (int)FuntionRedDotType.CommonRedDotLogic } });
			AddRedDottype(124,
				new Dictionary<int, int>() { { 23212, (int)FuntionRedDotType.CommonRedDotLogic } });
			AddRedDottype(212,
                new Dictionary<int, int>() { { 200200, (int)FuntionRedDotType.CommonRedDotLogic } });
			AddRedDottype(131,
                new Dictionary<int, int>() { { 101315, (int)FuntionRedDotType.CommonRedDotLogic } });
			AddRedDottype(127,
				new Dictionary<int, int>() { { 200300, (int)FuntionRedDotType.CommonRedDotLogic } });
        }

        //获取小红点类型
        public Dictionary<int, int> GetRedDotType(SystemUIVO systemUIVO)
        {
            // Explicit bindings in dictRedDotId win. Otherwise a positive TipId yields a new
            // single-entry dictionary using CommonRedDotLogic, built fresh on every call. Failing
            // both, the method returns null.
            if (systemUIVO == null)
            {
                return null;
            }
            else if (dictRedDotId.ContainsKey(systemUIVO.SystemID))
            {
                return dictRedDotId[systemUIVO.SystemID];
            }
            else if (systemUIVO.TipId > 0)
            {
                return new Dictionary<int, int>() { { systemUIVO.TipId, (int)FuntionRedDotType.CommonRedDotLogic } };
            }
            else
                return null;
        }

        //增加小红点
        public void AddRedDottype(int SystemID, Dictionary<int,int> RedDotType)
        {
            // Replaces any previous binding for the same SystemID.
            dictRedDotId[SystemID] = RedDotType;
        }

        //增加小红点id和功能id绑定
        public Dictionary<int, Dictionary<int, int>> dictRedDotId = new Dictionary<int, Dictionary<int, int>>();

        //特殊的小图标，入口可以改变，每一个都单独保存
        public Dictionary<int, string> SpecialIcon = new Dictionary<int, string>();

		//初始化特殊的小图标
        public void InitSpecialIcon()
		{
            // Maps SystemID to an asset path. GetSpecialIcon returns an empty string for systems
            // that are not listed here and not added later.
            AddSpecialIcon(220, "/Game/UI/UIEffect/TSIcon_JingLingQiFu");
			AddSpecialIcon(47, "/Game/UI/UIEffect/TSIcon_ShouChong");
			AddSpecialIcon(50, "/Game/UI/UIEffect/TSIcon_ChaoZhiTeHui");
			AddSpecialIcon(130, "/Game/UI/UIEffect/TSIcon_CiYuan");
			AddSpecialIcon(129, "/Game/UI/UIEffect/TSIcon_ChaoZhiLiBao");
			AddSpecialIcon(54, "/Game/UI/UIEffect/TSIcon_QieHuan");
        }

		//增加特殊的小图片
        public void AddSpecialIcon(int SystemID,string Path){
            // A later call overwrites the path for an existing SystemID.
            SpecialIcon[SystemID] = Path;
		}

		//获取特殊图片的方法
        public string GetSpecialIcon(SystemUIVO systemUIVO)
		{
            if (systemUIVO == null)
            {
                return "";
            }
			else if (SpecialIcon.ContainsKey(systemUIVO.SystemID))
			{
                return SpecialIcon[systemUIVO.SystemID];
            }
            else
            {
                return "";
            }
		}

        /// <summary>
        /// Holds a per-SystemID integer read back by GetDianZhuiEffect. Unlisted systems yield -1,
        /// so the 0 and 1 stored here are distinct from having no entry.
        /// </summary>
        public Dictionary<int, int> DianZhuiEffect = new Dictionary<int, int>();

        public void InitDianZhuiEffect()
        {
            AddDianZhuiEffect(220, 0);
            AddDianZhuiEffect(47, 1);
            AddDianZhuiEffect(50, 1);
            AddDianZhuiEffect(124, 0);
            AddDianZhuiEffect(129, 1);
        }

        public void AddDianZhuiEffect(int SystemID, int Path)
        {
            // Overwrites any earlier value for the same SystemID.
            DianZhuiEffect[SystemID] = Path;
        }
        public int GetDianZhuiEffect(SystemUIVO systemUIVO)
        {
            if (systemUIVO == null)
            {
                return -1;
            }
            else if (DianZhuiEffect.ContainsKey(systemUIVO.SystemID))
            {
                return DianZhuiEffect[systemUIVO.SystemID];
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Serializes the body string with DataHelper.ObjectToBytes and wraps the bytes in a packet
        /// from the client's OutPacketPool, tagged CMD_EA_Faceboook_AWARD, then sends it. No
        /// response is handled here.
        /// </summary>
        public static void Send_Get_Faceboook_AWARD()
        {
            string body = "";
			byte[] bytes = Server.Tools.DataHelper.ObjectToBytes(body);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (int)TCPGameServerCmds.CMD_EA_Faceboook_AWARD);
            GameInstance.Game.GameClient.SendData(packet);
        }
    }
    
    /// <summary>
    /// Task item whose behavior lives in a hotfix object created by type name, with this widget
    /// passed in. Each override runs the base implementation first, then forwards the same call by
    /// method name when the hotfix object exists.
    /// </summary>
    public class CustomTaskItemWidget : TaskItemBaseWidget
    {
        public HotfixObject hotfixItemWidget = null;
        public CustomTaskItemWidget(BaseTask baseTask)
        {
            task = baseTask;
            if (hotfixItemWidget == null)
            {
                // If instantiation yields null, the widget keeps only its base behavior, since
                // every forward below is guarded.
                hotfixItemWidget = HotfixManager.Instance.Instantiate("AldaRix.GameLogic.HotfixCustomTaskItemWidget", this);
            }
            if (hotfixItemWidget != null)
            {
                hotfixItemWidget.Invoke("Init", baseTask);
            }
        }
        public override TaskItemType GetTaskItemType()
        {
            return TaskItemType.HotfixCustom;
        }
        public override void BindWidget(PELLAREX.PrefabWidget mainWindow)
        {
            base.BindWidget(mainWindow);
            if (hotfixItemWidget != null)
            {
                hotfixItemWidget.Invoke("BindWidget", mainWindow);
            }
        }

        public override void UpdateUI(int refreshUiType)
        {
            base.UpdateUI(refreshUiType);
            if (hotfixItemWidget != null)
            {
                hotfixItemWidget.Invoke("UpdateUI", refreshUiType);
            }
        }

        public override void ClearUI()
        {
            base.ClearUI();
            if (hotfixItemWidget != null)
            {
                // ClearUI is forwarded with a null argument.
                hotfixItemWidget.Invoke("ClearUI", null);
            }
        }
    }

    /// <summary>
    /// Keeps the player's chosen currency type in PlayerPrefs, loading it lazily on first read and
    /// exposing the matching unit and image from the config tables.
    /// </summary>
    public class MultiCurrencyModule : LogicModuleBase
    {
        public bool mIsChooseed = true;
        public bool IsChooseed
        {
            get
            {
                // Reading CurrentCurrencyTypeID forces the PlayerPrefs load, which sets
                // mIsChooseed from storage before it is returned.
                var temp = CurrentCurrencyTypeID;
                return mIsChooseed;
            }
        }
        public static MultiCurrencyModule _Instance;
        public static MultiCurrencyModule Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = ModuleManager.Instance.GetUILogic<MultiCurrencyModule>();
                }
                return _Instance;
            }
        }
        public int mCurrentCurrencyTypeID = 0;
        public int CurrentCurrencyTypeID
        {
            get
            {
                // Zero means not yet loaded. A stored 0, or no stored value, is replaced by 2 and
                // written back, so after the first read the field is nonzero. This block then does
                // not run again unless the field is set back to 0.
                if (mCurrentCurrencyTypeID == 0)
                {
                    int ChooseServerC = PlayerPrefs.GetInt("UsingCurrencyType", 0);
                    mIsChooseed = PlayerPrefs.GetInt("IsChooseed CurrencyType", 0) != 0;
                    if (ChooseServerC == 0)
                    {
                        ChooseServerC = 2; //没有选中的话视为人民币
                        PlayerPrefs.SetInt("UsingCurrencyType", ChooseServerC);
                    }
                    mCurrentCurrencyTypeID = ChooseServerC;
                    // Unit and image are derived here, so the lazy unit and image getters below
                    // are filled as a side effect.
                    ReSetCurrencyUnitAndImage();
                }
                return mCurrentCurrencyTypeID;
            }
        }

        public string mCurrentCurrencyUnit = null;
        public string CurrentCurrencyUnit
        {
            get
            {
                if (mCurrentCurrencyUnit == null)
                {
                    // Touching CurrentCurrencyTypeID fills the unit through
                    // ReSetCurrencyUnitAndImage while it is still null.
                    var temp = CurrentCurrencyTypeID;
                }
                return mCurrentCurrencyUnit;
            }
        }

        public string mCurrentCurrencyImage = null;
        public string CurrentCurrencyImage
        {
            get
            {
                if (mCurrentCurrencyImage == null)
                {
                    var temp = CurrentCurrencyTypeID;
                }
                return mCurrentCurrencyImage;
            }
        }

        /// <summary>
        /// The first call marks the player as having chosen and persists that flag, even when the
        /// type is unchanged. Only a different type updates unit and image, saves the type and
        /// raises CurrencyTypeChange.
        /// </summary>
        public void ChangeCurrencyType(int tragetType)
        {
            if (!mIsChooseed)
            {
                //首次激活选币
                mIsChooseed = true;
                PlayerPrefs.SetInt("IsChooseed CurrencyType", 1);
            }
            
            if (mCurrentCurrencyTypeID == tragetType)
                return;
            mCurrentCurrencyTypeID = tragetType;
            ReSetCurrencyUnitAndImage();
            PlayerPrefs.SetInt("UsingCurrencyType", mCurrentCurrencyTypeID);
            UIEventCenter.Instance.Execute(EventType.CurrencyTypeChange);
        }

        public void ReSetCurrencyUnitAndImage()
        {
            // A nonzero type reads unit and image from its AreaPriceVO row. With 0, the unit comes
            // from the first ChongZhiVO entry in enumeration order and the image is cleared.
            if (mCurrentCurrencyTypeID != 0)
            {
                var temp = ConfigVO<AreaPriceVO>.Instance.GetData(mCurrentCurrencyTypeID);
                mCurrentCurrencyUnit = temp.Unit;
                mCurrentCurrencyImage = temp.ImagePath;
            }
            else
            {
                var i = ConfigVO<ChongZhiVO>.Instance.GetEnumerator();
                i.MoveNext();
                mCurrentCurrencyUnit = i.Current.Value.Unit;
                mCurrentCurrencyImage = "";
            }
        }
        /// <summary>
        /// 是否可切换
        /// </summary>
        /// <returns></returns>
        public bool mIsInitCanChangeState = false;
        public bool mIsCanCanChangeCurrencyType = false;
        /// <summary>
        /// Computed once, because mIsInitCanChangeState is set before the lookup. The first result,
        /// including false after an exception, is returned on every later call. Switching is
        /// allowed only when AreaPriceVO has more than one entry.
        /// </summary>
        public bool IsCanChangeCurrencyType()
        {
            if (mIsInitCanChangeState)
            {
                return mIsCanCanChangeCurrencyType;
            }
            mIsInitCanChangeState = true;
            try
            {
                var dd = ConfigVO<AreaPriceVO>.Instance.GetData();
                if (dd != null && dd.Count > 1)
                {
                    mIsCanCanChangeCurrencyType = true;
                    return mIsCanCanChangeCurrencyType;
                }

                mIsCanCanChangeCurrencyType = false;
                return mIsCanCanChangeCurrencyType;
            }
            catch (Exception)
            {
                
            }

            mIsCanCanChangeCurrencyType = false;
            return false;
        }
    }
}
