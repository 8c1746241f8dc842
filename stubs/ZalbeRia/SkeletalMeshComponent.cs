// Stands in for the engine's managed API: skeletal mesh component; its work is done on the native side.
namespace ZalbeRia
{
    public class SkeletalMeshComponent : MeshComponent
    {
    }
}
