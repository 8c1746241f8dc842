/*
 * Plain data holder for one weapon effect: a resource path, position, Euler rotation and scale
 * offsets, and a blueprint switch.
 */
using System;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class WeaponEffectInfo
    {
        public bool useBlueprint = false;       //使用武器蓝图
        public String effectResPath;            //武器特效路径
        public Vector3 position;                //特效位置偏移
        public Vector3 rotation;                //特效旋转偏移（欧拉角）
        public Vector3 scale;                   //特效缩放偏移
    }
}
