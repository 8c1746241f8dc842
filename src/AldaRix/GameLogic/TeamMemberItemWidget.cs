/*
 * Drives one slot of the team panel, found by index in the team main window. The slot shows either
 * an empty seat or a member's name, health, icons and one pair of badge images.
 * BindTeamMemberItemUI does a full rebind for a member or for null (an empty seat). UpdateMemberUI
 * refreshes a member already bound, caching name inputs, death state and current sprites so it
 * skips redundant widget calls. The constructor registers a TeamUpdateApplyRed observer that only
 * Destroy removes. isJiaoHao, set by each bind, gates the red dot, the leader menu, the auto-match
 * label and back-button handling.
 */
using AldaRix.GameFramework;
using ProtoBuf;
using Server.Data;
using PELLAREX;
using ZalbeRia;
using AldaRix.Grid;

namespace AldaRix.GameLogic
{
	// 组队系统菜单Item界面
	public class TeamMemberItemWidget
	{
		/// <summary>
		/// The "Teammate" + index panel that SetVisibility and BindTeamMemberItemUI show or hide as
		/// a whole; every other widget below is looked up inside mMainWindow instead.
		/// </summary>
		public CanvasPanel mRootItemPanel;
		public PELLAREX.PrefabWidget mMainWindow;
		public TMImage TMImage_Red;
		public CanvasPanel Canvas_Menu;
		public CanvasPanel m_CanvasPanel_Ren;
		public TMButton m_TMButton_Kong;
		public TMImage teamLeaderImage;
		public TMButton mZhaoMuBtn;
		public CanvasPanel mRecruitEffect;
		public TMTextBlock m_Name;
		public TMImage m_TMImage_Di;
		public TMImage m_TMProgressBar_Life;
		public TMImage m_TMImage_Photo;
		public TMImage m_TMImage_Job;
		public TMImage m_TMImage_DuiZhang;
		public TMTextBlock m_TMImage_GebSui;
		public TMImage m_TMImage_XuanZhong;
		public CanvasPanel tuoGuanPanel;
		public TMImage m_TMImage_BiaoJiDi;
		public TMImage m_TMImage_BiaoJi;
		public CanvasPanel statePanel;
		public TMTextBlock fubenState;
		/// <summary>
		/// True only when the last bind had null data and auto recruiting was off, meaning the slot
		/// shows the invite button; stays at its last value until the next BindTeamMemberItemUI
		/// call.
		/// </summary>
		public bool isJiaoHao = false;

		/// <summary>
		/// Name inputs last written by UpdateMemberUI; BindTeamMemberItemUI writes the name without
		/// updating them, so the first update after a bind rewrites the name unless both values
		/// still match these.
		/// </summary>
		int mSchoolId = 0;
		int mLevel = 0;

		public PrefabWidget MainWindow
		{
			get
			{
				return mMainWindow;
			}
		}

		/// <summary>
		/// The index selects widgets by name, for example index 2 looks up "Teammate2" and
		/// "TeamZuDuiItem_C_2"; mMainWindow must be set before InitComponent runs, and the observer
		/// registered here stays registered until Destroy is called.
		/// </summary>
		public TeamMemberItemWidget(int index)
		{
			PrefabWidget window = TeamHotfixGameInterface.TeamMainUIView_MainWindow();
			this.mRootItemPanel = window.GetWidgetByName("Teammate" + index) as CanvasPanel;
			this.mMainWindow = window.GetWidgetByName("TeamZuDuiItem_C_" + index) as PrefabWidget;
			InitComponent();
			UIEventCenter.Instance.RegisterObserver(EventType.TeamUpdateApplyRed, TeamUpdateApplyRed);
		}
		/// <summary>
		/// Each lookup is an 'as' cast, so a widget that is missing or of another type leaves its
		/// field null; the two OnClick assignments need their buttons to exist.
		/// </summary>
		public void InitComponent()
		{
			this.m_CanvasPanel_Ren = this.mMainWindow.GetWidgetByName("CanvasPanel_Ren") as CanvasPanel;
			this.m_TMButton_Kong = this.mMainWindow.GetWidgetByName("TMButton_Kong") as TMButton;
			this.m_TMButton_Kong.OnClick = OnClickInviteBtn;
			this.teamLeaderImage = this.mMainWindow.GetWidgetByName("TMImage_Di_DuiZhang") as TMImage;
			this.mZhaoMuBtn = this.mMainWindow.GetWidgetByName("TMButton_1") as TMButton;
			this.mZhaoMuBtn.OnClick = CancelZhaoMu;
			this.mRecruitEffect = this.mMainWindow.GetWidgetByName("ZhaoMu") as CanvasPanel;
			this.m_Name = this.mMainWindow.GetWidgetByName("Name") as TMTextBlock;
			this.m_TMImage_Di = this.mMainWindow.GetWidgetByName("TMImage_Di") as TMImage;
			var tmprogressbarlifeBG = this.mMainWindow.GetWidgetByName("TMImage_XueTiaoWo") as TMImage;
			// The life bar background is hidden once here, and neither bind method shows it again.
			tmprogressbarlifeBG.SetVisibility(false, false, false);
			this.m_TMProgressBar_Life = this.mMainWindow.GetWidgetByName("TMImage_XueTiao") as TMImage;
			this.m_TMImage_Photo = this.mMainWindow.GetWidgetByName("TMImage_Photo") as TMImage;
			this.m_TMImage_Job = this.mMainWindow.GetWidgetByName("TMImage_Job") as TMImage;
			this.m_TMImage_DuiZhang = this.mMainWindow.GetWidgetByName("TMImage_DuiZhang") as TMImage;
			this.m_TMImage_GebSui = this.mMainWindow.GetWidgetByName("TMImage_GebSui") as TMTextBlock;
			this.m_TMImage_XuanZhong = this.mMainWindow.GetWidgetByName("TMImage_XuanZhong") as TMImage;
			this.tuoGuanPanel = this.mMainWindow.GetWidgetByName("CanvasPanel_TuoGuan") as CanvasPanel;
			this.m_TMImage_BiaoJiDi = this.mMainWindow.GetWidgetByName("TMImage_BiaoJiDi") as TMImage;
			this.m_TMImage_BiaoJi = this.mMainWindow.GetWidgetByName("TMImage_BiaoJi") as TMImage;
			statePanel = this.mMainWindow.GetWidgetByName("CanvasPanel_MemberState") as CanvasPanel;
			fubenState = this.mMainWindow.GetWidgetByName("TMTextBlock_FuBen") as TMTextBlock;

			this.Canvas_Menu = this.mMainWindow.GetWidgetByName("Canvas_Menu") as CanvasPanel;
			// May stay null, which is why SetTeamUpdateApplyRed checks it before use.
			TMImage_Red = this.mMainWindow.GetWidgetByName("TMImage_Red") as TMImage;

		}

		public void SetVisibility(bool isVisibility)
		{
			this.mRootItemPanel.SetVisibility(isVisibility, false, false);
		}

		public void Destroy()
		{
			UIEventCenter.Instance.UnRegisterObserver(EventType.TeamUpdateApplyRed, TeamUpdateApplyRed);
		}
		/// <summary>
		/// Full refresh of the slot: null data renders an empty seat, otherwise every member widget
		/// is set and the badge pair is chosen from scratch, always calling SetSprite.
		/// </summary>
		public void BindTeamMemberItemUI(CopyTeamMemberData data)
		{
			this.mRootItemPanel.SetVisibility(true, false, false);
			// Equivalent to data != null: the member content panel shows only when there is a
			// member.
			this.m_CanvasPanel_Ren.SetVisibility(data == null != true, false, false);
			// An empty seat either offers the invite button (not auto recruiting) or shows the
			// recruit effect set below (auto recruiting), never both.
			isJiaoHao = !TeamHotfixGameInterface.IsAutoRecruiting() && data == null;
			m_TMButton_Kong.SetVisibility(isJiaoHao, false, true);
			if (isJiaoHao)
			{
				SetTeamUpdateApplyRed(TeamHotfixGameInterface.ShowApplyTeamRed());
			}
			else
			{
				SetTeamUpdateApplyRed(false);
			}
			this.teamLeaderImage.SetVisibility(false, false, false);
			this.mRecruitEffect.SetVisibility(TeamHotfixGameInterface.IsAutoRecruiting() && data == null, false, false);
			if (data != null)
			{
				this.m_Name.text = Global.GetShowLevel2(data.SchoolId, data.Level, data.Occupation);
				Global.SetParams(m_TMImage_Di, data);
				this.m_TMImage_Di.OnClick = this.OnClickTeamMemberBtn;
				// Health ratio passed as the "Alpha" material property, for example 250 / 1000
				// gives 0.25; a zero max leaves 0, so the member counts as dead, as does any
				// current value of 0 or less.
				float heap = 0;
				if (data.NewMaxLifeV != 0)
					heap = (data.NewCurrentLifeV) / (float)(data.NewMaxLifeV);
				bool isDie = heap <= 0;
				this.m_TMProgressBar_Life.SetMaterialProperty("Alpha", heap);
				this.m_TMProgressBar_Life.SetVisibility(!isDie, false, false);
				// Seeds the death state that UpdateMemberUI compares against, so it only regrays
				// the photo and toggles the bar when the state flips.
				this.mIsDie = isDie;
				m_TMImage_Photo.SetVisibility(true);
                Fashion2DVO.ShowHeadUrl(data.RoleSex, m_TMImage_Photo, data.Fashion2Data, data.Occupation, data.HeadIconURL);
				this.m_TMImage_Photo.SetIsGray(isDie);
				this.m_TMImage_Job.SetVisibility(true);
				this.m_TMImage_Job.SetSprite(Global.GetOccupationIcon(data.Occupation), false, false, 1f);
				this.m_TMImage_DuiZhang.SetVisibility(TeamHotfixGameInterface.IsTeamLeaderData(data));
				// Both halves share the non-leader test, so this is: not the leader and either
				// FollowRole > 0 or a nonzero MemberType.
				if ((data.RoleID != TeamHotfixGameInterface.TeamLeaderRoleID() && data.FollowRole > 0) || (data.RoleID != TeamHotfixGameInterface.TeamLeaderRoleID() && data.MemberType != 0))
				{
					this.m_TMImage_GebSui.SetVisibility(true);
				}
				else
				{
					this.m_TMImage_GebSui.SetVisibility(false);
				}
				this.m_TMImage_XuanZhong.SetVisibility(false);
				// Provisional value: the branch below overrides it for living members with a
				// nonzero MemberType, so type 4 shows, type 1 and 2 hide, and other nonzero types
				// show only when IsFuBenMap(-1) holds.
				this.tuoGuanPanel.SetVisibility(!isDie && (data.MemberType == 3 || data.MemberType == 4));
				this.statePanel.SetVisibility(false);

				// Badge pair priority: living nonzero MemberType shows none; otherwise OnlineState
				// 0 picks one pair; otherwise death picks another; otherwise the map and distance
				// checks decide.
				m_TMImage_BiaoJiDi.SetVisibility(false);
				if (data.MemberType != 0 && !isDie)
				{
					if (data.MemberType == 1 || data.MemberType == 2)
					{
						this.tuoGuanPanel.SetVisibility(false);
					}
					else
					{
						if (SettingMapVO.IsFuBenMap(-1) || data.MemberType == 4)
							this.tuoGuanPanel.SetVisibility(true);
						else
							this.tuoGuanPanel.SetVisibility(false);
					}
					m_TMImage_BiaoJiDi.SetVisibility(false);
					m_TMImage_BiaoJi.SetVisibility(false);

				}
				else
				{
					if (data.OnlineState == 0)
					{
						m_TMImage_BiaoJiDi.SetVisibility(true);
						m_TMImage_BiaoJiDi.SetSprite("/Game/UI/Atlas/0_20/Team/Frames/ZuDui_zhuyemian_lixian2_png", true, false, 1f);
						m_TMImage_BiaoJi.SetVisibility(true);
						m_TMImage_BiaoJi.SetSprite("/Game/UI/Atlas/0_20/Team/Frames/ZuDui_zhuyemian_lixian1_png", true, false, 1f);
					}
					else
					{
						if (isDie)
						{
							m_TMImage_BiaoJiDi.SetVisibility(true);
							m_TMImage_BiaoJiDi.SetSprite("/Game/UI/Atlas/0_20/Team/Frames/ZuDui_zhuyemian_siwang2_png", true, false, 1f);
							m_TMImage_BiaoJi.SetVisibility(true);
							m_TMImage_BiaoJi.SetSprite("/Game/UI/Atlas/0_20/Team/Frames/ZuDui_zhuyemian_siwang1_png", true, false, 1f);
						}
						else
						{
							if (data.MemberType == 0)
							{
								//引导人物是否在同地图上
								if (data.MapCode != Global.Data.roleData.MapCode || data.MapInstanceID != Global.Data.roleData.MapInstID)
								{
									TeamMemberState stateFlag = TeamMemberState.None;
									// 处于副本状态
									SettingMapVO mapVo = FlatBufferVO<SettingMapVO>.Instance.GetData(data.MapCode);
									if (mapVo != null && mapVo.IsFuben)
									{
										this.statePanel.SetVisibility(true);
										TMTextBlock fubenState = this.mMainWindow.GetWidgetByName("TMTextBlock_FuBen") as TMTextBlock;
										fubenState.SetVisibility(true);
										stateFlag = TeamMemberState.FuBen;
									}
									else
									{
										this.statePanel.SetVisibility(false);
									}
									if (stateFlag == TeamMemberState.None)
									{
										m_TMImage_BiaoJiDi.SetVisibility(true);
										m_TMImage_BiaoJiDi.SetSprite("/Game/UI/Atlas/MainUI/MainUI3/Frames/ZuDui_zhuyemian_yuan2_png", true, false, 1f);
										m_TMImage_BiaoJi.SetVisibility(true);
										m_TMImage_BiaoJi.SetSprite("/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen3/Frames/ZuDui_zhuyemian_yuan1_png", true, false, 1f);
									}
									else
									{
										m_TMImage_BiaoJiDi.SetVisibility(false);
										m_TMImage_BiaoJi.SetVisibility(false);
									}
								}
								else
								{
									this.statePanel.SetVisibility(false);
									// Same map and instance: the badge pair shows only when
									// MovingUtils.InCircle does not place the member's PosX/PosY
									// within the configured Team_Distance of the scene Leader's
									// coordinate.
									int dis = UnifiedConfig.SpecialPara.GetIntData("Team_Distance");
									var ledaer = AldaRix.GameFramework.GameInstance.Game.GameScene.Leader;
									if (MovingUtils.InCircle(new Point(ledaer.Coordinate.X, ledaer.Coordinate.Y), new Point(data.PosX, data.PosY), dis))
									{
										m_TMImage_BiaoJiDi.SetVisibility(false);
										m_TMImage_BiaoJi.SetVisibility(false);
									}
									else
									{
										m_TMImage_BiaoJiDi.SetVisibility(true);
										m_TMImage_BiaoJiDi.SetSprite("/Game/UI/Atlas/MainUI/MainUI3/Frames/ZuDui_zhuyemian_yuan2_png", true, false, 1f);
										m_TMImage_BiaoJi.SetVisibility(true);
										m_TMImage_BiaoJi.SetSprite("/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen3/Frames/ZuDui_zhuyemian_yuan1_png", true, false, 1f);
									}
								}
							}
						}
					}
				}

			}
			else
			{
				// Empty seat: the rest of the member widgets are already hidden with
				// m_CanvasPanel_Ren above.
				this.statePanel.SetVisibility(false);
			}
		}

		float mHpProgress = 0f;
		bool mIsDie = false;
		/// <summary>
		/// Incremental refresh; data must be non-null and the slot should already be bound, since
		/// the photo, job icon, click handler and isJiaoHao are not touched here. The leader test
		/// reads CurrentCopyTeamData.LeaderRoleID directly.
		/// </summary>
		public void UpdateMemberUI(CopyTeamMemberData data)
		{
			if (this.mSchoolId != data.SchoolId || this.mLevel != data.Level)
			{
				this.mSchoolId = data.SchoolId;
				this.mLevel = data.Level;
				this.m_Name.text = Global.GetShowLevel2(data.SchoolId, data.Level, data.Occupation);
			}
			Global.SetParams(m_TMImage_Di, data);
			float heap = 0;
			if (data.NewMaxLifeV != 0)
				heap = (data.NewCurrentLifeV) / (float)(data.NewMaxLifeV);
			mHpProgress = heap;
			this.m_TMProgressBar_Life.SetMaterialProperty("Alpha", heap);
			bool isDie = heap <= 0;
			// Only a change of death state touches these widgets, for example health going from
			// 0.4 to 0 grays the photo and hides the bar once, not on every update.
			if (isDie != mIsDie)
			{
				mIsDie = isDie;
				this.m_TMProgressBar_Life.SetVisibility(!isDie, false, false);
				this.m_TMImage_Photo.SetIsGray(isDie);
				this.tuoGuanPanel.SetVisibility(!isDie && (data.MemberType == 3 || data.MemberType == 4));
			}
			bool isDuizhang = data.RoleID == Global.Data.CurrentCopyTeamData.LeaderRoleID;
			this.m_TMImage_DuiZhang.SetVisibility(isDuizhang);
			if (!isDuizhang && (data.FollowRole > 0 || data.MemberType != 0))
			{
				this.m_TMImage_GebSui.SetVisibility(true);
			}
			else
			{
				this.m_TMImage_GebSui.SetVisibility(false);
			}
			// Hidden first so a state panel left from an earlier fuben result does not linger;
			// only the fuben branch below shows it again.
			this.statePanel.SetVisibility(false);
			// Same badge priority as BindTeamMemberItemUI, but each SetSprite is skipped when
			// spriteName already matches the path.
			if (data.MemberType != 0 && !isDie)
			{
				if (data.MemberType == 1 || data.MemberType == 2)
				{
					this.tuoGuanPanel.SetVisibility(false);
				}
				else
				{
					if (SettingMapVO.IsFuBenMap(-1) || data.MemberType == 4)
						this.tuoGuanPanel.SetVisibility(true);
					else
						this.tuoGuanPanel.SetVisibility(false);
				}
				m_TMImage_BiaoJiDi.SetVisibility(false);
				m_TMImage_BiaoJi.SetVisibility(false);

			}
			else
			{
				if (data.OnlineState == 0)
				{
					m_TMImage_BiaoJiDi.SetVisibility(true);
					if (m_TMImage_BiaoJiDi.spriteName != "/Game/UI/Atlas/0_20/Team/Frames/ZuDui_zhuyemian_lixian2_png")
						m_TMImage_BiaoJiDi.SetSprite("/Game/UI/Atlas/0_20/Team/Frames/ZuDui_zhuyemian_lixian2_png", true, false, 1f);
					m_TMImage_BiaoJi.SetVisibility(true);
					if (m_TMImage_BiaoJi.spriteName != "/Game/UI/Atlas/0_20/Team/Frames/ZuDui_zhuyemian_lixian1_png")
						m_TMImage_BiaoJi.SetSprite("/Game/UI/Atlas/0_20/Team/Frames/ZuDui_zhuyemian_lixian1_png", true, false, 1f);
				}
				else
				{
					if (isDie)
					{
						m_TMImage_BiaoJiDi.SetVisibility(true);
						if (m_TMImage_BiaoJiDi.spriteName != "/Game/UI/Atlas/0_20/Team/Frames/ZuDui_zhuyemian_siwang2_png")
							m_TMImage_BiaoJiDi.SetSprite("/Game/UI/Atlas/0_20/Team/Frames/ZuDui_zhuyemian_siwang2_png", true, false, 1f);
						m_TMImage_BiaoJi.SetVisibility(true);
						if (m_TMImage_BiaoJi.spriteName != "/Game/UI/Atlas/0_20/Team/Frames/ZuDui_zhuyemian_siwang1_png")
							m_TMImage_BiaoJi.SetSprite("/Game/UI/Atlas/0_20/Team/Frames/ZuDui_zhuyemian_siwang1_png", true, false, 1f);
					}
					else
					{
						if (data.MemberType == 0)
						{
							if (data.MapCode != Global.Data.roleData.MapCode || data.MapInstanceID != Global.Data.roleData.MapInstID)
							{
								TeamMemberState stateFlag = TeamMemberState.None;
								// 处于副本状态
								SettingMapVO mapVo = FlatBufferVO<SettingMapVO>.Instance.GetData(data.MapCode);
								if (mapVo != null && mapVo.IsFuben)
								{
									this.statePanel.SetVisibility(true);
									stateFlag = TeamMemberState.FuBen;
								}
								else
								{
									this.statePanel.SetVisibility(false);
								}

								if (stateFlag == TeamMemberState.None)
								{
									m_TMImage_BiaoJiDi.SetVisibility(true);
									if (m_TMImage_BiaoJiDi.spriteName != "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZuDui_zhuyemian_yuan2_png")
									{
										m_TMImage_BiaoJiDi.SetSprite("/Game/UI/Atlas/MainUI/MainUI3/Frames/ZuDui_zhuyemian_yuan2_png", true, false, 1f);
									}
									m_TMImage_BiaoJi.SetVisibility(true);
									if (m_TMImage_BiaoJi.spriteName != "/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen3/Frames/ZuDui_zhuyemian_yuan1_png")
									{
										m_TMImage_BiaoJi.SetSprite("/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen3/Frames/ZuDui_zhuyemian_yuan1_png", true, false, 1f);
									}
								}
								else
								{
									m_TMImage_BiaoJiDi.SetVisibility(false);
									m_TMImage_BiaoJi.SetVisibility(false);
								}
							}
							else
							{
								this.statePanel.SetVisibility(false);

								int dis = UnifiedConfig.SpecialPara.GetIntData("Team_Distance");
								var ledaer = AldaRix.GameFramework.GameInstance.Game.GameScene.Leader;
								Point otherPos = new Point(data.PosX, data.PosY);
								if (MovingUtils.InCircle(new Point(ledaer.Coordinate.X, ledaer.Coordinate.Y), otherPos, dis))
								{
									m_TMImage_BiaoJiDi.SetVisibility(false);
									m_TMImage_BiaoJi.SetVisibility(false);
								}
								else
								{
									m_TMImage_BiaoJiDi.SetVisibility(true);
									if (m_TMImage_BiaoJiDi.spriteName != "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZuDui_zhuyemian_yuan2_png")
										m_TMImage_BiaoJiDi.SetSprite("/Game/UI/Atlas/MainUI/MainUI3/Frames/ZuDui_zhuyemian_yuan2_png", true, false, 1f);
									m_TMImage_BiaoJi.SetVisibility(true);
									if (m_TMImage_BiaoJi.spriteName != "/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen3/Frames/ZuDui_zhuyemian_yuan1_png")
										m_TMImage_BiaoJi.SetSprite("/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen3/Frames/ZuDui_zhuyemian_yuan1_png", true, false, 1f);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Forwards m_TMImage_Di, whose params were set from the member data by Global.SetParams.
		/// </summary>
		public void OnClickTeamMemberBtn(Widget widget)
		{
			TeamHotfixGameInterface.OnClickHeadBtn(widget);
		}

		/// <summary>
		/// Does nothing unless auto recruiting is running.
		/// </summary>
		public void CancelZhaoMu()
		{
			if (TeamHotfixGameInterface.IsAutoRecruiting())
				ZhanMengHotfixGameInterface.CancelRecruit();
		}

		/// <summary>
		/// Ignored unless the slot is the invite seat; expects a DefaultEventObject whose Param[0]
		/// is a boxed bool, and the cast throws if it holds another type.
		/// </summary>
		public void TeamUpdateApplyRed(EventObject obj)
		{
			if (isJiaoHao)
			{
				var temp = obj as DefaultEventObject;
				if (temp != null)
				{
					if (temp.Param != null && temp.Param.Length > 0)
					{
						SetTeamUpdateApplyRed((bool)temp.Param[0]);
					}
				}
			}
		}

		public void SetTeamUpdateApplyRed(bool isRed)
		{
			if (TMImage_Red != null)
			{
				TMImage_Red.SetVisibility(isRed);
			}
		}
		/// <summary>
		/// No action in the four listed map modes. A leader opens the slot menu unless the scene UI
		/// class is FogSites; a non-leader either gets the "DRFB_Tips21" hint or opens the invite
		/// window.
		/// </summary>
		public void OnClickInviteBtn()
		{
			if (GameInstance.Game.GameScene.MapModeReadOnly == AldaRix.GameCore.MapGameMode.BattleField3v3||GameInstance.Game.GameScene.MapModeReadOnly == AldaRix.GameCore.MapGameMode.Preserved98||GameInstance.Game.GameScene.MapModeReadOnly == AldaRix.GameCore.MapGameMode.Preserved99 || GameInstance.Game.GameScene.MapModeReadOnly == AldaRix.GameCore.MapGameMode.Preserved100)
			{
				return;
			}
			//队长
			if (TeamHotfixGameInterface.IsTeamLeader(Global.Data.roleData.RoleID))
			{
				if (AldaRix.GameCore.MapGameModeUtil.GetMapSceneUIClass(-1) == AldaRix.GameCore.MapGameMode.FogSites)
				{
					return;
				}
				OpenMenuList();
			}
			else//成员
			{
				if (!TeamHotfixGameInterface.IsCanInvite())
				{
					Super.HintMainText("DRFB_Tips21", false, false);
				}
				else
					UIViewManager.Instance.OpenWindow(UIViewID.TeamInvite, true);
			}

		}
		/// <summary>
		/// Set only when menu entry 3 is clicked and cleared at the start of every menu click, so
		/// SetAutoMatchText normally has a label to write only after that entry was used.
		/// </summary>
		TextBlock mAutoMatch_Text;
		public void SetAutoMatchText(string text)
		{
			if (!isJiaoHao)
			{
				return;
			}
			if (mAutoMatch_Text != null)
			{
				mAutoMatch_Text.text = text;
			}
		}

		/// <summary>
		/// Returns true when it consumed the back press by closing an open menu on the invite seat,
		/// false so the caller can handle it otherwise.
		/// </summary>
		public bool OnHandleAndroidBackBtnClicked()
		{
			if (Canvas_Menu.isVisibility && isJiaoHao)
			{
				HideMenList();
				return true;
			}
			return false;
		}

		/// <summary>
		/// 关闭菜单
		/// </summary>
		public void HideMenList()
		{
			if (!isJiaoHao)
			{
				return;
			}
			Canvas_Menu.SetVisibility(false);
		}

		public PrefabWidget Prefab_Menu;
		/// <summary>
		/// Rebuilds the menu from prefabs on every call; ClearChildren drops the previous menu
		/// instance before the new one is added, so repeated opens do not stack copies.
		/// </summary>
		public void OpenMenuList()
		{
			if (!isJiaoHao)
			{
				return;
			}
			Canvas_Menu.SetVisibility(true);
			Prefab_Menu = PrefabWidget.LoadUI("/Game/UI/Team/TeamBtnDi",false,false);
			Canvas_Menu.ClearChildren();
			Canvas_Menu.AddChild(Prefab_Menu);
			CanvasPanel panel_1 = Prefab_Menu.GetWidgetByName("CanvasPanel_65") as CanvasPanel;
			TMImage TMImage_Di = Prefab_Menu.GetWidgetByName("TMImage_Di") as TMImage;
			TMImage TMImage_close = Prefab_Menu.GetWidgetByName("TMImage_close") as TMImage;
			TMImage_close.Visibility = UIVisibility.Visible;
			TMImage_close.OnClick = s => {
				if (Canvas_Menu != null)
					Canvas_Menu.SetVisibility(false);
			};
			VerticalBox panel_2 = Prefab_Menu.GetWidgetByName("VerticalBox_75") as VerticalBox;
			panel_2.ClearChildren();
			// Entry k gets tag k: 0 invite, 1 apply list, 2 OnClickZhengZhaoBtnEvent, 3 auto-match
			// toggle.
			for (int k = 0; k < 4; k++)
			{
				PrefabWidget prefab = PrefabWidget.LoadUI("/Game/UI/Team/TeamBtn",false,false);
				if (prefab != null)
				{
					panel_2.AddChildToVerticalBox(prefab, ESlateSizeRule.Automatic, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);
					prefab.tag = k;
					TextBlock m_TextBlock_1 = prefab.GetWidgetByName("TextBlock_1") as TextBlock;
					TMButton btn_1 = prefab.GetWidgetByName("TMButton_1") as TMButton;
						// prefab is declared inside the loop body, so each closure reads its own
						// entry's tag. The early returns for tags 0 and 3 skip the close at the
						// end, leaving the menu open after a hint.
						btn_1.OnClick = delegate
						{
							mAutoMatch_Text = null;
							if (prefab.tag == 0)//邀请
							{
								if (!TeamHotfixGameInterface.IsCanInvite())
								{
									Super.HintMainText("DRFB_Tips21", false, false);
									return;
								}
								else
									UIViewManager.Instance.OpenWindow(UIViewID.TeamInvite, true);
							}
							else if (prefab.tag == 1)//申请
							{
								TeamHotfixGameInterface.RequestAppplyRoleList(2);
							}
							else if (prefab.tag == 2)//征召
							{
								OnClickZhengZhaoBtnEvent();
							}
							else if (prefab.tag == 3)//自动组队
							{
								mAutoMatch_Text = m_TextBlock_1;
								if (ZMChuanDaoHotfixGameInterface.IsDuringChuanDao(true))//狩龙传道活动中
									return;
								if (Global.Data.CurrentCopyTeamData.TeamTargetType == 1)
								{
									Super.HintMainText("TeamSys_text");
									return;
								}
								// Toggles matching: a false MatchState requests Matching, a true
								// one requests NotMatch, always for the current TeamTargetType.
								if (Global.Data.CurrentCopyTeamData.MatchState == false)
								{
									TeamHotfixGameInterface.RequestAutoMatchTeamByTeamLeader_UpMsg(Global.Data.CurrentCopyTeamData.TeamTargetType, NewTeamAutoMatchState.Matching);
								}
								else
								{
									TeamHotfixGameInterface.RequestAutoMatchTeamByTeamLeader_UpMsg(Global.Data.CurrentCopyTeamData.TeamTargetType, NewTeamAutoMatchState.NotMatch);
								}
							}

							if (Canvas_Menu != null)
								Canvas_Menu.SetVisibility(false);
						};

					
					
					TMImage tempImg = prefab.GetWidgetByName("TMImage_Red") as TMImage;
					// Only the apply-list entry can show a red dot.
					tempImg.SetVisibility(prefab.tag == 1 && TeamHotfixGameInterface.ShowApplyTeamRed());
					string strlang = string.Empty;
					switch (prefab.tag)
					{
						case 0:
							strlang = "TeamYaoQing";
							break;
						case 1:
							strlang = "TeamShenQing";
							break;
						case 2:
							strlang = "TeamZhengZhao";
							break;
						case 3:
							// The label reflects MatchState when the menu is built; it is not
							// rebuilt when the state changes unless SetAutoMatchText writes it.
							if (Global.Data.CurrentCopyTeamData.MatchState)
							{
								strlang = "TeamSys_CancleAutomatic";
							}
							else {
								strlang = "TeamSys_Automatic";
							}
							break;
					}
					m_TextBlock_1.text = Global.GetLang(strlang);
				}
			}
			
		}

		/// <summary>
		/// 点击征召备战按钮
		/// </summary>
		public void OnClickZhengZhaoBtnEvent()
		{
			// Cooldown gate: an expired end tick is cleared first, and a call goes out only when
			// no cooldown is pending. Example: at tick 1,000,000,000 with end 0 the end becomes
			// 1,600,000,000 and the request is sent; a click at 1,200,000,000 does nothing; one at
			// 1,600,000,000 clears and sends again.
			long endTick = TeamHotfixGameInterface.GetZhengZhaoCDEndTick();
			if (endTick > 0 && ZalbeRia.Time.ticksSinceStartup >= endTick)
			{
				TeamHotfixGameInterface.SetZhengZhaoCDEndTick(0);
				endTick = 0;
			}
			if (endTick <= 0)
			{
				TeamHotfixGameInterface.SetZhengZhaoCDEndTick(ZalbeRia.Time.ticksSinceStartup + 600000000L);
				TeamHotfixGameInterface.RequestTeamCallUp(EChannelType.ERecruitChannel);

			}
		}
	}
}
