using System.IO;
using ZalbeRia;

namespace Framework.Hotfix
{
    /// <summary>
    /// Entry point of the game into the hot-update assembly. MountStartDll reads the assembly and
    /// its symbols, Init hands them to the app of the chosen HotfixType; every call made after that
    /// goes to that app.
    /// </summary>
    public class HotfixManager : Singleton<HotfixManager>
    {
        private const string DllName = "HotfixGame.dll";
        private const string PdbName = "HotfixGame.pdb";
        private static byte[] sDLLBytes;
        private static byte[] sPDBBytes;

        private HotfixType mHotfixType = HotfixType.MUHotfixApp_ILRT;
        private HotfixApp mApp;

        private HotfixManager()
        {
        }

        /// <summary>
        /// Reads the hot-update assembly from the streaming assets; the symbols only where they
        /// were shipped.
        /// </summary>
        public static void MountStartDll()
        {
            string lDllPath = Application.streamingAssetsPath + "/" + DllName;
            string lPdbPath = Application.streamingAssetsPath + "/" + PdbName;
            sDLLBytes = File.Exists(lDllPath) ? File.ReadAllBytes(lDllPath) : null;
            sPDBBytes = File.Exists(lPdbPath) ? File.ReadAllBytes(lPdbPath) : null;
        }

        public void Init()
        {
            if (this.mHotfixType == HotfixType.MUHotfixApp_ILRT)
            {
                this.mApp = new HotfixApp_ILRT();
            }
            this.mApp.InitApp(sDLLBytes, sPDBBytes);
        }

        public HotfixObject Instantiate(string rTypeName, params object[] rArgs)
        {
            return this.mApp.Instantiate(rTypeName, rArgs);
        }

        public T Instantiate<T>(string rTypeName, params object[] rArgs)
        {
            return this.mApp.Instantiate<T>(rTypeName, rArgs);
        }

        public object Invoke(HotfixObject rHotfixObj, string rMethodName, params object[] rArgs)
        {
            return this.mApp.Invoke(rHotfixObj, rMethodName, rArgs);
        }

        /// <summary>
        /// Null until Init has made the app: the frame updates call in from the first frame on.
        /// </summary>
        public object InvokeStatic(string rTypeName, string rMethodName, params object[] rArgs)
        {
            if (this.mApp == null)
                return null;
            return this.mApp.InvokeStatic(rTypeName, rMethodName, rArgs);
        }

        public object InvokeModuleMethod(string rTypeName, string rMethodName, params object[] rArgs)
        {
            return this.mApp.InvokeModuleMethod(rTypeName, rMethodName, rArgs);
        }
    }
}
