/*
 * Declares a void handler signature taking a sender and ExecWordsFilterEventArgs.
 */
namespace AldaRix.GameFramework.Logic
{
    public delegate void    CheckWordsResultEventHandler(object sender, ExecWordsFilterEventArgs args);
}
