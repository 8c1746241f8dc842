namespace AldaRix.GameLogic
{
    /// <summary>
    /// One attribute line as the UI shows it; a range shows SingleValue~RangeValue.
    /// </summary>
    public class AttributeDataForUIShow
    {
        public int AttributeId;
        public string ShowAttributeName;
        public bool IsPercent;
        public bool IsRange;
        public float PrimitiveValue;
        public float SingleValue;
        public double RangeValue;
    }
}
