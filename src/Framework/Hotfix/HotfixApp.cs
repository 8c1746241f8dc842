using System;

namespace Framework.Hotfix
{
    /// <summary>
    /// The host of the hot-update assembly: loads it, creates its objects and calls into them by
    /// type and method name. HotfixApp_ILRT hosts it through ILRuntime.
    /// </summary>
    public abstract class HotfixApp
    {
        public abstract void InitApp(byte[] rDLLBytes, byte[] rPDBBytes);

        public abstract HotfixObject Instantiate(string rTypeName, params object[] rArgs);

        public abstract T Instantiate<T>(string rTypeName, params object[] rObjs);

        public abstract object Invoke(HotfixObject rHotfixObj, string rMethodName, params object[] rArgs);

        public abstract object InvokeModuleMethod(string rTypeName, string rMethodName, params object[] rArgs);

        public abstract object InvokeParent(HotfixObject rHotfixObj, string rParentType, string rMethodName, params object[] rArgs);

        public abstract object InvokeStatic(string rTypeName, string rMethodName, params object[] rArgs);

        public abstract Type[] GetTypes();
    }
}
