using Server.Data;

namespace AldaRix.Network
{
    /// <summary>
    /// 当前登录角色的会话: the role the server logged in and whether play has started.
    /// </summary>
    public class Session
    {
        public RoleData roleData = null;
        public bool PlayGame = false;
        public string RoleName = "";

        /// <summary>
        /// Keeps the role across a hop between game server and cross server.
        /// </summary>
        public void CopyBasicInfo(Session other)
        {
            if (other == null)
            {
                return;
            }
            roleData = other.roleData;
            RoleName = other.RoleName;
        }

        public void Clear()
        {
            roleData = null;
            PlayGame = false;
            RoleName = "";
        }
    }
}
