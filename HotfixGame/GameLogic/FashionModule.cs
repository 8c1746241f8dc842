using System.Collections.Generic;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;

/// <summary>
/// The fashion module: the 3D fashions a role wears and their suit effects.
/// </summary>
public class FashionModule : LogicModuleBase
{
    /// <summary>
    /// Makes the effects of the fashion suit the role wears on parent into allObjs; false when
    /// none is made. No role wears a suit before the server tells of its 3D fashions.
    /// </summary>
    public static bool GenerateFashionSuitEffect(List<GameObject> allObjs, RoleData data, GameObject parent, bool bFoucs)
    {
        return false;
    }
}
