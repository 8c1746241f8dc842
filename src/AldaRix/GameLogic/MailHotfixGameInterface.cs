/*
 * Declares an empty mail interface class with no members.
 */
using AldaRix.GameFramework;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class MailHotfixGameInterface
    {
    }
}
