// Stands in for the engine's managed API: component that shows a UI widget in the world; its work is done on the native side.
namespace ZalbeRia
{
    public class TMWidgetComponent : SceneComponent
    {
    }
}
