namespace AldaRix.GameLogic
{
    /// <summary>
    /// Buttons of the goods tip that can be hidden.
    /// </summary>
    public enum GoodsTipsButtons
    {
        PetRecover
    }
}
