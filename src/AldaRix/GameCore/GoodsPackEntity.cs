/*
 * Plain data holders that pair a spawned game object with the widget, text block or static mesh
 * component that later code reads from it.
 */
using ZalbeRia;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 掉落包类型
    /// </summary>
    public class GoodsPackRoot
    {
        public GameObject rootObj;
        public TMWidgetComponent hudWidget;
        public PELLAREX.TextBlock nameText;
    }

    /// <summary>
    /// 掉落包实体
    /// </summary>
    public class GoodsPackContent
    {
        public GameObject bodyObj;
        public StaticMeshComponent meshComponent;
    }
}
