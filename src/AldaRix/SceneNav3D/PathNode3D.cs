namespace AldaRix.SceneNav3D
{
    /// <summary>
    /// 路径结点：AStart3DPathFinder找到的路径上的一个格子及其估算高度。
    /// </summary>
    public struct PathNode3D
    {
        public ushort gridX;
        public ushort gridY;
        /// <summary>
        /// 估算高度。
        /// </summary>
        public short coordZ;
        /// <summary>
        /// 高度类型：0 自由，1 贴底，2 贴顶。
        /// </summary>
        public byte heightType;
    }
}
