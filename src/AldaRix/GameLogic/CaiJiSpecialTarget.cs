/*
 * Starts harvesting on a monster chosen by its role ID. ClickTarget stores the ID, and Execute
 * later calls CaiJi, which looks the ID up in Global.Data.SystemMonsters.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Grid;
using Server.Data;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 采集站定位对象
    /// </summary>
    public class CaiJiSpecialTarget : CaiJiBase
    {
        public override void Execute()
        {
            base.Execute();
            //遇到需要采集的目标
            CaiJi();
        }

        /// <summary>
        /// 点击目标
        /// </summary>
        /// <param name="roleId"></param>
        public void ClickTarget(long roleId)
        {
            targetRoleID = roleId;
        }

        public void CaiJi()
        {
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            MonsterData mData = null;
            // An ID missing from SystemMonsters does nothing. When it is present, the leader is
            // set to GroundSubState and harvest starts for that monster. If a sprite with the ID
            // is found, the leader is also rotated toward its coordinate.
            if (Global.Data.SystemMonsters.TryGetValue(targetRoleID, out mData))
            {
                leader.RoleAction.SetAction(GActions.GroundSubState);
                GameInstance.Game.SpriteStartCaiji(mData.RoleID);

                MonsterSprite mSprite = ObjectsManager.FindSprite(targetRoleID) as MonsterSprite;
                if (mSprite != null)
                {
                    leader.Rotation = MathUtils.GetRotationByTwoPoint(leader.Coordinate, mSprite.Coordinate, leader.Rotation);
                }
            }
        }

        public override void Clear()
        {
            base.Clear();
        }
    }
}
