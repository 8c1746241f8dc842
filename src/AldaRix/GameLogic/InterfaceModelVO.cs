/*
 * Describes how a model is staged for display in an interface. It holds the main camera pose and
 * field of view, the render target size, the model pose, the pose of the root point, and a light
 * position and intensity. CopyFrom parses each vector from an "x,y,z" attribute and keeps a
 * freshly built vector when the text does not split into exactly three parts. Rows are reached
 * through the static Instance shortcut to ConfigVO.
 */
namespace AldaRix.GameLogic
{
    public class InterfaceModelVO : TableVO
    {
        /// <summary>
        /// Shortcut to the shared ConfigVO table of this type, so callers can write
        /// InterfaceModelVO.Instance instead of the generic form.
        /// </summary>
        public static ConfigVO<InterfaceModelVO> Instance { get { return ConfigVO<InterfaceModelVO>.Instance; } }
        /// <summary>
        /// 主相机原始位置
        /// </summary>
        public ZalbeRia.Vector3 CameraPos;
        /// <summary>
        /// 主相机原始方向
        /// </summary>
        public ZalbeRia.Vector3 CameraRot;
        /// <summary>
        /// 主相机视野角度
        /// </summary>
        public float FOV;
        /// <summary>
        /// 目标分辨率
        /// </summary>
        public ZalbeRia.Vector2 TargetResolution = new ZalbeRia.Vector2(512, 512);
        /// <summary>
        /// 模型原始坐标
        /// </summary>
        public ZalbeRia.Vector3 ModelPos;
        /// <summary>
        /// 模型相机原始方向
        /// </summary>
        public ZalbeRia.Vector3 ModelRot;

        /// <summary>
        /// 摆放点原始坐标
        /// </summary>
        public ZalbeRia.Vector3 RootPos;

        /// <summary>
        /// 摆放点角度
        /// </summary>
        public ZalbeRia.Vector3 RootRot;
        /// <summary>
        /// 灯光位置
        /// </summary>
        public ZalbeRia.Vector3 LightPosition;
        /// <summary>
        /// 灯光强度
        /// </summary>
        public int Intensity;
        /// <summary> 
        /// IsSpecial/移动端精细模型
        /// </summary>
        public bool special;

        public override void CopyFrom(Mellalia.Xml.XElement xml)
        {
            // ID is not assigned anywhere in this method, so any row key comes from the base
            // CopyFrom.
            base.CopyFrom(xml);
            //摄像机位置
            CameraPos = new ZalbeRia.Vector3();
            // A new vector is built before parsing. When campos does not have exactly three parts,
            // the field holds that newly constructed Vector3, not a value left from an earlier
            // load.
            string attributeText = xml.GetAttributeStr("campos");
            string[] strs = attributeText.Split(',');
            // Only exactly three parts are accepted, so "1,2" or "1,2,3,4" leaves the vector as
            // constructed.
            if (strs.Length == 3)
            {
                // Parts go through float.Parse with the invariant culture, so a decimal part such as
                // "1.5" loads as written.
                CameraPos.x = float.Parse(strs[0], System.Globalization.CultureInfo.InvariantCulture);
                CameraPos.y = float.Parse(strs[1], System.Globalization.CultureInfo.InvariantCulture);
                CameraPos.z = float.Parse(strs[2], System.Globalization.CultureInfo.InvariantCulture);
            }
            //摄像机旋转
            CameraRot = new ZalbeRia.Vector3();
            string rot = xml.GetAttributeStr("camforward");
            string[] rots = rot.Split(',');
            if (rots.Length == 3)
            {
                CameraRot.x = float.Parse(rots[0], System.Globalization.CultureInfo.InvariantCulture);
                CameraRot.y = float.Parse(rots[1], System.Globalization.CultureInfo.InvariantCulture);
                CameraRot.z = float.Parse(rots[2], System.Globalization.CultureInfo.InvariantCulture);
            }
            //摄像机FOV
            FOV = xml.GetAttributeFloat("fov", -1);
            //目标分辨率
            string targetResolutionstr = xml.GetAttributeStr("TargetResolution");
            // TargetResolution is not rebuilt here. When the column lacks two parts, it keeps the
            // initial 512x512 or whatever an earlier load set. Each part goes through int.Parse,
            // so a fractional value such as "512.5" throws.
            string[] targetResolutionstrs = targetResolutionstr.Split(',');
            if (targetResolutionstrs.Length == 2)
            {
                TargetResolution.x = int.Parse(targetResolutionstrs[0]);
                TargetResolution.y = int.Parse(targetResolutionstrs[1]);
            }
            // Model, Modelcamforward, RootPositon, RootRotation and IntensityPosition all follow
            // the campos pattern: exactly three comma parts, each parsed with the invariant
            // culture, or else the fresh vector stays.
            ModelPos = new ZalbeRia.Vector3();
            attributeText = xml.GetAttributeStr("Model");
            strs = attributeText.Split(',');
            if (strs.Length == 3)
            {
                ModelPos.x = float.Parse(strs[0], System.Globalization.CultureInfo.InvariantCulture);
                ModelPos.y = float.Parse(strs[1], System.Globalization.CultureInfo.InvariantCulture);
                ModelPos.z = float.Parse(strs[2], System.Globalization.CultureInfo.InvariantCulture);
            }

            ModelRot = new ZalbeRia.Vector3();
            rot = xml.GetAttributeStr("Modelcamforward");
            rots = rot.Split(',');
            if (rots.Length == 3)
            {
                ModelRot.x = float.Parse(rots[0], System.Globalization.CultureInfo.InvariantCulture);
                ModelRot.y = float.Parse(rots[1], System.Globalization.CultureInfo.InvariantCulture);
                ModelRot.z = float.Parse(rots[2], System.Globalization.CultureInfo.InvariantCulture);
            }
            RootPos = new ZalbeRia.Vector3();
            attributeText = xml.GetAttributeStr("RootPositon");
            strs = attributeText.Split(',');
            if (strs.Length == 3)
            {
                RootPos.x = float.Parse(strs[0], System.Globalization.CultureInfo.InvariantCulture);
                RootPos.y = float.Parse(strs[1], System.Globalization.CultureInfo.InvariantCulture);
                RootPos.z = float.Parse(strs[2], System.Globalization.CultureInfo.InvariantCulture);
            }
            RootRot = new ZalbeRia.Vector3();
            rot = xml.GetAttributeStr("RootRotation");
            rots = rot.Split(',');
            if (rots.Length == 3)
            {
                RootRot.x = float.Parse(rots[0], System.Globalization.CultureInfo.InvariantCulture);
                RootRot.y = float.Parse(rots[1], System.Globalization.CultureInfo.InvariantCulture);
                RootRot.z = float.Parse(rots[2], System.Globalization.CultureInfo.InvariantCulture);
            }
            // The light position comes from the IntensityPosition column.
            LightPosition = new ZalbeRia.Vector3();
            rot = xml.GetAttributeStr("IntensityPosition");
            rots = rot.Split(',');
            if (rots.Length == 3)
            {
                LightPosition.x = float.Parse(rots[0], System.Globalization.CultureInfo.InvariantCulture);
                LightPosition.y = float.Parse(rots[1], System.Globalization.CultureInfo.InvariantCulture);
                LightPosition.z = float.Parse(rots[2], System.Globalization.CultureInfo.InvariantCulture);
            }
            // Intensity reads -1 when its column is absent.
            Intensity = xml.GetAttributeInt("Intensity",-1);

            // special is true only when IsSpecial is exactly 1. An absent column defaults to 0 and
            // gives false.
            special = xml.GetAttributeInt("IsSpecial", 0) == 1;
        }
     }      
}
