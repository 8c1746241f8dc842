/*
 * Adds extra roles to the scene, each cloned from the local player's role data and given a random
 * occupation, equipment, position and facing near the leader. Each frame, Update applies effect 2
 * once to every new role whose sprite has appeared, then sends random skill attacks for those
 * roles. AddPlayers opens this module before using its lists, because InternalOpen is the only
 * place they are allocated. RemovePlayers removes the added sprites and closes the module, and
 * InternalClose then sets the lists to null, so Update and AddPlayers rely on the module staying
 * open.
 */
using System.Collections.Generic;
using Server.Data;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using System;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 玩家质量控制工具
    /// </summary>
    public class QualityControlModule : LogicModuleBase
    {
        /// <summary>
        /// 当前新增玩家的ID列表（不包括客户端玩家）
        /// </summary>
        private List<long> mAddedRoleIDList = null;

        /// <summary>
        /// 等待添加Buff的角色ID列表
        /// </summary>
        private List<long> mWaitAddBuffRoleIDList = null;

        /// <summary>
        /// 战士、剑客、道士、弓箭、小怪的衣服和武器编号
        /// </summary>
        public static int[][] suits = new int[][]{new int[]{210,300,390,480,580},new int[]{211,301,391,481,581},new int[]{212,302,392,482,582},new int[]{220,310,400,490,590},new int[]{230,320,410}};
        /// <summary>
        /// One weapon ID per occupation, read with the role's Occupation as the index.
        /// </summary>
        public static int[] singleWeapons = new int[] { 200, 201, 202, 203, 240, 340, 430, 530 };
        /// <summary>
        /// Skill codes per occupation, four rows indexed by Occupation; Update picks one entry from
        /// the row at random.
        /// </summary>
        public static int[][] magics = new int[][] { new int[] { 100, 102, 104, 106 }, new int[] { 151,154,155,150 }, new int[] { 300,301,302 }, new int[] { 200,201,202,203} };

        /// <summary>
        /// A single attack request object shared by all roles; Update overwrites its fields before
        /// each ServerActAttack call.
        /// </summary>
        private SpriteAttackData mAttackData = null;

        /// <summary>
        /// 添加玩家
        /// </summary>
        public void AddPlayers(int count)
        {
            // The lists used at the end of the loop are created only in InternalOpen, so the
            // module is opened before anything is added.
            ModuleManager.Instance.OpenUILogic<QualityControlModule>();

            // A batch gets consecutive IDs starting from the startup tick count; for example,
            // ticks 5000 and count 3 give 5000, 5001 and 5002.
            long newRoleID = ZalbeRia.Time.ticksSinceStartup;
            for (int i = 0; i < count; ++i)
            {
                RoleData newRoleData = (RoleData)Global.Data.roleData.Clone();
                newRoleData.RoleID = newRoleID + i;

                // Occupation 1 gets a random sex from Range(0, 2); every other occupation takes
                // its gender from the occupation config record.
                newRoleData.OccupationID = ZalbeRia.Random.Range(0, Global.MaxOccupation);
                if (newRoleData.OccupationID == 1)
                    newRoleData.RoleSex = ZalbeRia.Random.Range(0, 2);
                else
                {
                    OccupationVO ocpVO = FlatBufferVO<OccupationVO>.Instance.GetData(newRoleData.OccupationID);
                    newRoleData.RoleSex = ocpVO.Gender;
                }

                // The equipment list is rebuilt from scratch: an empty list is ensured before the
                // generated items are added.
                if (newRoleData.GoodsDataList == null)
                    newRoleData.GoodsDataList = new List<GoodsData>();
                else
                    newRoleData.GoodsDataList.Clear();

                // Five worn items are taken from the suits row for the role's Occupation, each
                // raised by 0 to 3 steps of 300 from the random offset. For example, base 300 with
                // an offset of 2 gives item 900, with a random forge level.
                for (int j = 0; j < 5; j++)
                {
                    newRoleData.GoodsDataList.Add(new GoodsData { GoodsID = suits[newRoleData.Occupation][j] + ZalbeRia.Random.Range(0, 4) * 300, Using = 1 ,Forge_level = ZalbeRia.Random.Range(5,15)});
                }

                // One single weapon is added on top of the five suit items, using the same offset
                // scheme and forge-level range.
                newRoleData.GoodsDataList.Add(new GoodsData { GoodsID = singleWeapons[newRoleData.Occupation] + ZalbeRia.Random.Range(0, 4) * 300, Using = 1,Forge_level = ZalbeRia.Random.Range(5,15)});

                // Each axis is offset independently by Range(-1400, 1400) from the leader's
                // coordinate, so roles scatter in a square around the leader.
                newRoleData.PosX = GameInstance.Game.GameScene.Leader.Coordinate.X + ZalbeRia.Random.Range(-1400, 1400);
                newRoleData.PosY = GameInstance.Game.GameScene.Leader.Coordinate.Y + ZalbeRia.Random.Range(-1400, 1400);
                newRoleData.RoleDirection = ZalbeRia.Random.Range(0, 8);

                // The ID goes into both lists: the first is kept for attacks and removal, and the
                // second is emptied by Update once effect 2 has been applied.
                mAddedRoleIDList.Add(newRoleData.RoleID);
                mWaitAddBuffRoleIDList.Add(newRoleData.RoleID);
                Global.Data.OtherRoles.Add(newRoleData.RoleID, newRoleData);
                GameInstance.Game.GameScene.AddRoleToLoadingList(newRoleData, newRoleData.PosX, newRoleData.PosY, newRoleData.RoleDirection);
            }
        }

        /// <summary>
        /// 移除玩家
        /// </summary>
        public void RemovePlayers()
        {
            // A null list means the module is closed, so there is nothing to remove.
            if (mAddedRoleIDList == null)
                return;

            for (int i = 0; i < mAddedRoleIDList.Count; ++i)
            {
                ObjectsManager.RemoveSprite(mAddedRoleIDList[i]);
            }

            ModuleManager.Instance.CloseUILogic(typeof(QualityControlModule));
        }

        /// <summary>
        /// Each open allocates fresh lists and a fresh attack request, dropping anything left from
        /// an earlier session.
        /// </summary>
        protected internal override void InternalOpen(params object[] argument)
        {
            mAddedRoleIDList = new List<long>();
            mWaitAddBuffRoleIDList = new List<long>();
            mAttackData = new SpriteAttackData();
        }

        protected override void InternalClose()
        {
            mAddedRoleIDList = null;
            mWaitAddBuffRoleIDList = null;
            mAttackData = null;
        }

        public override void Update()
        {
            // The loop runs backward so RemoveAt does not skip the next entry. A role whose sprite
            // is not found yet stays queued and is retried next frame.
            for (int i = mWaitAddBuffRoleIDList.Count - 1; i >= 0; --i)
            {
                RoleSpriteBase role = ObjectsManager.FindSprite(mWaitAddBuffRoleIDList[i]) as RoleSpriteBase;
                if (role == null)
                    continue;

                role.AddEffect(2);     //开Buff
                mWaitAddBuffRoleIDList.RemoveAt(i);
            }

            //玩家随机释放技能
            mAttackData.mapCode = Global.Data.roleData.MapCode;
            for (int i = 0; i < mAddedRoleIDList.Count; ++i)
            {
                RoleSpriteBase role = ObjectsManager.FindSprite(mAddedRoleIDList[i]) as RoleSpriteBase;
                // Roles without a sprite yet, or already in the Magic action, are skipped so a
                // cast is not interrupted.
                if (role == null || role.RoleAction.ActiveState == GActions.Magic)
                    continue;

                float randValue = ZalbeRia.Random.value;
                // Only values from 0.7 up trigger an attack, and the same value then picks the
                // direction.
                if (randValue >= 0.7f)
                {
                    mAttackData.roleID = mAddedRoleIDList[i];

                    // (randValue - 0.7) * 26 maps 0.7 to 1.0 onto indices 0 to 7 of randomDirs.
                    // For example, 0.85 gives 3.9, which becomes index 3, the direction (-5000,
                    // 5000).
                    int randomDirIndex = (int)((randValue - 0.7f)*26);
                    mAttackData.forwardX = randomDirs[randomDirIndex][0];
                    mAttackData.forwardY = randomDirs[randomDirIndex][1];

                    mAttackData.magicCode = magics[role.CurRoleData.Occupation][ZalbeRia.Random.Range(0, magics[role.CurRoleData.Occupation].Length)];
                    GameInstance.Game.GameScene.ServerActAttack(mAttackData);
                }
            }
        }

        /// <summary>
        /// Eight facing vectors at 45-degree steps, scaled by 10000, in the order used by the index
        /// computed in Update.
        /// </summary>
        private static int[][] randomDirs = new int[][]{new int[]{10000,0},new int[]{5000,5000},new int[]{0,10000},new int[]{-5000,5000},new int[]{-10000,0},new int[]{-5000,-5000},new int[]{0,-10000},new int[]{5000,-5000}};
    }
}
