// Stands in for the engine's managed API: component that holds a child actor; its work is done on the native side.
namespace ZalbeRia
{
    public class ChildActorComponent : SceneComponent
    {
    }
}
