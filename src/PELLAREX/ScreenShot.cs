/*
 * Static gateway to native screenshot and image-file operations: capturing, clearing, saving to
 * disk, listing and copying files, and composing QR-code images. Most members are direct native
 * calls. The two Show methods unwrap a TMImage to its cached handle before calling their private
 * native overloads. Two private static handlers receive paths back from the native side: one
 * forwards every path to the ScreenShotAction hook, and the other opens a photo view only when the
 * game state allows it.
 */
using System;
using System.Runtime.CompilerServices;
using ZalbeRia;
namespace PELLAREX
{
    public class ScreenShot
    {
        public static Action<string> ScreenShotAction;

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void TakeScreenShot();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void ClearScreenShot();

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void ShowImageFromScreenShotData(System.IntPtr Image, bool SmallPic = false, float Scale = 1f);

        /// <summary>
        /// Overload resolution picks the private native version because it takes an IntPtr; tMImage
        /// must be non-null because its handle is read before the call.
        /// </summary>
        public static void ShowImageFromScreenShotData(TMImage tMImage, bool SmallPic = false, float Scale = 1f)
        {
            ShowImageFromScreenShotData(tMImage.m_CachedPtr, SmallPic, Scale);
        }


        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void SaveImageToDisk(string Path,bool SmallPic = false, float Scale = 1f,bool isBaoLu = false);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void ClearTextureDisk();

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void ShowImageFromDisk(System.IntPtr Image, string Path,Vector2 size, bool RootPath = false);

        /// <summary>
        /// Same unwrapping as the screenshot overload: the TMImage's handle, the file path, the
        /// target size and the RootPath flag go straight to the native loader.
        /// </summary>
        public static void ShowImageFromDisk(TMImage tMImage, string Path, Vector2 size, bool RootPath = false)
        {
            ShowImageFromDisk(tMImage.m_CachedPtr, Path, size, RootPath);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string[] FindFiles(string Path, string Extention);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void CopyPng(string from, string to);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void DeleteFile(string Path);


        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string GetPhoneRootPath(string from);

        /// <summary>
        /// Opens the window only when all three conditions hold: the connection stage is InGame,
        /// the PaiZhao system is open, and the auto-shot setting is on. If any check fails, the
        /// path is silently dropped. The path is also written through LogError before the window
        /// opens, with arguments true, 3 and the path.
        /// </summary>
        private static void OnScreenShotback(string Path)
        {
            if (AldaRix.GameFramework.GameConnectionManager.Stage == AldaRix.GameFramework.GameStage.InGame
                && AldaRix.GameLogic.SystemOpen.IsGongNengOpend(SystemOpenID.PaiZhao)
                && AldaRix.GameLogic.CameraHotfixGameInterface.GetAutoShotSettingBool())//是否解锁，是否摄影
            {
                ZalbeRia.Debug.LogError("OnScreenShotback_______" + Path);
                AldaRix.GameFramework.UIViewManager.Instance.OpenWindow(AldaRix.GameFramework.UIViewID.PZ_ZhaoPianView, true, 3, Path);
            }
        }

        /// <summary>
        /// Forwards the captured file path to ScreenShotAction; with no subscriber the result is
        /// discarded.
        /// </summary>
        private static void OnTakeScreenShotback(string Path)
        {
            if (ScreenShotAction != null)
            {
                ScreenShotAction(Path);
            }
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void SaveQRCode(string Path, string SRCPath = "", string QRPath = "");

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void SaveBigTexture(string Path,
            string inBaseTexturePath,
            string inQRcodePath,
            Vector2 QRcodePosition,
            Vector2 QRcodeSize,
            string inString1,
            Vector2 StringPosition1,
            string inString2,
            Vector2 StringPosition2,
            Vector2 FontSize,
            string color1,
            string color2,
            string ShadowColor,
            Vector2 ShadowOffset
            );
    }
}
