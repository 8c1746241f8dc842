// Stands in for the engine's managed API: collision channels the game traces and responds on.
namespace ZalbeRia
{
    public static class LayerMask
    {
        public const int Ground = 0;
        public const int Sprite = 2;
        public const int LeaderTrigger = 14;
        /// <summary>
        /// A mask already: the camera channel's bit.
        /// </summary>
        public const int CameraLayerCollision = 1 << 4;
    }
}
