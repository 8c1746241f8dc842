using AldaRix.GameFramework;
using ZalbeRia;

namespace HotfixGame.GameFramework
{
    /// <summary>
    /// The hot-update side of MainGame. MainGame makes it once the assembly is loaded and calls
    /// OnInit; from then on MainGame.Update calls OnUpdate each frame while IsRunHotfixUpdate is
    /// set, and MainGame.OnApplicationPause hands on each pause and resume.
    /// </summary>
    public class HotfixMainGame
    {
        private int mFrames;

        public void OnInit()
        {
            MainGame.IsRunHotfixUpdate = true;
            Debug.Log("[HotfixMainGame] OnInit");
        }

        public void OnUpdate()
        {
            if (mFrames++ == 0)
                Debug.Log("[HotfixMainGame] OnUpdate first frame");
        }

        public void OnApplicationPause(bool pauseState)
        {
            Debug.Log("[HotfixMainGame] OnApplicationPause " + pauseState + " after " + mFrames + " frames");
        }
    }
}
