/*
 * Seven scale-axis choices, with XYZ as the zero default.
 */
namespace ZalbeRia
{
    public enum BoneScaleType
    {
        XYZ,
        X,
        Y,
        Z,
        XY,
        YZ,
        XZ
    }
}
