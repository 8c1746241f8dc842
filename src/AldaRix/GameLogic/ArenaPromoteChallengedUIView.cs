/*
 * Shows the promotion challenge window: it asks ArenaMainModule for the opponents, fills the fixed
 * opponent slots when the module calls back, and sends the start request from its button.
 * SetAllChallengedNpcInfo is hooked to the module's RefreshChallengedNpcData_Dgt while the window
 * is open and unhooked on close.
 */
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameLogic
{
	public class ArenaPromoteChallengedUIView : UIView
	{
        public ArenaMainModule mSysModule = null;

		public TMButton mClose_Btn;
		public TMButton mStartChallenged_Btn;

		public List<PrefabWidget> mBeChallengedNpcList = new List<PrefabWidget>();

		public TMButton mBackgroundClose_Btn;
		
		protected internal override void OnOpen (params object[] parameters)
		{
			base.OnOpen (parameters);
			
			mMainWindow = LoadUI("/Game/UI/JingJiChang/JinJiTiaoZhan2", true);

            AddToViewport();

            mSysModule = ModuleManager.Instance.GetUILogic<ArenaMainModule>();

            //请求界面数据，更新界面
            mSysModule.RequestPromoteChallengedNPCList_UpMsg();

            // A plain assignment replaces any handler set before; OnClose sets it back to null.
            mSysModule.RefreshChallengedNpcData_Dgt = SetAllChallengedNpcInfo;

            InitUIComponents();

        }
		
		protected override void OnClose ()
		{
            mSysModule.RefreshChallengedNpcData_Dgt = null;

            base.OnClose ();
		}
		
		public void InitUIComponents()
		{
			mClose_Btn = mMainWindow.GetWidgetByName("_Close_Btn") as TMButton;
			mStartChallenged_Btn = mMainWindow.GetWidgetByName("_StartChallenged_Btn") as TMButton;
            
			// One slot for each of ChallengedNpcCount, named _TiaoZhanNPC_C_0 upward, hidden until
			// its opponent data arrives.
			for(int i=0; i<mSysModule.ChallengedNpcCount; i++)
			{
				PrefabWidget NpcSizePrefab = mMainWindow.GetWidgetByName("_TiaoZhanNPC_C_" + i.ToString()) as PrefabWidget;
				NpcSizePrefab.SetVisibility(false);
				mBeChallengedNpcList.Add(NpcSizePrefab);
			}

			mBackgroundClose_Btn = mMainWindow.GetWidgetByName("_BackgroundClose_Btn") as TMButton;
			
			mClose_Btn.OnClick = Close_ClickEvt;
			mStartChallenged_Btn.OnClick = StartChallenged_ClickEvt;
			mBackgroundClose_Btn.OnClick = Close_ClickEvt;
		}
		
		public void InitUIDatas()
		{

		}
        
        public void SetAllChallengedNpcInfo()
        {
            // Returns without changes while no opponent data has arrived.
            if (mSysModule == null || mSysModule.BeChallengedNpcDatas == null || mSysModule.BeChallengedNpcDatas.beChallengerData == null || mSysModule.BeChallengedNpcDatas.beChallengerData.Count == 0)
                return;

            // Pairs the i-th opponent with the i-th slot and a 1-based round number; with a count
            // of 3 but only two opponents, the third call gets null data and that slot stays
            // hidden.
            for (int i = 0; i < mSysModule.ChallengedNpcCount; i++)
            {
                PlayerJingJiMiniData tNpcData = null; 
                if(mSysModule.BeChallengedNpcDatas.beChallengerData.Count > i)
                    tNpcData = mSysModule.BeChallengedNpcDatas.beChallengerData[i];
                
                PrefabWidget tNpcPrefab = null;
                if (mBeChallengedNpcList.Count > i)
                    tNpcPrefab = mBeChallengedNpcList[i];
                
                SetPerChallengedNpcInfo(tNpcPrefab, tNpcData, i+1);
            }
        }
        
        public void SetPerChallengedNpcInfo(PrefabWidget vPrefab, PlayerJingJiMiniData vNpcData, int nIndex)
        {
            if (vPrefab == null || vNpcData == null)
                return;

            TMImage NpcIcon = vPrefab.GetWidgetByName("_NpcIcon_Image") as TMImage;
            TMImage NpcOccupationIcon = vPrefab.GetWidgetByName("_NpcOccupation_Image") as TMImage;
            TMTextBlock NpcName = vPrefab.GetWidgetByName("_NpcName_Text") as TMTextBlock;
            TMTextBlock NpcLevel = vPrefab.GetWidgetByName("_NpcLevel_Text") as TMTextBlock;

            TMImage RoundNum = vPrefab.GetWidgetByName("_RoundNum_Image") as TMImage;
            
            NpcOccupationIcon.SetSprite(OccupationVO.GetOccupationIcon(vNpcData.occupationId), true);
            NpcIcon.SetSprite(OccupationVO.GetOccBgPath(vNpcData.occupationId, vNpcData.sex));

            NpcName.text = vNpcData.roleName;
            NpcLevel.text = Global.GetShowLevel2(vNpcData.SchoolId, vNpcData.roleLevel,vNpcData.occupationId);
            
            // The path puts the 1-based index in both the asset name and the object name, so index
            // 2 gives ready_Num_2.ready_Num_2.
            RoundNum.SetSprite(string.Format("/Game/UI/CommonUI/ready_Num_{0}.ready_Num_{1}", nIndex.ToString(), nIndex.ToString()));

            // The slot is shown only after all its fields are filled.
            vPrefab.SetVisibility(true);
        }

		public void StartChallenged_ClickEvt()
		{
            mSysModule.RequestStartPromoteChallenged_UpMsg();
		}
		
		public void Close_ClickEvt()
		{
            // Closes through UIViewManager by view id rather than through this instance.
            UIViewManager.Instance.CloseWindow(UIViewID.ArenaPromoteChallenged);
		}
	}
	
}
