/*
 * Holds int result codes for name checks and role creation.
 */
#pragma warning disable 1591
#pragma warning disable 612


namespace AldaRix.Network
{
    /// <summary>
    /// 错误码
    /// </summary>
    public static class NameErrorCodes
    {
        /// <summary>
        /// Success is 1 rather than 0, and failures are negative; -1, -5 and -6 have no constant
        /// here.
        /// </summary>
        public const int ErrorSuccess = 1; ///< 成功
        public const int ErrorServerDisabled = -2; ///< 没有权限
        public const int ErrorInvalidCharacter = -3; ///< 包含不能被识别的特殊字符、空格、等
        public const int ErrorNameHasBeUsed = -4; ///< 名字重复
        public const int ErrorCreateLimite = -7;///< 玩家已达到创建上限
        public const int ErrorPlayerMax = -8;///< 玩家已达到创建上限
        public const int ErrorServerID = -9; ///<服务器分区错误
    }


}
