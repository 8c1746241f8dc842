/*
 * Holds role ID arrays grouped by server, each Roledata pairing a server ID with its roles.
 */
namespace AldaRix.GameLogic
{
    public class LoginServerRoleInfoDataEx
    {
        public Roledata[] roleData { get; set; }
    }

    public class Roledata
    {
        public Roleid[] roleIDs { get; set; }

        public int serverID { get; set; }
    }
}
