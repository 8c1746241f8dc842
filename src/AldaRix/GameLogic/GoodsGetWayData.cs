/*
 * Data types for goods acquisition; each item pairs goodsId, a GoodsGetWayVO, and an isLast flag.
 */
using AldaRix.GameFramework;


namespace AldaRix.GameLogic
{
	public class GoodsGetWayData
	{
		public GoodsGetWayData()
		{
		}
	}

	public class GoodsGetWayItemData
	{
		public int goodsId;
		public GoodsGetWayVO goodsGetWayVO;
		public bool isLast;
	}
}
