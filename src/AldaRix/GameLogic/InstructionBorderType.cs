namespace AldaRix.GameLogic
{
    /// <summary>
    /// Border of a widget, as TMTools.CalculateWidgetBorderPosition takes it (0 to 3).
    /// </summary>
    public enum InstructionBorderType
    {
        Right = 0,
        Up,
        Down,
        Left
    }
}
