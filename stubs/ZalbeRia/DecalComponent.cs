// Stands in for the engine's managed API: decal component; its work is done on the native side.
namespace ZalbeRia
{
    public class DecalComponent : SceneComponent
    {
    }
}
