// Stands in for the engine's managed API: sound source component; its work is done on the native side.
namespace ZalbeRia
{
    public class CriAtomComponent : SceneComponent
    {
    }
}
