namespace AldaRix.GameLogic
{
    /// <summary>
    /// Fashion3DVO.Type: the part a fashion item dresses. Weapons are 4 to 6 (WeaponLoadData,
    /// WeaponResLoader) and HunQi is 9 (HunQiResourceLoader); the other numbers keep the order
    /// the callers compare in.
    /// </summary>
    public enum Fashion3DType
    {
        Upper_Clothing = 1,
        Lower_Clothing = 2,
        Foot = 3,
        Weapon_Left = 4,
        Weapon_Right = 5,
        Weapon = 6,
        Wing = 7,
        Body_Wing = 8,
        HunQi = 9,
        BeginChangeBody = 10,
        EndChangeBody = 19,

        BeginWeapon = Weapon_Left,
        EndWeapon = Weapon,
    }
}
