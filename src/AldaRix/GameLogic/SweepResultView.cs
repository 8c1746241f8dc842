/*
 * Lists the results of dungeon sweeps. AwardData holds one result's rewards, with goods grouped by
 * goods ID, and its + operator merges two results. OnOpen loads the layout, binds the confirm
 * button and sets the list view's entry generator. SetData then replaces m_AwardDatas and passes
 * its count to the list view, which builds one SweapResultCell per entry.
 */
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using Server.Data;
using AldaRix.Audio;
using AldaRix.GameFramework;




/// <summary>
/// 副本扫荡结果界面 
/// </summary>
/// 
namespace AldaRix.GameLogic
{
	public class SweepResultView: UIView
	{
		public class AwardData
		{
			public bool isSuccess = false;
			public int YongZheBi = 0;
			public int ShengWang = 0;
			public int ZhanMengZiJin = 0;
			public int fuBenId = 0;
			public int SweepTypes = 0;
			public int RecNum = 0;
			public int Quality = 0;
			public int SweepTimes = 0;
			public int ErrorCode = 0; // 错误码
			public int FuncId = 0;
			public int SweepResult = 0; // 扫荡结果
			public Dictionary<int, List<GoodsData>> goodsDataDic = null;

			public int   mapID;
			public int   exp = 0;
			public int   money = 0;
			public int   lingLi;

			/// <summary>
			/// Goods whose category is below 33 stay as separate entries under their ID; other
			/// categories add their count into the first entry, a copy of the goods first given, so
			/// the given goods keep their counts. Processing stops at the first goods
			/// ID with no GoodVO config, dropping it and the rest of the list.
			/// </summary>
			public void AddGoods(List<Server.Data.GoodsData> datas)
			{
				if(goodsDataDic == null)
					goodsDataDic = new Dictionary<int, List<GoodsData>>();

				for (int i = 0; i < datas.Count; i++) {
					GoodsData enterData = datas[i];

					var goodsVO = FlatBufferVO<GoodVO>.Instance.GetData(enterData.GoodsID);
					if( goodsVO == null )
						return;

					if(!goodsDataDic.ContainsKey(enterData.GoodsID))
					{
						goodsDataDic.Add(enterData.GoodsID, new List<GoodsData>{enterData.Clone()});
					}
					else
					{
						if(goodsVO.Categoriy  < 33)
						{
							goodsDataDic[enterData.GoodsID].Add(enterData);
						}
						else
							goodsDataDic[enterData.GoodsID][0].GCount += enterData.GCount;
					}

				}
			}

			/// <summary>
			/// Sums exp, money and lingLi only when both sides are non-null, so a null side leaves
			/// those at 0; every other numeric field keeps its default. Goods from a and then from
			/// b are added again through AddGoods, so a missing config drops the rest of only that
			/// one goods list. For example, a with 2 and b with 3 of a category-40 goods gives one
			/// entry with count 5.
			/// </summary>
			public static AwardData operator+ (AwardData a, AwardData b)
			{
				AwardData result = new AwardData();
				if (a != null && b != null) {
					result.exp = a.exp + b.exp;
					result.money = a.money+b.money;
					result.lingLi = a.lingLi+ b.lingLi;
				}
				result.goodsDataDic = new Dictionary<int, List<GoodsData>>();
				if (a != null && a.goodsDataDic != null)
				{
					foreach (var enterData in a.goodsDataDic)
					{
						result.AddGoods(enterData.Value);
					}
				}
				if (b != null && b.goodsDataDic != null)
				{
					foreach (var enterData in b.goodsDataDic)
					{
						result.AddGoods(enterData.Value);
					}
				}

				return result;
			}
		}

		public TMButton m_BtnOK = null;
		public ListView m_ListView = null;

		public List<AwardData> m_AwardDatas = new List<AwardData>();

		protected internal override void OnOpen(params object[] parameters) 
		{
			//加载界面 
			mMainWindow = LoadUI(this.GetUIPath()) ;
			AddToViewport();

			//给组件赋值
			this.OnCreate();

			//初始化滚动条
			InitScroll();
		}

		public override string GetUIPath()
		{
			return "/Game/UI/FuBen/FuBenSaoDang" ;
		}



		public void OnCreate() 
		{
			// 获取按键
			m_BtnOK = mMainWindow.GetWidgetByName("TMButton_Subimt") as TMButton;
			m_ListView = mMainWindow.GetWidgetByName("scroll_saodangcell") as ListView;

			if(m_BtnOK != null) m_BtnOK.OnClick = OnBtnOKClick;
		}

		public void InitScroll() 
		{
			m_ListView.OnGenerateEntry = delegate(int index, PrefabWidget widget)
			{
				// Reads index - 1, so the list view must pass entry indexes starting at 1; an
				// index of 0 would throw.
				var data = m_AwardDatas[index-1];
				SweapResultCell cell = new SweapResultCell(widget, data);
			};
		}
		public void LoadScroll()
		{
			// A null list is reported as zero entries.
			m_ListView.AddItemData(m_AwardDatas != null ? m_AwardDatas.Count : 0);
		}
		/// <summary>
		/// Must run after OnOpen, which assigns m_ListView.
		/// </summary>
		public void SetData(List<AwardData> datas) 
		{
			m_AwardDatas = datas;

			LoadScroll();
		}
		public void OnBtnOKClick()
		{ 
			UIViewManager.Instance.CloseWindow(UIViewID.SweepResult);
		}
	}

}
