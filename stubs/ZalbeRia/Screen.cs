// Stands in for the engine's managed API: the viewport size. The stand-in draws to no window, so
// it answers a fixed 1920x1080 viewport; Game_Width/Game_Height are the UI's design size, the
// 1334x750 that the game's layout code scales from.
namespace ZalbeRia
{
    public static class Screen
    {
        public static int Game_Width = 1334;
        public static int Game_Height = 750;

        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
    }
}
