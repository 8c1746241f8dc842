namespace Framework.Hotfix
{
    /// <summary>
    /// An object of a hot-update class, with the name of its class, so that its methods can be
    /// called by name through the app that created it.
    /// </summary>
    public class HotfixObject
    {
        private HotfixApp mApp;

        public HotfixObject(HotfixApp rApp, string rTypeName)
        {
            this.mApp = rApp;
            this.TypeName = rTypeName;
        }

        public string TypeName { get; private set; }

        public object Object { get; set; }

        public object Invoke(string rMethodName, params object[] rArgs)
        {
            return this.mApp.Invoke(this, rMethodName, rArgs);
        }
    }
}
