// Stands in for the engine's managed API: how a UI animation plays.
namespace PELLAREX
{
    public enum EUMGSequencePlayMode
    {
        Forward,
    }
}
