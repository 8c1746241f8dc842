/*
 * Forwards every call by method name to a hotfix object created at construction, passing its
 * arguments through unchanged; the bool methods cast the returned object, so the hotfix side must
 * return a boxed bool for each of them.
 */
using System.Collections.Generic;
using Framework.Hotfix;
using AldaRix.GameFramework;
using Server.Data;
using PELLAREX;

namespace AldaRix.GameLogic
{
	public class GoodTipViewExtend
	{
		/// <summary>
		/// Handle to the hotfix instance that receives every call below; set once, in the
		/// constructor.
		/// </summary>
		public HotfixObject obj;
		
		public GoodTipViewExtend()
		{
			// Passes this wrapper along so the hotfix instance can reach back to it; the type is
			// looked up by its full name string.
			obj = HotfixManager.Instance.Instantiate("AldaRix.GameLogic.GoodTipExtend", this);
		}
		
		public bool UIOpen(PrefabWidget vPrefab)
		{
			return (bool)obj.Invoke("UIOpen", vPrefab);
		}
		
		public bool OnClickQuickBtn(StoreItemData tempStoreItemData)
		{
			return (bool)obj.Invoke("OnClickQuickBtn", tempStoreItemData);
		}
		
		public bool Init(GoodsData goodsData, GoodsOwnerTypes type = GoodsOwnerTypes.None, UIViewID uiViewId = UIViewID.None, List<int> hideTipBtns = null)
		{
			return (bool)obj.Invoke("Init", goodsData, type, uiViewId, hideTipBtns);
		}
		
		public void InitEnd(GoodsData goodsData, GoodsOwnerTypes type = GoodsOwnerTypes.None, UIViewID uiViewId = UIViewID.None, List<int> hideTipBtns = null)
		{
			// The void forwarders discard whatever the hotfix call returns, so no cast happens
			// here.
			obj.Invoke("InitEnd", goodsData, type, uiViewId, hideTipBtns);
		}
		
		public bool ShowCountDownInfo(GoodsData mGoodsData, GoodVO vo)
		{
			return (bool)obj.Invoke("ShowCountDownInfo", mGoodsData, vo);
		}
		
		public bool SetCustomButtonArray(int[] customArr)
		{
			return (bool)obj.Invoke("SetCustomButtonArray", customArr);
		}
		
		public bool HideMenuBtn()
		{
			return (bool)obj.Invoke("HideMenuBtn");
		}
		
		public bool InitMenu()
		{
			return (bool)obj.Invoke("InitMenu");
		}
		
		public void InitMenuEnd()
		{
			obj.Invoke("InitMenuEnd");
		}
		
		public bool SetGoodsGetWayGoodsId(int goodsId)
		{
			return (bool)obj.Invoke("SetGoodsGetWayGoodsId", goodsId);
		}
		
		public bool SetPosition(int posX, bool banClose)
		{
			return (bool)obj.Invoke("SetPosition", posX, banClose);
		}
		
		public bool IsInJieSuan()
		{
			return (bool)obj.Invoke("IsInJieSuan");
		}
		
		public bool ShowRongYaoCardInfo(ZhanQuPK_GloryreCord vData)
		{
			return (bool)obj.Invoke("ShowRongYaoCardInfo", vData);
		}
	}
}
