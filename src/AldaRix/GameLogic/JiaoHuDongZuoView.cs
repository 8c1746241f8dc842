/*
 * Drives a window for choosing interaction actions: a ring of ten action slots in the middle and a
 * scrollable grid on the right. The grid switches between a browse mode and two edit modes. OnOpen
 * looks up every widget, lays the ring slots out along an arc and wires the button handlers; the
 * handlers change CurOpType and rebuild the grid through one of the three InitRightPanel methods.
 * Ring and grid contents both come from the shared HuDongAnimModule, and ring editing works on its
 * CanUseActionsFirstTen list, with oldFirstTen holding a snapshot that the cancel paths copy back.
 * A JiaoHuDongZuoAddMove event refills both panels, and when its id matches a ring slot, OnUpdate
 * slides the later slots into place over the following frames.
 */
namespace AldaRix.GameLogic
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using ZalbeRia;
	using PELLAREX;

	/// <summary>
	/// 交互动作的窗口
	/// </summary>
	public class JiaoHuDongZuoView : AldaRix.GameFramework.UIView {
		protected internal override void OnOpen(params object[] paras) {
			mMainWindow = LoadUI("/Game/UI/JiaoHuDongZuo/JiaoHuDongZuo", true, false);
			mMainWindow.AddToViewport(2);
			mLogic = AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<HuDongAnimModule>();
			CurOpType = OpType.Normal;
			mCanvasPanel_Middle = mMainWindow.GetWidgetByName ("_CanvasPanel_Middle") as PELLAREX.CanvasPanel;

			mCaiQie = mMainWindow.GetWidgetByName ("_CaiQie") as PELLAREX.CanvasPanel;

			mLunPan = mMainWindow.GetWidgetByName ("_LunPan") as PELLAREX.CanvasPanel;

			mTMButton_GengDuo = mMainWindow.GetWidgetByName ("_TMButton_GengDuo") as PELLAREX.TMButton;

			mTMImage_HongDian = mMainWindow.GetWidgetByName ("_TMImage_HongDian") as PELLAREX.TMImage;

			mCanvasPanelGenDuo = mMainWindow.GetWidgetByName ("_CanvasPanelGenDuo") as PELLAREX.CanvasPanel;
			// Opens collapsed: the expand button and its panel are shown, and the red dot is shown
			// only while GetHasCanLockInBag returns true.
			mTMButton_GengDuo.SetVisibility (true, false, true);
			mCanvasPanelGenDuo.SetVisibility (true, false, false);
			mTMImage_HongDian.SetVisibility (mLogic.GetHasCanLockInBag (), false, false);

			// Slot i sits at angle BeginAngle + CurAngle * i, that is -11.25 + 22.5i degrees, so
			// slot 0 is at -11.25 and slot 9 at 191.25, a 202.5 degree arc. The point (Radius, 0,
			// 0) is rotated by that angle about Vector3.up, and its x and y become the slot
			// position; OnUpdate and UpdatePanel reuse the same formula.
			for (int i = 0; i < CiecleCount; i++) {
				// Widgets are found by name with the index appended, so the layout must hold
				// _DongZuoItem_0 through _DongZuoItem_9, and CircleList index i always matches
				// suffix i.
				PrefabWidget prefab = mMainWindow.GetWidgetByName ("_DongZuoItem_" + i) as PrefabWidget;
				DongZuoItem item = new DongZuoItem (prefab);
				CircleList.Add (item);

				item.PrefabWidget_DongZuoItem.Alignment = new Vector2 (0.5f, 0.5f);

				Vector3 pos = new Vector3 (Radius, 0, 0);
				float angle = BeginAngle + CurAngle * i;
				Quaternion q = Quaternion.identity;
				Quaternion.AngleAxis (ref q, angle, Vector3.up);
				Vector3 newPos = q * pos;

				item.PrefabWidget_DongZuoItem.slotPosition = new Vector2 (newPos.x, newPos.y);

			}

			mCanvasPanel_Right = mMainWindow.GetWidgetByName ("_CanvasPanel_Right") as PELLAREX.CanvasPanel;

			mScrollBox = mMainWindow.GetWidgetByName ("_ScrollBox") as PELLAREX.ScrollBox;

			mTMGridCanvasPanel = mMainWindow.GetWidgetByName ("_TMGridCanvasPanel") as PELLAREX.TMGridCanvasPanel;

			mCanvasPanel_1 = mMainWindow.GetWidgetByName ("_CanvasPanel_1") as PELLAREX.CanvasPanel;

			mTMButton_Normal = mMainWindow.GetWidgetByName ("_TMButton_Normal") as PELLAREX.TMButton;

			mTMButton_Talk = mMainWindow.GetWidgetByName ("_TMButton_Talk") as PELLAREX.TMButton;

			mTMButton_JianTou = mMainWindow.GetWidgetByName ("_TMButton_JianTou") as PELLAREX.TMButton;

			mCanvasPanel_2 = mMainWindow.GetWidgetByName ("_CanvasPanel_2") as PELLAREX.CanvasPanel;

			mTMButton_QuXiao = mMainWindow.GetWidgetByName ("_TMButton_QuXiao") as PELLAREX.TMButton;

			mTMButton_BaoCun = mMainWindow.GetWidgetByName ("_TMButton_BaoCun") as PELLAREX.TMButton;

			mCanvasPanel_3 = mMainWindow.GetWidgetByName ("_CanvasPanel_3") as PELLAREX.CanvasPanel;

			mTMButton_ChongZhi = mMainWindow.GetWidgetByName ("_TMButton_ChongZhi") as PELLAREX.TMButton;

			mTMButton_FanHui = mMainWindow.GetWidgetByName ("_TMButton_FanHui") as PELLAREX.TMButton;

			mTMButton_ShouQi = mMainWindow.GetWidgetByName ("_TMButton_ShouQi") as PELLAREX.TMButton;
			mCanvasPanel_Middle.SetVisibility (false, false, false);
			mCanvasPanel_Right.SetVisibility (false, false, false);
			// Collapsing goes through the joystick view rather than closing this window directly;
			// the Android back key reuses this handler.
			mTMButton_ShouQi.OnClick = delegate {
				JoystickUIView joystick = AldaRix.GameFramework.UIViewManager.Instance.GetView(AldaRix.GameFramework.UIViewID.Joystick) as JoystickUIView;
				joystick.CloseJiaoHuPanelOnClick();
			};

			// Expands the grid in browse mode, whatever mode was active before it was last
			// collapsed.
			mTMButton_GengDuo.OnClick = delegate {
				mCanvasPanel_Right.SetVisibility (true, false, false);
				mMainWindow.PlayUMGAnimationByName("QuanBuZhanKai", 0, 1, 0, 1.0f);
				mCanvasPanelGenDuo.SetVisibility (false, false, false);
				mTMButton_GengDuo.SetVisibility (false, false, true);
				mTMImage_HongDian.SetVisibility (false, false, false);
				InitRightPanelNormal ();
			};

			mTMButton_JianTou.OnClick = delegate {

				// Collapsing while ring edits are pending asks first. The first callback copies
				// the oldFirstTen snapshot back into CanUseActionsFirstTen and rebuilds ring and
				// grid in browse mode; the second only closes the box and leaves the editor open.
				// In any other case the panel collapses at once and the ring keeps its current
				// contents.
				if(CurOpType == OpType.EditAlways && mLogic.GetHasChange())
				{
					MessageBoxView.ShowMessageBox(AldaRix.GameFramework.Global.GetLang("SceneAction995"), AldaRix.GameFramework.Global.GetLang("STR_101717"), delegate(MessageBoxView messageBoxView)
						{
							mCanvasPanel_Right.SetVisibility (false, false, false);
							mTMButton_GengDuo.SetVisibility (true, false, true);
							mCanvasPanelGenDuo.SetVisibility (true, false, false);
							mTMImage_HongDian.SetVisibility (mLogic.GetHasCanLockInBag (), false, false);
							mLogic.CanUseActionsFirstTen.Clear();
							for(int i = 0; i < mLogic.oldFirstTen.Count; i++)
							{
								mLogic.CanUseActionsFirstTen.Add(mLogic.oldFirstTen[i]);
							}



							CurOpType = OpType.Normal;
							InitCirclePanel();
							InitRightPanelNormal ();
							messageBoxView.CloseWindow();
						}, AldaRix.GameFramework.Global.GetLang("STR_101716"), delegate(MessageBoxView messageBoxView)
						{
							messageBoxView.CloseWindow();
						}, true, -1, null, MessageBoxType.None);
				}
				else
				{
					mCanvasPanel_Right.SetVisibility (false, false, false);
					mTMButton_GengDuo.SetVisibility (true, false, true);
					mCanvasPanelGenDuo.SetVisibility (true, false, false);
					mTMImage_HongDian.SetVisibility (mLogic.GetHasCanLockInBag (), false, false);
					CurOpType = OpType.Normal;
					InitRightPanelNormal ();
				}


			};

			mTMButton_Normal.OnClick = delegate {
				// Entering ring editing copies the current ids into oldFirstTen, so QuXiao and
				// JianTou can roll back to this point.
				CurOpType = OpType.EditAlways;
				mLogic.oldFirstTen.Clear();
				for(int i = 0; i < mLogic.CanUseActionsFirstTen.Count; i++)
				{
					mLogic.oldFirstTen.Add(mLogic.CanUseActionsFirstTen[i]);
				}
				InitRightPanelEditAlawys ();
			};

			mTMButton_Talk.OnClick = delegate {
				CurOpType = OpType.EditTalk;
				InitRightPanelEditTalk ();
			};

			// Cancel discards ring edits by copying the snapshot back, then redraws the ring and
			// the browse grid.
			mTMButton_QuXiao.OnClick = delegate {

				mLogic.CanUseActionsFirstTen.Clear();
				for(int i = 0; i < mLogic.oldFirstTen.Count; i++)
				{
					mLogic.CanUseActionsFirstTen.Add(mLogic.oldFirstTen[i]);
				}

				CurOpType = OpType.Normal;
				InitCirclePanel();
				InitRightPanelNormal ();
			};

			// Save collects CurVoId of each ring slot whose IsWeiHuoDe flag is false, in ring
			// order, and passes the list to RequestCMD_SPR_CHANGE_ACTION_INDEX. Trailing slots
			// that InitCirclePanel leaves empty are flagged true and so are left out. The module's
			// lists are not changed here.
			mTMButton_BaoCun.OnClick = delegate {
				CurOpType = OpType.Normal;
				InitRightPanelNormal ();
				List<int> tempCanUseActionsFirstTen = new List<int>();
				for(int i = 0; i < CircleList.Count; i++)
				{
					if(!CircleList[i].IsWeiHuoDe)
					{
						tempCanUseActionsFirstTen.Add(CircleList[i].CurVoId);
					}

				}
				HuDongAnimModule.RequestCMD_SPR_CHANGE_ACTION_INDEX(tempCanUseActionsFirstTen);
			};

			// Only the second callback sends the reset request and shows the hint; the first just
			// closes the box.
			mTMButton_ChongZhi.OnClick = delegate
			{
				MessageBoxView.ShowMessageBox(AldaRix.GameFramework.Global.GetLang("SceneAction997"), AldaRix.GameFramework.Global.GetLang("STR_101243"), delegate(MessageBoxView messageBoxView)
					{
						messageBoxView.CloseWindow();
					}, AldaRix.GameFramework.Global.GetLang("STR_101244"), delegate(MessageBoxView messageBoxView)
					{
						HuDongAnimModule.RequestCMD_SPR_RESET_INTERACTION();
						Super.HintMainText("SceneAction998");
						messageBoxView.CloseWindow();
					}, true, -1, null, MessageBoxType.None);
			};

			// Leaves talk editing for browse mode; no snapshot is restored on this path.
			mTMButton_FanHui.OnClick = delegate {

				CurOpType = OpType.Normal;
				InitRightPanelNormal ();
			};

			// Module changes announced by JiaoHuDongZuoAddMove redraw both panels through
			// UpdatePanel.
			RegisterUIEvent (EventType.JiaoHuDongZuoAddMove, UpdatePanel);
		}

		/// <summary>
		/// Runs the slide started by UpdatePanel. Each frame CurrentAddCircle drops by one degree,
		/// clamped at 0, and slots from deleteIndex onward are placed at their base angle plus that
		/// extra. From 22.5 the frames give 21.5, 20.5, ... 0.5, then -0.5 clamped to 0 on the 23rd
		/// frame, which places the slots exactly and sets deleteIndex back to -1. The step is per
		/// frame, so the slide's length in time depends on frame rate.
		/// </summary>
		protected override void OnUpdate()
		{
			base.OnUpdate();
			if(deleteIndex >= 0)
			{
				CurrentAddCircle--;
				if(CurrentAddCircle <= 0)
				{
					CurrentAddCircle = 0;
				}

				for (int i = deleteIndex; i < CiecleCount; i++) {

					Vector3 pos = new Vector3 (Radius, 0, 0);
					float angle = BeginAngle + CurAngle * i + CurrentAddCircle;
					Quaternion q = Quaternion.identity;
					Quaternion.AngleAxis (ref q, angle, Vector3.up);
					Vector3 newPos = q * pos;

					CircleList[i].PrefabWidget_DongZuoItem.slotPosition = new Vector2 (newPos.x, newPos.y);
				}

				if(CurrentAddCircle <= 0)
				{
					deleteIndex = -1;
				}
			}
		}

		/// <summary>
		/// When the event carries a parameter, it must be a boxed int, or the unboxing cast throws.
		/// The matching slot (the last one if several match) becomes deleteIndex, and the extra
		/// angle is reset to one slot width, which starts OnUpdate's slide. Slots before it are
		/// snapped to their base positions at once. With no match, deleteIndex stays -1 and nothing
		/// slides. In every case the ring and the grid for the current mode are rebuilt afterwards.
		/// </summary>
		public void UpdatePanel(EventObject obj)
		{

			DefaultEventObject e = obj as DefaultEventObject;
			if (e != null && e.Param != null && e.Param.Length > 0)
			{
				deleteIndex = -1;
				int id = (int)e.Param[0];

				for (int i = 0; i < CircleList.Count; i++) {
					if (CircleList [i].CurVoId == id) {
						deleteIndex = i;
						CurrentAddCircle = CurAngle;
					}
				}

				for (int i = 0; i < deleteIndex; i++) {

					Vector3 pos = new Vector3 (Radius, 0, 0);
					float angle = BeginAngle + CurAngle * i;
					Quaternion q = Quaternion.identity;
					Quaternion.AngleAxis (ref q, angle, Vector3.up);
					Vector3 newPos = q * pos;

					CircleList [i].PrefabWidget_DongZuoItem.slotPosition = new Vector2 (newPos.x, newPos.y);
				}
			}

			InitCirclePanel ();

			switch (CurOpType) {
			case OpType.Normal:
				InitRightPanelNormal ();
				mTMImage_HongDian.SetVisibility (mLogic.GetHasCanLockInBag (), false, false);
				break;
			case OpType.EditAlways:
				InitRightPanelEditAlawys ();
				break;
			case OpType.EditTalk:
				InitRightPanelEditTalk ();
				break;
			default:
				break;
			}
		}

		/// <summary>
		/// Ring slots built in OnOpen; InitCirclePanel and the slide code index it from 0 to
		/// CiecleCount - 1, so its length must match CiecleCount.
		/// </summary>
		public List<DongZuoItem> CircleList = new List<DongZuoItem>();
		public int CiecleCount = 10;

		private float CurAngle = 22.5f;//每个角度
		/// <summary>
		/// Negative, so the unrotated point lies on the negative x side of the centre.
		/// </summary>
		private float Radius = -284;
		private float BeginAngle = -11.25f;

		/// <summary>
		/// Extra angle added to slots at or after deleteIndex while a slide runs; UpdatePanel sets
		/// it to CurAngle and OnUpdate counts it down.
		/// </summary>
		private float CurrentAddCircle = 22.5f;

		/// <summary>
		/// -1 means no slide is running; OnUpdate checks it every frame.
		/// </summary>
		private int deleteIndex = -1;

		/// <summary>
		/// Fills the ring by priority: the module's CanUseActionsFirstTen ids first, then ids from
		/// the refreshed CanUnLockList flagged true, then normal actions that are neither usable
		/// nor unlockable flagged false. Any slot still unfilled is hidden with id 0. For example,
		/// with 3 first-ten ids, 2 unlockable ids and many other normal actions, slots 0-2, 3-4 and
		/// 5-9 fill in that order and none is hidden. Every slot is made visible first, so slots
		/// hidden by an earlier call can be reused.
		/// </summary>
		public void InitCirclePanel()
		{
			for (int i = 0; i < CiecleCount; i++) 
			{
				CircleList [i].PrefabWidget_DongZuoItem.SetVisibility (true, false, false);
			}

			for (int i = 0; i < mLogic.CanUseActionsFirstTen.Count; i++) {
				CircleList [i].SetActionID (mLogic.CanUseActionsFirstTen [i], OpType.Normal);
			}

			int startIndex = mLogic.CanUseActionsFirstTen.Count;
			if (startIndex < CiecleCount)
			{
				// Refreshed only when free slots remain; the next block also reads this list to
				// exclude unlockable ids.
				mLogic.UpdateCanUnLockList ();
				for (int i = 0; i < mLogic.CanUnLockList.Count; i++) {
					CircleList [startIndex].SetActionID (mLogic.CanUnLockList [i], OpType.Normal);
					CircleList [startIndex].SetWeiHuoDe (true);
					startIndex++;
					if (startIndex == CiecleCount) {
						break;
					}
				}
			}

			if (startIndex < CiecleCount)
			{
				// The iteration order of GetNormalAction decides which remaining actions get the
				// last free slots.
				foreach (KeyValuePair<int, SceneActionVO> kv in SceneActionVO.GetNormalAction()) {

					if (!mLogic.CanUseActionsAllID.Contains (kv.Key) && !mLogic.CanUnLockList.Contains (kv.Key)) {
						CircleList [startIndex].SetActionID (kv.Key, OpType.Normal);
						CircleList [startIndex].SetWeiHuoDe (false);
						startIndex++;
						if (startIndex == CiecleCount) {
							break;
						}
					}
				}
			}

			if (startIndex < CiecleCount) {
				for (int i = startIndex; i < CiecleCount; i++) {
					CircleList [i].PrefabWidget_DongZuoItem.SetVisibility (false, false, false);
					CircleList [i].SetActionID (0, OpType.Normal);
					CircleList [i].SetWeiHuoDe (true);
				}
			}
		}

		/// <summary>
		/// Rebuilds the grid with the same three groups as the ring, but without the ten-slot cap:
		/// every usable id, then every unlockable id flagged true, then the other normal actions
		/// flagged false. Ring slots leave delete mode and switch to browse type, and only
		/// _CanvasPanel_1 is shown.
		/// </summary>
		public void InitRightPanelNormal()
		{
			mTMGridCanvasPanel.ClearChildren ();
			mLogic.UpdateCanUnLockList ();
			for (int i = 0; i < mLogic.CanUseActionsAllID.Count; i++) 
			{
				DongZuoItem item = new DongZuoItem ();
				mTMGridCanvasPanel.AddChildToReposition (item.PrefabWidget_DongZuoItem, true);
				item.SetActionID (mLogic.CanUseActionsAllID [i], OpType.Normal);
			}

			for(int i = 0; i < mLogic.CanUnLockList.Count; i++)
			{
				DongZuoItem item = new DongZuoItem ();
				mTMGridCanvasPanel.AddChildToReposition (item.PrefabWidget_DongZuoItem, true);
				item.SetActionID (mLogic.CanUnLockList[i], OpType.Normal);
				item.SetWeiHuoDe (true);
			}
				
			foreach (KeyValuePair<int, SceneActionVO> kv in SceneActionVO.GetNormalAction()) {
				if (!mLogic.CanUseActionsAllID.Contains (kv.Key) && !mLogic.CanUnLockList.Contains (kv.Key)) {
					DongZuoItem item = new DongZuoItem ();
					mTMGridCanvasPanel.AddChildToReposition (item.PrefabWidget_DongZuoItem, true);
					item.SetActionID (kv.Key, OpType.Normal);
					item.SetWeiHuoDe (false);
				}
			}

			for (int i = 0; i < CircleList.Count; i++) {
				CircleList [i].SetDelete (false);
				CircleList [i].SetCurType (OpType.Normal);
			}
			mCanvasPanel_1.SetVisibility (true, false, false);
			mCanvasPanel_2.SetVisibility (false, false, false);
			mCanvasPanel_3.SetVisibility (false, false, false);
		}

		/// <summary>
		/// The grid shows only usable actions, each marked by SetAlways when it is already in the
		/// first-ten list, and ring slots enter delete mode. Unlike browse mode, this does not
		/// refresh CanUnLockList.
		/// </summary>
		public void InitRightPanelEditAlawys()
		{
			mTMGridCanvasPanel.ClearChildren ();
			for (int i = 0; i < mLogic.CanUseActionsAllID.Count; i++) 
			{
				DongZuoItem item = new DongZuoItem ();
				mTMGridCanvasPanel.AddChildToReposition (item.PrefabWidget_DongZuoItem, true);
				item.SetActionID (mLogic.CanUseActionsAllID [i], OpType.EditAlways);
				item.SetAlways (mLogic.CanUseActionsFirstTen.Contains (mLogic.CanUseActionsAllID [i]));
			}
			for (int i = 0; i < CircleList.Count; i++) {
				CircleList [i].SetDelete (true);
				CircleList [i].SetCurType (OpType.EditAlways);
			}
			mCanvasPanel_1.SetVisibility (false, false, false);
			mCanvasPanel_2.SetVisibility (true, false, false);
			mCanvasPanel_3.SetVisibility (false, false, false);
		}

		/// <summary>
		/// Lists usable actions only, in talk-edit type, with ring delete mode off, and shows only
		/// _CanvasPanel_3.
		/// </summary>
		public void InitRightPanelEditTalk()
		{
			mTMGridCanvasPanel.ClearChildren ();
			for (int i = 0; i < mLogic.CanUseActionsAllID.Count; i++) 
			{
				DongZuoItem item = new DongZuoItem ();
				mTMGridCanvasPanel.AddChildToReposition (item.PrefabWidget_DongZuoItem, true);
				item.SetActionID (mLogic.CanUseActionsAllID [i], OpType.EditTalk);
			}
			for (int i = 0; i < CircleList.Count; i++) {
				CircleList [i].SetDelete (false);
				CircleList [i].SetCurType (OpType.EditTalk);
			}
			mCanvasPanel_1.SetVisibility (false, false, false);
			mCanvasPanel_2.SetVisibility (false, false, false);
			mCanvasPanel_3.SetVisibility (true, false, false);
		}


		/// <summary>
		/// Reuses the collapse button's handler and returns true whether or not that button was
		/// found.
		/// </summary>
		public override bool OnHandleAndroidBackBtnClicked()
		{
			// 关闭窗口
			if (mTMButton_ShouQi != null) {
				mTMButton_ShouQi.OnClick?.Invoke ();

			}

			return true;
		}

		public PELLAREX.CanvasPanel mCanvasPanel_Middle;
		public PELLAREX.CanvasPanel mCaiQie;
		public PELLAREX.CanvasPanel mLunPan;
		public PELLAREX.TMButton mTMButton_GengDuo;
		public PELLAREX.CanvasPanel mCanvasPanelGenDuo;

		public PELLAREX.CanvasPanel mCanvasPanel_Right;
		public PELLAREX.ScrollBox mScrollBox;
		public PELLAREX.TMGridCanvasPanel mTMGridCanvasPanel;
		public PELLAREX.CanvasPanel mCanvasPanel_1;
		public PELLAREX.TMButton mTMButton_Normal;
		public PELLAREX.TMButton mTMButton_Talk;
		public PELLAREX.TMButton mTMButton_JianTou;
		public PELLAREX.CanvasPanel mCanvasPanel_2;
		public PELLAREX.TMButton mTMButton_QuXiao;
		public PELLAREX.TMButton mTMButton_BaoCun;
		public PELLAREX.CanvasPanel mCanvasPanel_3;
		public PELLAREX.TMButton mTMButton_ChongZhi;
		public PELLAREX.TMButton mTMButton_FanHui;
		public PELLAREX.TMImage mTMImage_HongDian;

		/// <summary>
		/// Shared module whose id lists feed the ring and the grid and are edited in place by the
		/// ring-edit handlers.
		/// </summary>
		public HuDongAnimModule mLogic;

		public PELLAREX.TMButton mTMButton_ShouQi;

		/// <summary>
		/// Current mode; the buttons set it, and UpdatePanel reads it to choose which grid to
		/// rebuild.
		/// </summary>
		public OpType CurOpType;
	}
}
