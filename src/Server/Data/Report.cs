namespace Server.Data
{
    using ProtoBuf;

    /// <summary>
    /// 是否注册道行
    /// </summary>
    [ProtoContract]
    public class CSReportInitGame
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        [ProtoMember(1)]
        public string userId;
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(2)]
        public long roleId;
        /// <summary>
        /// 功能ID
        /// </summary>
        [ProtoMember(3)]
        public string strReport;
    }

    /// <summary>
    /// 解决老后台的code
    /// </summary>
    [ProtoContract]
    public class ReportCreateRole
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        [ProtoMember(1)]
        public string userId;
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(2)]
        public long roleId;
        /// <summary>
        /// 功能ID
        /// </summary>
        [ProtoMember(3)]
        public string strReport;
    }
    /// <summary>
    /// 推送版本 Client -> gameServer 单机协议。增量时无此协议
    /// </summary>
    [ProtoContract]
    public class CSPushVersionReq
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleID;
        /// <summary>
        /// 代码版本
        /// 第一个C++的dll版本 int()，第二个Lua版本 int()
        /// </summary>
        [ProtoMember(2)]
        public int codeRevision;
        /// <summary>
        /// 主执行文件版本
        /// MapEditor.exe downsp版本号
        /// </summary>
        [ProtoMember(3)]
        public string mainExeVer;
        /// <summary>
        /// 资源版本
        /// 现行res版本号
        /// </summary>
        [ProtoMember(4)]
        public string resVer;
        /// <summary>
        /// 与Tlog对应的版本号，
        /// </summary>
        [ProtoMember(5)]
        public string appVersionForTLog;

        /// <summary>
        /// 角色types.SpriteType.存储分线ID，全量必须传sprite.RoleSprite.LineIndex，forceupdate必须传0
        /// </summary>
        [ProtoMember(6)]
        public int index;
    }

    /// <summary>
    /// gameServer -> Client 单机协议
    /// </summary>
    [ProtoContract]
    public class SCPushVersionRsp
    {
        /// <summary>
        /// 代码版本, 应为0
        /// 目前之后c++的dll版本 int()
        /// </summary>
        [ProtoMember(1)]
        public int codeVersion;
        /// <summary>
        /// 主执行文件版本
        /// </summary>
        [ProtoMember(2)]
        public int needMainExeVer;
        /// <summary>
        /// 资源版本
        /// </summary>
        [ProtoMember(3)]
        public int needResVer;
    }
}
