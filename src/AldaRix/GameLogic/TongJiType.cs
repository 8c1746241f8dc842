/*
 * Declares three statistic kinds numbered from 1, ShangHai to ChengShang.
 */
#pragma warning disable 1591
#pragma warning disable 612

using AldaRix.Network;
using Server.Data;

namespace AldaRix.GameLogic
{
	public enum TongJiType
	{
		ShangHai = 1,
		ZhiLiao,
		ChengShang,
	}
}
