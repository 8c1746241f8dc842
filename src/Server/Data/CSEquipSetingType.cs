/*
 * Equipment setting kinds start at 1, so the default value 0 matches no member.
 */
namespace Server.Data
{
    public enum CSEquipSetingType
    {
        TouKui = 1,
        ShiZhuang
    }
}
