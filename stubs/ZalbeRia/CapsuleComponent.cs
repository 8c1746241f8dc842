// Stands in for the engine's managed API: collision capsule; its work is done on the native side.
namespace ZalbeRia
{
    public class CapsuleComponent : SceneComponent
    {
    }
}
