/*
 * Provides a four-float value type with clamped linear interpolation and text output, plus helpers
 * that parse a comma-separated "a,b,c,d" string into it or into a Color.
 */
using System;
using ZalbeRia;

namespace AldaRix.GameCore
{
    /*
     * 四维向量
     * */
    public struct Vector4
    {
        public float a, b, c, d;

        public Vector4(float a, float b, float c, float d)
        {
            this.a = a; this.b = b; this.c = c; this.d = d;
        }
        static public Vector4 Lerp(Vector4 a, Vector4 b, float t)
        {
            // t is clamped to [0,1], so t 1.5 returns b exactly, and t 0.25 from 0 to 8 gives 2.
            t = Mathf.Clamp01(t);
            return new Vector4(a.a + (b.a - a.a) * t, a.b + (b.b - a.b) * t, a.c + (b.c - a.c) * t, a.d + (b.d - a.d) * t);
        }
        override public string ToString() { return String.Format("({0},{1},{2},{3})", a, b, c, d); }

    }

    public static class Vector4Util
    {
        public static Vector4 InitFromStr(string str)
        {
            Vector4 outv = new Vector4();
            string[] arr = str.Split(',');
            // Input with other than four parts returns all zeros. A part that fails to parse
            // leaves that component at 0, since TryParse writes 0 on failure.
            if (arr != null && arr.Length == 4)
            {
                float.TryParse(arr[0], out outv.a);
                float.TryParse(arr[1], out outv.b);
                float.TryParse(arr[2], out outv.c);
                float.TryParse(arr[3], out outv.d);
            }
            return outv;
        }

        /// <summary>
        /// Parses "r,g,b,a" into the colour, the same way as InitFromStr(string).
        /// </summary>
        public static void InitFromStr(this ref Color color, string str)
        {
            Vector4 v = InitFromStr(str);
            color = new Color(v.a, v.b, v.c, v.d);
        }
    }

}
