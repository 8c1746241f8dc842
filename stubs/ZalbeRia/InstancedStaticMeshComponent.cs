// Stands in for the engine's managed API: instanced static mesh component; its work is done on the native side.
namespace ZalbeRia
{
    public class InstancedStaticMeshComponent : StaticMeshComponent
    {
    }
}
