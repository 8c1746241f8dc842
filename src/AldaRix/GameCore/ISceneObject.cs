using AldaRix.Grid;

namespace AldaRix.GameCore
{
    /// <summary>
    /// Shared contract for anything placed in the scene; Coordinate is a grid Point, not a world
    /// position.
    /// </summary>
    public interface ISceneObject
    {
        /// <summary>
        /// ID
        /// </summary>
        long SceneID { get; }

        /// <summary>
        /// 其上显示的名字
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// 关联的3D对象
        /// </summary>
        ZalbeRia.GameObject The3DGameObject { get; }

        /// <summary>
        /// 所在坐标
        /// </summary>
        Point Coordinate { get; set; }

        /// <summary>
        /// 开始渲染
        /// </summary>
        void Start();

        /// <summary>
        /// 显示对象
        /// </summary>
        void ShowObject();

        /// <summary>
        /// 隐藏对象
        /// </summary>
        void HideObject();

        /// <summary>
        /// 销毁对象
        /// </summary>
        void Destroy();

        /// <summary>
        /// 帧绘制回调
        /// </summary>
        void OnFrameRender();
    }
}
