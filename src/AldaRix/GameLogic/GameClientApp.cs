
/*
 * Declares an index-and-object-array callback and the client update stages, in their order.
 */
namespace AldaRix.GameLogic
{
    public delegate void IndexCallback(int index, object[] mObject);

    public enum UpdateGameStage
    {
        None = 0,
        UpdateApp,
        FastFollow,
        PSOCaching,
        LoadingScene,
        Finish,
    }
}
