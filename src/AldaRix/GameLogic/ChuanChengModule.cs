/*
 * Applies a server reply about moving forge state between two equipment items. The callback turns
 * the reply bytes into an EquipInheritData and passes it to the module instance, if there is one.
 * The handler then writes the forge level, append level and jewel list into the local goods data
 * on both sides. The left item's ZhuiJiaDic is emptied, while the right item takes the dictionary
 * from the reply. An item not found locally is skipped.
 */
using Server;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.Network;

namespace AldaRix.GameLogic
{
    public class ChuanChengModule : LogicModuleBase
    {
        protected internal override void InternalOpen(params object[] argument)
        {
        }

        protected override void InternalClose()
        {
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_INHERIT_FORGE)]
        public static void OnChuanChengResponse(SocketConnectEventArgs e)
        {
            // The reply is dropped, and not even deserialized, when no module instance exists.
            ChuanChengModule module = ModuleManager.Instance.GetUILogic<ChuanChengModule>();
            if (module != null)
            {
                EquipInheritData equipInheritData = DataHelperEx.BytesToObject<EquipInheritData>(e.bytesData, 0, e.bytesData.Length);
                module.OnHandleChuanChengResponse(equipInheritData);
            }
        }

        public void OnHandleChuanChengResponse(EquipInheritData equipInheritData)
        {
            if (equipInheritData != null)
            {
                // Each item is found by its database id from the reply; the two sides are updated
                // independently.
                GoodsData leftGoodsData = GoodsManager.GetGoodsDataByDbID(equipInheritData.left_dbid, 0);
                if (leftGoodsData != null)
                {
                    leftGoodsData.Forge_level = equipInheritData.left_forge_level;
                    leftGoodsData.AppendPropLev = equipInheritData.left_zhuijia_level;
                    leftGoodsData.Jewellist = equipInheritData.left_jewells;
                    // The left dictionary is cleared in place, and a null dictionary is left as it
                    // is.
                    if (leftGoodsData.ZhuiJiaDic != null)
                    {
                        leftGoodsData.ZhuiJiaDic.Clear();
                    }
                }

                GoodsData rightGoodsData = GoodsManager.GetGoodsDataByDbID(equipInheritData.right_dbid, 0);
                if (rightGoodsData != null)
                {
                    rightGoodsData.Forge_level = equipInheritData.right_forge_level;
                    rightGoodsData.AppendPropLev = equipInheritData.right_zhuijia_level;
                    rightGoodsData.Jewellist = equipInheritData.right_jewells;
                    // The right item takes the reply's dictionary object itself rather than a copy
                    // of its entries.
                    rightGoodsData.ZhuiJiaDic = equipInheritData.right_zhuijia_props;
                }
            }
        }
    }
}
