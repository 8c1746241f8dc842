namespace ZalbeRia.SceneManagement
{
    /// <summary>
    /// 场景加载状态
    /// </summary>
    public enum LoadingState
    {
        /// <summary> 未加载任何场景 </summary>
        NotLoaded,
        /// <summary> 场景正在加载 </summary>
        Loading,
        /// <summary> 场景加载已完成 </summary>
        Loaded,
    }
}
