namespace AldaRix.SDKManagement
{
    /// <summary>
    /// One of the player's roles on a server, from the login server's role list.
    /// </summary>
    public class TMServerRoleInfo
    {
        public int roleId;
        public string roleName;
        public int occ;
        public int roleLevel;
        public long lastLoginTime;
        public long combat;
        public int totalPay;
        public int monthPay;
    }
}
