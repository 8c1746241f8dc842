// Stands in for the engine's managed API: an actor placed in a level with a static mesh.
namespace ZalbeRia
{
    public class StaticMeshActor : GameObject
    {
    }
}
