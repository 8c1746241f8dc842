// Stands in for the engine's managed API: text block; the native side draws it.
namespace PELLAREX
{
    public class TextBlock : Widget
    {
    }
}
