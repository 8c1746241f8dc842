/*
 * Forwards equipment-tip setup calls to a hotfix object created by name in the constructor,
 * passing prefab and goods data unchanged.
 */
using Server;
using Server.Data;
using PELLAREX;
namespace AldaRix.GameLogic
{
	public class EquipTipExtend
	{

		public Framework.Hotfix.HotfixObject obj;

		public EquipTipExtend()
		{
			// Passes this instance so the hotfix code can reach back to this wrapper; every method
			// below relies on obj being set here.
			obj = Framework.Hotfix.HotfixManager.Instance.Instantiate("AldaRix.GameLogic.EquipTipExtend", new object[] { this });
			
		}

		#region 装备title下方的属性

		public void InitAttributesJueXing(PELLAREX.PrefabWidget vPrefab, Server.Data.GoodsData vGoodsData)
		{



			obj.Invoke("InitAttributesJueXing", new object[]
			{
				vPrefab,
				vGoodsData,
			});
			
		}

		public bool InitAttributesEnd(PELLAREX.PrefabWidget vPrefab, Server.Data.GoodsData vGoodsData)
		{
			// Unboxes Invoke's result, so a null or non-bool return throws rather than giving
			// false.
			return (bool)obj.Invoke("InitAttributesEnd", new object[]
			{
				vPrefab,
				vGoodsData,
			});
			
		}

		#endregion

		public void InitMenu(PELLAREX.PrefabWidget vPrefab, Server.Data.GoodsData vGoodsData)
		{



			obj.Invoke("InitMenu", new object[]
			{
				vPrefab,
				vGoodsData,
			});
			
		}

		public bool InitAttributes(PELLAREX.PrefabWidget vPrefab, Server.Data.GoodsData vGoodsData)
		{
			return (bool)obj.Invoke("InitAttributes", new object[]
			{
				vPrefab,
				vGoodsData,
			});
			
		}
    }
}
