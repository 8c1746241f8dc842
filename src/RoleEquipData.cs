using System.Collections.Generic;

/// <summary>
/// 聊天链接中装备的强化数据, kept while the player looks at a linked item.
/// </summary>
public class RoleEquipData
{
    public int nRoleID;

    public byte byForge_lv;

    public byte byZhuling_lv;

    public int nCategory;

    public Dictionary<int, double> enchant_props;
}
