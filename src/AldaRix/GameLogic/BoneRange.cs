namespace AldaRix.GameLogic
{
    /// <summary>
    /// Slider ranges of one morph bone: each range holds six numbers, the x, y, z at weight 0
    /// followed by the x, y, z at weight 1.
    /// </summary>
    public class BoneRange
    {
        public float[] positionRange;
        public float[] ratateRange;
        public float[] scaleRange;
    }
}
