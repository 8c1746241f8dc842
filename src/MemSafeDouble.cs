/// <summary>
/// Holds a double in one private field, read and written unchanged through Value.
/// </summary>
public class MemSafeDouble
{
    private double mCalcVal;

    public MemSafeDouble(double value = 0.0)
    {
        Value = value;
    }

    public double Value
    {
        get
        {
            return mCalcVal;
        }
        set
        {
            mCalcVal = value;
        }
    }
}
