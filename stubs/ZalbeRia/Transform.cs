// Stands in for the engine's managed API: the root scene component of a GameObject.
namespace ZalbeRia
{
    public class Transform : SceneComponent
    {
    }
}
