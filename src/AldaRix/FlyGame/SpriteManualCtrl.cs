/*
 * Declares the flying-game stage and monster states, plus a path-modifier contract whose methods
 * adjust 2D grid or 3D targets and paths in place.
 */
using System.Collections.Generic;
using ZalbeRia;

namespace AldaRix.FlyGame
{
    /// <summary>
    /// 游戏阶段
    /// </summary>
    public enum GameStage
    {
        /// <summary>
        /// Finished is zero, so an unset GameStage reads as Finished.
        /// </summary>
        Finished = 0,
        Playing = 1,
    }

    /// <summary>
    /// 飞行怪物状态
    /// </summary>
    public enum FlyMonsterState
    {
        Birth = 0,  //出生
        Normal,  //普通飞行
        Suicide,    //自杀式飞行
        Dead,       //丧失摧毁目标功能,死亡
    }
}

namespace AldaRix.GameCore
{
    public interface IPathModifier
    {
        void Modify2DTarget(ref Grid.Point targetCoord);
        void Modify2DPath(List<Grid.ANode> coordPathInOut);

        void Modify3DTarget(ref Vector3 targetCoord);
        void Modify3DPath(List<Vector3> airPathInOut);
    }
}
