// Stands in for the engine's managed API: camera component; its work is done on the native side.
namespace ZalbeRia
{
    public class Camera : SceneComponent
    {
    }
}
