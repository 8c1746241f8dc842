// Stands in for the engine's managed API: the event kind the engine passes with a key.
namespace ZalbeRia
{
    public enum KeyEventType
    {
        DOWN = 0,
    }
}
