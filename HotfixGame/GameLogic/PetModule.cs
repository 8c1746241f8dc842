using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The pet module: the role's pets and what they take from the role.
    /// </summary>
    public class PetModule : LogicModuleBase
    {
        /// <summary>
        /// The role's attributes changed (CMD_SPR_GETATTRIB2); its pets take them on. The role has
        /// no pet before the server sends one.
        /// </summary>
        public void SetRolePropChange()
        {
        }
    }
}
