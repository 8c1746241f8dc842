using System.Collections.Generic;
using PELLAREX;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The goods tip's extension: each member tells the tip (GoodTipViewExtend) whether it has done
    /// that part itself. It does none of them, so the tip does each as its own code says.
    /// </summary>
    public class GoodTipExtend
    {
        public GoodTipExtend(GoodTipViewExtend tip)
        {
        }

        public bool UIOpen(PrefabWidget vPrefab)
        {
            return false;
        }

        public bool Init(GoodsData goodsData, GoodsOwnerTypes type, AldaRix.GameFramework.UIViewID uiViewId, List<int> hideTipBtns)
        {
            return false;
        }

        public void InitEnd(GoodsData goodsData, GoodsOwnerTypes type, AldaRix.GameFramework.UIViewID uiViewId, List<int> hideTipBtns)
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

        public bool SetGoodsGetWayGoodsId(int goodsId)
        {
            return false;
        }
    }
}
