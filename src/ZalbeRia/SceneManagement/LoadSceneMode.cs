using System;

namespace ZalbeRia.SceneManagement
{
    /// <summary>
    /// 场景加载模式
    /// </summary>
    public enum LoadSceneMode
    {
        /// <summary> 单场景加载模式，会清除当前场景切换到目标场景 </summary>
        Single,
        /// <summary> 叠加场景加载模式，在已有场景基础上叠加目标场景 </summary>
        Additive
    }

}
