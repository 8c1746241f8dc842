/*
 * Drives a head portrait for another role shown in the scene. The constructor caches the child
 * widgets and wires the head button to ShowOtherInfo. Init copies click data and role data into
 * the portrait, name, level and health bar. UpdateHp recomputes the bar from the stored role data,
 * and ClearData drops both data references.
 */
using ZalbeRia;
using PELLAREX;

	/// <summary>
	/// 场景主角头像
	/// </summary>
	public class SceneHeadItem
	{
		public TMImage mHeadImage;
		
		public TMButton mHeadBtn;

		public TMTextBlock mLevel;
		
		public TMImage mProgressBar_92; //TMImage不会生效，dev自己做血量控制
	 
		public PrefabWidget mMainWidget;

		public TMTextBlock TMText_Name;

        public Server.Data.SC_ClickOtherData mData;

		public Server.Data.RoleData mRoleData;

		public PrefabWidget MainWidget
		{
			get
			{
				return mMainWidget;
			}
			set
			{
				mMainWidget = value;
			}
		}

		public SceneHeadItem(PrefabWidget ItemWidget)
		{
			mMainWidget = ItemWidget;
			
			mHeadImage = mMainWidget.GetWidgetByName("_HeadImage") as TMImage;
			
			mHeadBtn = mMainWidget.GetWidgetByName("_HeadBtn") as TMButton;
			
			mLevel = mMainWidget.GetWidgetByName("_Level") as TMTextBlock;
			
			mProgressBar_92 = mMainWidget.GetWidgetByName("TMImage_JinDu") as TMImage;

			TMText_Name = mMainWidget.GetWidgetByName("TMText_Name") as TMTextBlock;
			
			mHeadBtn.OnClick = ShowOtherInfo;
		}
      
		
		// 初始化
		public void Init(Server.Data.SC_ClickOtherData data, Server.Data.RoleData roleData)
		{
			// Null data leaves all earlier content and data in place. roleData is stored without a
			// check.
			if (data != null)
			{
				mData = data;
				mRoleData = roleData;
				AldaRix.GameLogic.Fashion2DVO.ShowHeadUrl(mData.Sex, mHeadImage, mData.fashion,mData.Occupation, mData.headIconURL);
				TMText_Name.text = mData.RoleName;
				mLevel.text = AldaRix.GameFramework.Global.GetShowLevel(mData.SchoolID, mData.Level, mData.Occupation);

				UpdateHp();
			}
		}

		public void UpdateHp()
		{
			// LifeV is cast to float first, so 300 of 1200 gives 0.25 rather than integer 0.
			// mRoleData must be set, so calling this after ClearData throws a
			// NullReferenceException.
			float val = (float) mRoleData.LifeV / mRoleData.MaxLifeV;
			mProgressBar_92.SetMaterialProperty("Alpha", val);
		}
		
		private void ShowOtherInfo()
		{
			// Passes the stored click data and uses the head button as the anchor for the detail
			// view.
			AldaRix.GameLogic.RoleDetailInfoHotfixGameInterface.Open2(mData, mHeadBtn, (int)AldaRix.GameFramework.UIViewID.SceneOtherHead, 0, AldaRix.GameLogic.Author.Right, AldaRix.GameLogic.Author.Down, 65,65);
		}

      public void ClearData()
      {
	      mData = null;
	      mRoleData = null;
      }
	}
