// Stands in for the engine's managed API: 8-bit RGBA colour, laid out as the native side reads it.
using System.Runtime.InteropServices;

namespace ZalbeRia
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }
}
