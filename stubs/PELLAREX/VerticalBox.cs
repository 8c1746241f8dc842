// Stands in for the engine's managed API: panel that stacks its children vertically; the native side draws it.
namespace PELLAREX
{
    public class VerticalBox : BasePanel
    {
    }
}
