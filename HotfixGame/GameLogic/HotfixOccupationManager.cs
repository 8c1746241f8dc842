using AldaRix.GameCore;
using AldaRix.GameLogic;

/// <summary>
/// The occupations' bare bodies: for each occupation a row of OccupationParam, holding one set of
/// body parts after another (the default set first), each by sex.
/// </summary>
public class HotfixOccupationManager
{
    /// <summary>
    /// The asset of one part of a set; groupIndex counts the sets of all occupations in turn
    /// (occupation * EquipPart.Count + set). "NONE" leaves the part bare.
    /// </summary>
    public static string GetNakePartNames(int sex, int groupIndex, int partIndex)
    {
        int count = (int)RoleLoaderData.EquipPart.Count;
        return OccupationParamConfigVO.GetVoByOccEnum(groupIndex / count).GetEquipName(sex, groupIndex % count, partIndex);
    }

    /// <summary>
    /// Whether a set shows the face and the hair.
    /// </summary>
    public static bool[] GetPartIndex(int sex, int groupIndex)
    {
        int count = (int)RoleLoaderData.EquipPart.Count;
        return OccupationParamConfigVO.GetVoByOccEnum(groupIndex / count).GetFaceHair(sex, groupIndex % count);
    }
}
