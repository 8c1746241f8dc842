/// <summary>
/// The systems the server has closed for every role, whatever their level and tasks.
/// </summary>
public class SystemServerLimitVO
{
    /// <summary>
    /// Whether the server has closed the system; SystemOpen then reads it as not open. No system
    /// is closed until the server closes one.
    /// </summary>
    public static bool IsSystemServerLimit(int id)
    {
        return false;
    }
}
