/*
 * Declares a state contract of enter, per-update and exit callbacks.
 */
#pragma warning disable 1591
#pragma warning disable 612


namespace AldaRix.GameLogic
{
    public interface StateBase
    {
        void OnEnter();
        void OnUpdate();
        void OnExit();
    }
}
