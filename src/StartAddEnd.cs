/// <summary>
/// One daily time window, as seconds since midnight.
/// </summary>
public class StartAddEnd
{
    public int istartTime;
    public int iendTime;
}
