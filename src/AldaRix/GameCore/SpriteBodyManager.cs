/*
 * Removes a scene object through ObjectsManager.Remove first, then calls the object's own Destroy.
 */
namespace AldaRix.GameCore
{
    public class SpriteBodyManager
    {
        /// <summary>
        /// 删除某一个对象
        /// </summary>
        public static void RemoveObject(ISceneObject obj)
        {
            ObjectsManager.Remove(obj);
            obj.Destroy();
            obj = null;
        }
    }
}
