namespace AldaRix.GameCore
{
    public interface ActionBase
    {
        /// <summary>
        /// 调用动作函数（播放视频，发PB协议等
        /// </summary>
        void DoAction();

        /// <summary>
        /// 退出当前动作（清除掉一些动作状态信息（例如，当前准备修仙，但是发生了移动的时候，应该退出该动作）
        /// </summary>
        void ExitState();

        /// <summary>
        /// 触屏点击，被戴上修仙帽子，攻击怪物后死亡然后复活等
        /// </summary>
        void ReEnter();

        /// <summary>
        /// Returns the state the action leaves the sprite in once it ends.
        /// </summary>
        ActionState StateEnd();
    }
}
