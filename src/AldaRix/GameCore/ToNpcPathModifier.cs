using System;
using AldaRix.GameLogic;
using AldaRix.Grid;
using AldaRix.GameFramework;


namespace AldaRix.GameCore
{
    /// <summary>
    /// 用于寻路过程中，NPC寻路偏移处理
    /// </summary>
    public class ToNpcPathModifier : IPathModifier
    {
        /// <summary>
        /// NPC Id
        /// </summary>
        int mNpcId = 0;

        /// <summary>
        /// 地图编号
        /// </summary>
        int mMapCode = 0;

        /// <summary>
        /// 构造偏移模型
        /// </summary>
        /// <param name="mapCode">地图编号</param>
        /// <param name="npcID">NPC Id</param>
        public ToNpcPathModifier(int mapCode, int npcID)
        {
            // Only the ids are kept; the NPC's map entry and info are looked up again on each
            // call.
            mNpcId = npcID;
            mMapCode = mapCode;
        }

        /// <summary>
        /// 格子寻路偏移处理
        /// </summary>
        /// <param name="coordPathInOut"></param>
        public void Modify2DPath(System.Collections.Generic.List<ANode> coordPathInOut)
        {
            if (coordPathInOut.Count <= 1) return;

            MapNPCVO npc = ConfigMap.GetMapNPC(mMapCode, mNpcId);
            NPCInfoVO info = FlatBufferVO<NPCInfoVO>.Instance.GetData(mNpcId);

            // Without map and info data for the NPC, the path is left as it is.
            if (npc == null || info == null) return;

            // This method acts only when Turn is nonzero, while Modify2DTarget acts only when Turn
            // is zero or below.
            if (info.Turn == 0) return;

            var target = coordPathInOut[coordPathInOut.Count - 1];
            var fromTarget = coordPathInOut[coordPathInOut.Count - 2];

            int dx = target.x - fromTarget.x;
            int dy = target.y - fromTarget.y;

            double l = System.Math.Sqrt(dx * dx + dy * dy);

            // l is the length of the final segment. When it is no longer than TalkDisMin, the last
            // node is dropped and the path ends one node early.
            if (l <= info.TalkDisMin)  //直接删点,靠近NPC
            {
                coordPathInOut.RemoveAt(coordPathInOut.Count - 1);
            }
            else
            {
                // Example: with TalkDisMin 50 and TalkDis 150, a final segment of 200 is within
                // 350. The last node is then pulled back along the segment by a random distance
                // between 50 and 150, and a pick of 100 halves the segment.
                if (l <= info.TalkDis + 200)
                {
                    double offsetDis = ZalbeRia.Random.Range(info.TalkDisMin, info.TalkDis);
                    target.x = (int)(target.x - dx * offsetDis / l);  //可直接走
                    target.y = (int)(target.y - dy * offsetDis / l);
                }
                else {


                    #region  选出合适的点(也可直接指定点,但不够智能,会造成尽可能靠近目标点)

                    int checkCount = 8;  //尝试次数

                    float npcAngle = info.Npcangle * ZalbeRia.Mathf.Deg2Rad;

                    // Unit vector from the last node back toward the previous one.
                    double fX = -dx / l, fY = -dy / l;  //NPC朝向


                    while (checkCount > 0)
                    {
                        int offsetDis = ZalbeRia.Random.Range(info.TalkDisMin, info.TalkDis);
                        float offectAngle = ZalbeRia.Random.Range(-npcAngle, npcAngle);

                        //目标朝向
                        float cos = ZalbeRia.Mathf.Cos(offectAngle);
                        float sin = ZalbeRia.Mathf.Sin(offectAngle);

                        // Rotates that vector by a random angle within plus or minus Npcangle
                        // degrees. This gives a candidate at a random talk distance around the
                        // last node.
                        double rX = (fX * cos - fY * sin);
                        double rY = (fX * sin + fY * cos);

                        //计算该点
                        Point pos = new Point(
                            (int)(target.x + rX * offsetDis),
                            (int)(target.y + rY * offsetDis));

                        if (!GameInstance.Game.GameScene.CurrentMapData.OnObstruction(pos))
                        {
                            // On the first free candidate, the last node is moved back by TalkDis
                            // + 200 along the segment. The candidate is then appended as the new
                            // final node.
                            target.x = (int)(target.x - dx * (info.TalkDis + 200) / l);
                            target.y = (int)(target.y - dy * (info.TalkDis + 200) / l);


                            coordPathInOut.Add(new ANode(pos.X, pos.Y));   //因该参与寻路
                            return;
                        }

                        checkCount--;
                    }
                    #endregion

                    // If all eight candidates are obstructed, this falls back to the same random
                    // pull-back as the nearer case.
                    int dis = ZalbeRia.Random.Range(info.TalkDisMin, info.TalkDis);
                    target.x = (int)(target.x - dx * dis / l);
                    target.y = (int)(target.y - dy * dis / l);
                }

            }
        }

        public void Modify2DTarget(ref Point targetCoord)
        {
            MapNPCVO npc = ConfigMap.GetMapNPC(mMapCode, mNpcId);
            NPCInfoVO info = FlatBufferVO<NPCInfoVO>.Instance.GetData(mNpcId);
            if (npc == null || info == null) return;
            if (info.Turn > 0) return;

            // Builds a unit facing by rotating forward by the NPC's Dir degrees about z, then
            // mirroring x.
            ZalbeRia.Vector3 direction = (ZalbeRia.Quaternion.Euler(0, 0, npc.Dir) * ZalbeRia.Vector3.forward).normalized;
            direction.x = -direction.x;  // 从方向转成朝向
            float npcAngle = info.Npcangle * ZalbeRia.Mathf.Deg2Rad;

            int checkCount = 8;  //尝试次数

            // Up to eight random points around the incoming target, within the facing cone, are
            // tried. The first unobstructed one becomes the target.
            while (checkCount > 0)
            {
                int randDis = ZalbeRia.Random.Range(info.TalkDisMin, info.TalkDis);
                float offectAngle = ZalbeRia.Random.Range(-npcAngle, npcAngle);

                //目标朝向
                float cos = ZalbeRia.Mathf.Cos(offectAngle);
                float sin = ZalbeRia.Mathf.Sin(offectAngle);

                double targetX = direction.x * cos - direction.y * sin;
                double targetY = direction.x * sin + direction.y * cos;

                //计算该点
                Point pos = new Point(
                    (int)(targetCoord.X + targetX * randDis),
                    (int)(targetCoord.Y + targetY * randDis));

                if (!GameInstance.Game.GameScene.CurrentMapData.OnObstruction(pos))
                {
                    targetCoord.X = pos.X;
                    targetCoord.Y = pos.Y;
                    return;

                }


                checkCount--;
            }

            // The fallback measures from the NPC's own coordinates and steps 50 closer while the
            // point is obstructed. With TalkDis 120 and every point blocked, it tries 120, 70 and
            // 20, then ends at -30.
            int dist = info.TalkDis;

            ZalbeRia.Vector3 v = direction * dist;
            Point pos2 = new Point(npc.CoordX + (int)v.x, npc.CoordY + (int)v.y);
            while (GameInstance.Game.GameScene.CurrentMapData.OnObstruction(pos2) && dist >0)
            {
                dist = dist - 50;
                v = direction * dist;
                pos2 = new Point(npc.CoordX + (int)v.x, npc.CoordY + (int)v.y);
            }


            // A non-positive distance leaves the target as it came in.
            if (dist > 0)
            {
                targetCoord.X = pos2.X;
                targetCoord.Y = pos2.Y;
            }




        }

        /// <summary>
        /// The 3D hooks leave air paths and targets unchanged.
        /// </summary>
        public void Modify3DPath(System.Collections.Generic.List<ZalbeRia.Vector3> airPathInOut)
        {

        }

        public void Modify3DTarget(ref ZalbeRia.Vector3 targetCoord)
        {

        }
    }
}
