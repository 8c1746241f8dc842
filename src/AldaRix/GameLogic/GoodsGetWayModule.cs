/*
 * Logic module with empty open/close hooks; GetData returns mGoodsGetWayData, which this class
 * never assigns.
 */
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
	public class GoodsGetWayModule : LogicModuleBase
	{
		public GoodsGetWayData mGoodsGetWayData;
		protected internal override void InternalOpen(params object[] argument) {}
		protected override void InternalClose() {}
		
		public GoodsGetWayData GetData()
		{
			return mGoodsGetWayData;
		}
	}
}
