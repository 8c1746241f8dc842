namespace AldaRix.GameLogic
{
    /// <summary>
    /// Keys the joystick view reacts to.
    /// </summary>
    public enum KeyEnum
    {
        C,
        J
    }
}
