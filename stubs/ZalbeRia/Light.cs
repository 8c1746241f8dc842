// Stands in for the engine's managed API: base of light components.
namespace ZalbeRia
{
    public class Light : SceneComponent
    {
    }
}
