// Stands in for the engine's managed API: object flags; None is 0.
namespace ZalbeRia
{
    public enum HideFlags
    {
        None = 0,
    }
}
