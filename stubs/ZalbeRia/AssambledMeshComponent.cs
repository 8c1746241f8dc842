// Stands in for the engine's managed API: mesh component assembled from parts; its work is done on the native side.
namespace ZalbeRia
{
    public class AssambledMeshComponent : MeshComponent
    {
    }
}
