using System.Globalization;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Colour text helpers: "RRGGBB" hex text to a colour and back.
    /// </summary>
    public static class NGUIText
    {
        /// <summary>
        /// Reads the six hex digits at offset as an opaque colour; bad digits read as 0.
        /// </summary>
        public static Color ParseColor24(string text, int offset)
        {
            int r = HexByte(text, offset);
            int g = HexByte(text, offset + 2);
            int b = HexByte(text, offset + 4);
            return new Color(r / 255f, g / 255f, b / 255f, 1f);
        }

        public static string EncodeColor24(Color c)
        {
            int i = 0xFFFFFF & (EncodeByte(c.r) << 16 | EncodeByte(c.g) << 8 | EncodeByte(c.b));
            return i.ToString("X6");
        }

        private static int HexByte(string text, int offset)
        {
            int value;
            if (text == null || offset + 2 > text.Length || !int.TryParse(text.Substring(offset, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                return 0;
            return value;
        }

        private static int EncodeByte(float v)
        {
            int i = (int)(v * 255f + 0.5f);
            return i < 0 ? 0 : (i > 255 ? 255 : i);
        }
    }
}
