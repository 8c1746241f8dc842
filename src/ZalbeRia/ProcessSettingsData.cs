/*
 * Bundles a colour-grading setup. It holds white temperature and tint, a shadow maximum and a
 * highlight minimum, and saturation, contrast, gamma, gain and offset as Vector4 values, both for
 * the whole image and separately for shadows, midtones and highlights. The constructor fills
 * default values, and Lerp blends two setups field by field, so one t can drive a transition
 * between grades.
 */
using System.Runtime.CompilerServices;
using AldaRix.GameCore;

namespace ZalbeRia
{
    public struct ProcessSettingsData
    {
        public float WhiteTemp;
        public float WhiteTint;
        public float ColorCorrectionHighlightsMin;
        public float ColorCorrectionShadowsMax;

        public Vector4 ColorSaturation;
        public Vector4 ColorContrast;
        public Vector4 ColorGamma;
        public Vector4 ColorGain;
        public Vector4 ColorOffset;

        public Vector4 ColorSaturationShadows;
        public Vector4 ColorContrastShadows;
        public Vector4 ColorGammaShadows;
        public Vector4 ColorGainShadows;
        public Vector4 ColorOffsetShadows;

        public Vector4 ColorSaturationMidtones;
        public Vector4 ColorContrastMidtones;
        public Vector4 ColorGammaMidtones;
        public Vector4 ColorGainMidtones;
        public Vector4 ColorOffsetMidtones;

        public Vector4 ColorSaturationHighlights;
        public Vector4 ColorContrastHighlights;
        public Vector4 ColorGammaHighlights;
        public Vector4 ColorGainHighlights;
        public Vector4 ColorOffsetHighlights;

        /// <summary>
        /// Because this is a struct, new ProcessSettingsData() with no argument bypasses this
        /// constructor and leaves every field zero, including a white temperature of 0. Pass an
        /// argument, as in new ProcessSettingsData(true), to get the values below.
        /// </summary>
        public ProcessSettingsData (bool t = true)
        {
            WhiteTemp = 6500.0f;
            WhiteTint = 0.0f;
            ColorCorrectionShadowsMax = 0.09f;
            ColorCorrectionHighlightsMin = 0.5f;

            // Each block below follows the same pattern: 1 in all four components for saturation,
            // contrast, gamma and gain, and 0 for offset.
            ColorSaturation = new Vector4 (1f, 1f, 1f, 1f);
            ColorContrast = new Vector4 (1f, 1f, 1f, 1f);
            ColorGamma = new Vector4 (1f, 1f, 1f, 1f);
            ColorGain = new Vector4 (1f, 1f, 1f, 1f);
            ColorOffset = new Vector4 (0f, 0f, 0f, 0f);

            ColorSaturationShadows = new Vector4 (1f, 1f, 1f, 1f);
            ColorContrastShadows = new Vector4 (1f, 1f, 1f, 1f);
            ColorGammaShadows = new Vector4 (1f, 1f, 1f, 1f);
            ColorGainShadows = new Vector4 (1f, 1f, 1f, 1f);
            ColorOffsetShadows = new Vector4 (0f, 0f, 0f, 0f);

            ColorSaturationMidtones = new Vector4 (1f, 1f, 1f, 1f);
            ColorContrastMidtones = new Vector4 (1f, 1f, 1f, 1f);
            ColorGammaMidtones = new Vector4 (1f, 1f, 1f, 1f);
            ColorGainMidtones = new Vector4 (1f, 1f, 1f, 1f);
            ColorOffsetMidtones = new Vector4 (0f, 0f, 0f, 0f);

            ColorSaturationHighlights = new Vector4 (1f, 1f, 1f, 1f);
            ColorContrastHighlights = new Vector4 (1f, 1f, 1f, 1f);
            ColorGammaHighlights = new Vector4 (1f, 1f, 1f, 1f);
            ColorGainHighlights = new Vector4 (1f, 1f, 1f, 1f);
            ColorOffsetHighlights = new Vector4 (0f, 0f, 0f, 0f);
        }

        /// <summary>
        /// Prints only WhiteTemp, ColorSaturation and ColorGamma, comma-separated, so two setups
        /// that differ in any other field print identically.
        /// </summary>
        public override string ToString ()
        {
            return string.Format ("{0},{1},{2}", WhiteTemp, ColorSaturation.ToString (), ColorGamma.ToString ());
        }

        /// <summary>
        /// Interpolates every field with the same t; any clamping of t is left to Mathf.Lerp and
        /// Vector4.Lerp. Example: a WhiteTemp of 6500 in a and 5500 in b with t = 0.5 gives 6000,
        /// and each Vector4 component blends the same way.
        /// </summary>
        public static ProcessSettingsData Lerp (ProcessSettingsData a, ProcessSettingsData b, float t)
        {
            // Starts zeroed, but all 24 fields are assigned below, so nothing from this initial
            // value survives.
            ProcessSettingsData res = new ProcessSettingsData ();

            res.WhiteTemp = Mathf.Lerp (a.WhiteTemp, b.WhiteTemp, t);
            res.WhiteTint = Mathf.Lerp (a.WhiteTint, b.WhiteTint, t);
            res.ColorCorrectionShadowsMax = Mathf.Lerp (a.ColorCorrectionShadowsMax, b.ColorCorrectionShadowsMax, t);
            res.ColorCorrectionHighlightsMin = Mathf.Lerp (a.ColorCorrectionHighlightsMin, b.ColorCorrectionHighlightsMin, t);

            res.ColorSaturation = Vector4.Lerp (a.ColorSaturation, b.ColorSaturation, t);
            res.ColorContrast = Vector4.Lerp (a.ColorContrast, b.ColorContrast, t);
            res.ColorGamma = Vector4.Lerp (a.ColorGamma, b.ColorGamma, t);
            res.ColorGain = Vector4.Lerp (a.ColorGain, b.ColorGain, t);
            res.ColorOffset = Vector4.Lerp (a.ColorOffset, b.ColorOffset, t);

            res.ColorSaturationShadows = Vector4.Lerp (a.ColorSaturationShadows, b.ColorSaturationShadows, t);
            res.ColorContrastShadows = Vector4.Lerp (a.ColorContrastShadows, b.ColorContrastShadows, t);
            res.ColorGammaShadows = Vector4.Lerp (a.ColorGammaShadows, b.ColorGammaShadows, t);
            res.ColorGainShadows = Vector4.Lerp (a.ColorGainShadows, b.ColorGainShadows, t);
            res.ColorOffsetShadows = Vector4.Lerp (a.ColorOffsetShadows, b.ColorOffsetShadows, t);

            res.ColorSaturationMidtones = Vector4.Lerp (a.ColorSaturationMidtones, b.ColorSaturationMidtones, t);
            res.ColorContrastMidtones = Vector4.Lerp (a.ColorContrastMidtones, b.ColorContrastMidtones, t);
            res.ColorGammaMidtones = Vector4.Lerp (a.ColorGammaMidtones, b.ColorGammaMidtones, t);
            res.ColorGainMidtones = Vector4.Lerp (a.ColorGainMidtones, b.ColorGainMidtones, t);
            res.ColorOffsetMidtones = Vector4.Lerp (a.ColorOffsetMidtones, b.ColorOffsetMidtones, t);

            res.ColorSaturationHighlights = Vector4.Lerp (a.ColorSaturationHighlights, b.ColorSaturationHighlights, t);
            res.ColorContrastHighlights = Vector4.Lerp (a.ColorContrastHighlights, b.ColorContrastHighlights, t);
            res.ColorGammaHighlights = Vector4.Lerp (a.ColorGammaHighlights, b.ColorGammaHighlights, t);
            res.ColorGainHighlights = Vector4.Lerp (a.ColorGainHighlights, b.ColorGainHighlights, t);
            res.ColorOffsetHighlights = Vector4.Lerp (a.ColorOffsetHighlights, b.ColorOffsetHighlights, t);

            return res;
        }
    }
}
