using ZalbeRia;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 飞行类型
    /// </summary>
    public enum EFlyType
    {
        None = 0,
        Fly = 1,
        Falling = 2,
        Path = 3,
        Jump = 4,
    }

    /// <summary>
    /// 移动类型
    /// </summary>
    public enum EMoveType
    {
        /// <summary>
        /// Straight is 0, the default of an unset EMoveType.
        /// </summary>
        Straight = 0,
        ForceMove = 1,
        AssualtMove = 2,
        SkillMove = 3,
        Path2D = 4,
        Fly = 5,
        PathFly = 6,
        MoveAndMagic = 7,
        LinearMove = Straight,
    }

    /// <summary>
    /// 可推镜的相机控制器
    /// </summary>
    public interface IPushableCameraController
    {
        /// <summary>
        /// 基准距离
        /// </summary>
        float BaseDistance { get; }

        /// <summary>
        /// 推镜距离，设置时相对于--以自身朝向为轴的距离
        /// </summary>
        float PushDistance { get; set; }

        /// <summary>
        /// 推镜FOV角
        /// </summary>
        float PushFOV { get; set; }
    }
}
