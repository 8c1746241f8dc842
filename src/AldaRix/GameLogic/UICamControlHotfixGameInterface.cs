/*
 * Forwards UI camera control calls by name to AldaRix.GameCore.HotFixUICamControl through
 * HotfixManager.Instance.InvokeStatic. Camera, target position, view ID, drag delta, zoom and role
 * object are passed directly. No state is kept here, and each wrapper only relays its call.
 */
using Framework.Hotfix;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Target class lives in AldaRix.GameCore, not GameLogic.
    /// </summary>
    public class UICamControlHotfixGameInterface
    {
        public static void OnRotate(Vector2 delta)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameCore.HotFixUICamControl", "OnRotate", delta);
        }

        public static void OnZoom(float zoom)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameCore.HotFixUICamControl", "OnZoom", zoom);
        }

        public static void Init(Camera camera, Vector3 targetPos, int viewID)
        {
            // Arguments go in the order camera, targetPos, viewID.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameCore.HotFixUICamControl", "Init", camera, targetPos, viewID);
        }

        public static void Reset()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameCore.HotFixUICamControl", "Reset");
        }

        public static void Recover()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameCore.HotFixUICamControl", "Recover");
        }

        public static void SetCurrentRole(GameObject currentRole)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameCore.HotFixUICamControl", "SetCurrentRole", currentRole);
        }

        public static void ReleaseCamControl()
        {
            // The target method is named Release, not ReleaseCamControl.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameCore.HotFixUICamControl", "Release");
        }
    }
}
