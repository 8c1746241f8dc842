// Stands in for the engine's managed API: one touch as the native side reports it.
namespace ZalbeRia
{
    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }
}
