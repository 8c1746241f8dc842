/*
 * Holds one row mapping an attachment point name on the character to a rotation and a rotation
 * axis. GetRotationParam searches all rows for a given attachment point name.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using Mellalia.Contract;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class EquipModleConfigVO : TableVO
    {
        //角色身上的挂点名称
        public string UnityTransformName;
        //特效旋转度
        public int Rotation;
        //旋转的方向
        public int RotationXYZ;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseStr("UnityTransformName", ref UnityTransformName);
            xml.ParseInt("Rotation", ref Rotation);
            xml.ParseInt("RotationXYZ", ref RotationXYZ);
        }

        /// <summary>
        /// 取出置换挂点配置
        /// </summary>
        /// <param name="vHangPointName">挂点名称</param>
        /// <param name="mRotateAxis">旋转参数</param>
        public static int GetRotationParam(string vHangPointName, ref int mRotateAxis)
        {
            // A linear scan of the whole table; if two rows share a name, the first one in the
            // dictionary's enumeration order is used.
            Dictionary<int, EquipModleConfigVO> dic = ConfigVO<EquipModleConfigVO>.Instance.GetData();
            Dictionary<int, EquipModleConfigVO>.Enumerator iter = dic.GetEnumerator();
            while (iter.MoveNext())
            {
                if(iter.Current.Value.UnityTransformName == vHangPointName)
                {
                    // On a match the axis is returned through the ref parameter and the rotation
                    // through the return value.
                    mRotateAxis = iter.Current.Value.RotationXYZ;
                    return iter.Current.Value.Rotation;
                }
            }
            iter.Dispose();
            // With no match the result is 0 and mRotateAxis keeps the value the caller passed in.
            return 0;
        }
    }
}
