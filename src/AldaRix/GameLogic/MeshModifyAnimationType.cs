/*
 * Enumerates mesh modify targets; MESHMODIFY_NONE is 2, not 0.
 */
namespace AldaRix.GameLogic
{
    public enum MeshModifyAnimationType
    {
        MESHMODIFY_BODY = 0,
        MESHMODIFY_FACE,
        MESHMODIFY_NONE,
    }
}
