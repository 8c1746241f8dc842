/*
 * Shared camera data. CameraParams holds a computed world position, rotation, field of view and
 * sprite type. Every CameraController owns one such mPOV, which subclasses fill in from Update.
 */
using ZalbeRia;
namespace AldaRix.GameCore
{
    public class CameraParams
    {
        /// <summary>
        /// 计算好的相机世界位置
        /// </summary>
        public Vector3 position;
        /// <summary>
        /// 计算好的相机旋转, 不对外公开设置旋转
        /// </summary>
        public Quaternion rotation;
        /// <summary>
        /// field of view 相机视野
        /// </summary>
        public float fov = 0;
        public GSpriteTypes spriteType = GSpriteTypes.None;
        /// <summary>
        /// Copies all four fields, so two views can be swapped or restored without sharing the same
        /// instance.
        /// </summary>
        public void CopyFrom(CameraParams copy)
        {
            this.position = copy.position;
            this.rotation = copy.rotation;
            this.fov = copy.fov;
            this.spriteType = copy.spriteType;
        }
    }
    public abstract class CameraController
    {
        protected CameraController() { }
        public CameraParams mPOV = new CameraParams();
        public CameraParams POV
        {
            get
            {
                return mPOV;
            }
        }
        /// <summary>
        /// Defaults to true; the login and NPC dialog controllers override it to false.
        /// </summary>
        public virtual bool AvoidJoystick
        {
            get
            {
                // 处于视角驱动模式的相机，有可能需要规避摇杆
                return true;
            }
        }
        public abstract void Update();
    }
}
