using System.Collections.Generic;
using AldaRix.GameFramework;
using PELLAREX;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The hot-update side of the goods tips view (GoodTipViewExtend): each step answers whether it
    /// handles the step itself, in place of the view's own. It handles none, so the view shows the
    /// goods its own way.
    /// </summary>
    public class GoodTipExtend
    {
        public GoodTipExtend(GoodTipViewExtend view)
        {
        }

        public bool UIOpen(PrefabWidget vPrefab)
        {
            return false;
        }

        public bool Init(GoodsData goodsData, GoodsOwnerTypes type, UIViewID uiViewId, List<int> hideTipBtns)
        {
            return false;
        }

        public void InitEnd(GoodsData goodsData, GoodsOwnerTypes type, UIViewID uiViewId, List<int> hideTipBtns)
        {
        }

        public bool InitMenu()
        {
            return false;
        }

        public void InitMenuEnd()
        {
        }

        public bool ShowCountDownInfo(GoodsData mGoodsData, GoodVO vo)
        {
            return false;
        }
    }
}
