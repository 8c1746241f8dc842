/*
 * Lets the player choose one of four underground city entrances and then walks the player to it.
 * OnOpen loads the layout, binds four rows of widgets by indexed names, fills in placeholder text
 * and wires the buttons. It then registers UpdateInfo for UnderCityEnterInfo events and sets
 * NextRequestTime so that OnUpdate starts polling the server. Each reply writes each entrance's
 * totals and faction counts into text blocks and keeps the raw numbers in their tag fields. The
 * first reply uses those tags to recommend and preselect an entrance. OnClickOK turns the visible
 * selection into an NPC position on the current map through two config tables.
 */
using System;
using System.Collections.Generic;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.GameCore;
using Server.Data;

namespace AldaRix.GameLogic
{
	public class UnderCityEnterInfoView : UIView
	{
		TMButton TMButton_Close;
		TMButton TMButton_DirEnter;
		TMButton TMButton_ZuDui;
		
		Widget[] Widget_TuiJian = new Widget[4];
		TMTextBlock TMText_Title;
		TMTextBlock[] TMText_Name = new TMTextBlock[4];
		TMTextBlock[] TMText_Num = new TMTextBlock[4];
		TMTextBlock[] TMText_MyNum = new TMTextBlock[4];
		TMTextBlock TMText_ZuiDuiHint;
		
		TMImage[] TMImage_Select = new TMImage[4];
		TMImage[] TMImage_TuiJian = new TMImage[4];
		TMTextBlock TMText_BtnDirEnter;
		TMTextBlock TMText_BtnZuDuiEnter;
		
		TMButton[] TMButton_Select = new TMButton[4];
		
		public int NextRequestTime = 0;
		
		public bool isFirst = true;
		
		public int MaxNum = 0;
		
		protected internal override void OnOpen (params object[] parameters)
		{
			mMainWindow = LoadUI("/Game/UI/DiXiaCheng/DXXuanZeRuKou", true, false);
			AddToViewport ();
			try
			{
				// If reading the first configured value throws, the exception is swallowed and
				// MaxNum keeps 0, so every capacity reads as 0.
				MaxNum = UnifiedConfig.SpecialPara.GetIntArrData("DXC_PeopleNum")[0];
			}
			catch{}
			TMButton_Close 				= mMainWindow.GetWidgetByName ("_Close") as TMButton;
			TMButton_DirEnter 				= mMainWindow.GetWidgetByName ("TMButton_DirEnter") as TMButton;
			TMButton_ZuDui 				= mMainWindow.GetWidgetByName ("TMButton_QueDing") as TMButton;

			TMText_Title 				= mMainWindow.GetWidgetByName ("TMText_Title") as TMTextBlock;
			TMText_ZuiDuiHint = mMainWindow.GetWidgetByName ("TMText_ZuiDuiHint") as TMTextBlock;
			TMText_BtnDirEnter 			= mMainWindow.GetWidgetByName ("TMText_DirEnter") as TMTextBlock;
			TMText_BtnZuDuiEnter 			= mMainWindow.GetWidgetByName ("_TMTextBlock_1228") as TMTextBlock;
			for(int i=0; i<4; i++)
			{
				TMText_Name[i] = mMainWindow.GetWidgetByName ("TMText_Name_"+i) as TMTextBlock;
				TMText_Num[i] = mMainWindow.GetWidgetByName ("TMText_Num_"+i) as TMTextBlock;
				TMText_MyNum[i] = mMainWindow.GetWidgetByName ("TMText_MyNum_"+i) as TMTextBlock;
				TMImage_Select[i] = mMainWindow.GetWidgetByName ("SelectImage_"+i) as TMImage;
				TMImage_TuiJian[i] = mMainWindow.GetWidgetByName ("tuijian_"+i) as TMImage;
				TMButton_Select[i] = mMainWindow.GetWidgetByName ("TMButton_"+i) as TMButton;
				Widget_TuiJian[i] = mMainWindow.GetWidgetByName ("L_TuiJian_"+i);
				
				TMText_Name[i].text = Global.GetLang("UnderCity_EntranceTitle_"+Global.ToString_Region(i+1));
				TMText_Num[i].text = string.Format(Global.GetLang("UnderCity_EntranceNum"),0,Global.ToString_Region(MaxNum));
				TMText_MyNum[i].text = string.Format(Global.GetLang("UnderCity_EntranceOurNum"),0);
				TMImage_Select[i].SetVisibility(false);
				TMImage_TuiJian[i].SetVisibility(false);
				Widget_TuiJian[i].SetVisibility(false);
				
				// The handler reads the button's tag instead of the loop variable, so each closure
				// knows its own row. A click shows only that row's select image, which is the
				// selection state that OnClickOK later reads.
				TMButton btn = TMButton_Select[i];
				btn.tag = i;
				btn.OnClick = ()=>{
					for(int j=0; j<4; j++){
						TMImage_Select[j].SetVisibility(j == btn.tag);
					}
				};
			}
			TMText_Title.text = Global.GetLang("UnderCity_EntranceTitle");
			TMText_ZuiDuiHint.text = Global.GetLang("UnderCity_ZuiDuiHint");
			TMText_BtnZuDuiEnter.text = Global.GetLang("UnderCity_ZuiDuiEnter");
			// With a team, only the enter button is shown, under a different label. Without one,
			// the team-platform button is shown too.
			if(TeamHotfixGameInterface.IsHasTeam()){
				TMText_BtnDirEnter.text = Global.GetLang("UnderCity_Enter");
				TMButton_ZuDui.SetVisibility(false, false, true);
			}else{
				TMText_BtnDirEnter.text = Global.GetLang("UnderCity_DirEnter");
				TMButton_ZuDui.SetVisibility(true, false, true);
			}
			TMButton_Close.OnClick = () => {
				CloseWindow();
			};
			TMButton_ZuDui.OnClick = () => {
				CloseWindow();
				UIViewManager.Instance.OpenWindow(UIViewID.TeamPlatformSrc, true);
			};
			TMButton_DirEnter.OnClick = OnClickOK;
			RegisterUIEvent (EventType.UnderCityEnterInfo, UpdateInfo);
			// One millisecond before now makes the first OnUpdate request at once. OnUpdate polls
			// only while this value is positive.
			NextRequestTime = ZalbeRia.Time.milliseconds - 1;
		}

		void UpdateInfo(EventObject eventObject)
		{
			DefaultEventObject eventObj = eventObject as DefaultEventObject;
			if(eventObj == null || eventObj.Param == null || eventObj.Param.Length == 0)
				return;
			
			SCGetEnterInfoRes data = eventObj.Param[0] as SCGetEnterInfoRes;
			if(data == null)
				return;
			for (int i =0 ; i < data.infos.Count; i++) 
			{
				// At most four entries are applied. enterID indexes the four-slot arrays directly,
				// so it must be 0 to 3.
				if(i>=4)break;
				TMText_Num[data.infos[i].enterID].text
					= string.Format(Global.GetLang("UnderCity_EntranceNum"),
					               Global.ToString_Region(data.infos[i].curCount), Global.ToString_Region(MaxNum));
				// The raw counts are kept in tag so the recommendation below can compare numbers
				// instead of formatted text.
				TMText_Num[data.infos[i].enterID].tag = data.infos[i].curCount;
				TMText_MyNum[data.infos[i].enterID].text
					= string.Format(Global.GetLang("UnderCity_EntranceOurNum"),
					               Global.ToString_Region(data.infos[i].factionCount));
				TMText_MyNum[data.infos[i].enterID].tag = data.infos[i].factionCount;
			}

			// Recommendation runs only on the first reply. For example, faction counts 0,2,0,1
			// pick entrance 1. If all faction counts are 0 and totals are 5,3,3,7, the strict
			// less-than picks the first least crowded entrance, index 1.
			if(isFirst){
				isFirst = false;
				int curIndex = 0;
				int maxCount = 0;
				int MaxIndex = -1;
				// Starting at the largest int means the least crowded entrance is always found,
				// whatever its count.
				int minCount = int.MaxValue;
				int minIndex = -1;
				for (int i =0 ; i < 4; i++) {
					if(TMText_MyNum[i].tag > maxCount){
						maxCount = TMText_MyNum[i].tag;
						MaxIndex = i;
					}
					if(TMText_Num[i].tag < minCount){
						minCount = TMText_Num[i].tag;
						minIndex = i;
					}
				}
				// maxCount starts at 0 and the test is strict, so MaxIndex is used only when some
				// faction count is positive.
				if(maxCount > 0){
					curIndex = MaxIndex;
				}else{
					curIndex = minIndex;
				}
				TMImage_TuiJian[curIndex].SetVisibility(true);
				Widget_TuiJian[curIndex].SetVisibility(true);
				TMImage_Select[curIndex].SetVisibility(true);
			}
		}

		protected override void OnUpdate ()
		{
			base.OnUpdate ();
			if(NextRequestTime > 0 && ZalbeRia.Time.milliseconds > NextRequestTime){
				// The deadline advances from its previous value, not from now. After a long stall,
				// several frames in a row may each send a request until it catches up, and then
				// requests come every 5000 ms.
				NextRequestTime += 5000;
				UnderCityModule.Request_GetOneDoorInfo();
			}
		}
		
		public void OnClickOK()
		{
			// A selection is required. If no select image is visible, the click does nothing.
			int i =-1;
			for(int j=0; j<4; j++){
				if(TMImage_Select[j].isVisibility){
					i = j;
					break;
				}
			}
			if(i < 0)
				return;
			int npcID = 0;
			string para = i.ToString();
			List<TotalServiceVO> totalServiceList = ConfigVO<TotalServiceVO>.Instance.GetDataList();
			for(int j=0; j<totalServiceList.Count; j++)
			{
				// Entrance index i must match a type-5 service whose Para1 is the same digit, for
				// example "2" for entrance 2. The first match's ID is used.
				if(totalServiceList[j].Type == 5 && totalServiceList[j].Para1 == para){
					npcID = totalServiceList[j].ID;
					break;
				}
			}
			if(npcID == 0)
				return;
			int serverID = 0;
			List<NpcServiceVO> npcServiceList = ConfigVO<NpcServiceVO>.Instance.GetDataList();
			for(int j=0; j<npcServiceList.Count; j++)
			{
				// If this lookup, the one above, or the map lookup below fails, the method returns
				// and leaves the window open.
				if(npcServiceList[j].Server1 == npcID){
					serverID = npcServiceList[j].ID;
					break;
				}
			}
			if(serverID == 0)
				return;
			MapNPCVO info = ConfigMap.GetMapNPC(AldaRix.GameFramework.Global.Data.roleData.MapCode, serverID);
			if(info == null)
				return;
			
			CloseWindow();
			// Setting the target ID before AutoFindRoad with EXTACTION_NPCDLG ties the path's end
			// action to this NPC.
			GameInstance.LocalData.TargetExtensionID = info.NPCID;
			GameInstance.Game.GameScene.AutoFindRoad(AldaRix.GameFramework.Global.Data.roleData.MapCode, (AldaRix.Grid.Point3D)new AldaRix.Grid.Point(info.CoordX, info.CoordY), 
			                                         null, ExtActionTypes.EXTACTION_NPCDLG, 0, false);
			GuideArrawManager.Instance.NotifyTaskAutoFindPathGuide(GameInstance.Game.GameScene.Leader.RootTrans.position, new AldaRix.Grid.Point(info.CoordX, info.CoordY), false);
		}
	}

	/// <summary>
	/// Holds the widgets of one damage row: a prefab root, name and damage texts, and two progress
	/// bars.
	/// </summary>
	public class UnderCityDamageItem
	{
		public PrefabWidget MainPrefab;
		
		
		public TMTextBlock TMText_Name;
		public TMTextBlock TMText_Damage;
		
		public ProgressBar ProgressBar_Green;
		public ProgressBar ProgressBar_Blue;
	}

}
