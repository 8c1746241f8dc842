/*
 * Shows a full-screen overlay chosen by a FullScreenEffectTypes value. The static Open records the
 * type and opens the window with the type and a prefab path, and OnOpen loads the matching prefab.
 * The BinSi effect also starts a heartbeat loop and switches the audio DSP bus state, and OnClose
 * reverses both. Close uses the recorded type so that a BinSi close request cannot close a
 * different effect that replaced it.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.Audio;
using AldaRix.GameCore;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class FullScreenEffectView : UIView
    {
        /// <summary>
        /// Type passed to the latest Open call. It is static because Open and Close are static, and
        /// Close reads it to decide whether a BinSi close request applies.
        /// </summary>
        static FullScreenEffectTypes mCurrentEffectTypes;

        protected override internal void OnOpen(params object[] parameters)
        {
            // With no parameters nothing is loaded and the view is not added to the viewport.
            if (parameters.Length != 0)
            {
                var type = (FullScreenEffectTypes)parameters[0];
                var path = "/Game/UI/UIEffect/BinSiEffect";
                // A second parameter replaces the default path, and only the Buff case reads it.
                if (parameters.Length>1)
                {
                    path = parameters[1].ToString();
                }
                switch (type)
                {
                    case FullScreenEffectTypes.BinSi:
                        mMainWindow = LoadUI("/Game/UI/UIEffect/BinSiEffect");
                        // When Application.Internal_IsLow reports true, the child widget named
                        // GaoDuan is hidden.
                        if(Application.Internal_IsLow()){
                            Widget g = mMainWindow.GetWidgetByName("GaoDuan");
                            g.Visibility = UIVisibility.Hidden;
                        }
                        // HitTestInvisible lets touches pass through the overlay to the UI beneath
                        // it.
                        mMainWindow.Visibility = UIVisibility.HitTestInvisible;
                        // OnClose undoes the heartbeat loop and the DSP bus state set here.
                        LoopSoundPlayer.Instance.PlayLoopSound("UI_Heartbeat");
                        CriAtomStatics.ApplyAudioDSPBusState(false); //第一个参数true是默认，false是播放音频效果
                        break;
                    case FullScreenEffectTypes.Win:
                        mMainWindow = LoadUI("/Game/UI/UIEffect/ZhanMeng_Celebrate");
                        mMainWindow.Visibility = UIVisibility.HitTestInvisible;
                        break;
                    case FullScreenEffectTypes.Buff:
                        mMainWindow = LoadUI(path);
                        mMainWindow.Visibility = UIVisibility.HitTestInvisible;
                        break;
                }
                AddToViewport();
            }
        }

        protected override void OnClose()
        {
            // This runs for every effect type, so closing a Win or Buff overlay also stops the
            // heartbeat loop and sets the DSP bus back to true.
            LoopSoundPlayer.Instance.StopLoopSound("UI_Heartbeat");
            CriAtomStatics.ApplyAudioDSPBusState(true);
        }

        protected override void OnUpdate()
        {
            
        }

        public static void Open(FullScreenEffectTypes type,string PrefabPath="")
        {
            mCurrentEffectTypes = type;
            // For a type other than BinSi, any open instance is closed first so that OnOpen runs
            // again with the new type and path. A BinSi request goes straight to OpenWindow.
            if (type != FullScreenEffectTypes.BinSi)
            {
                if (UIViewManager.Instance.IsWindowOpen(UIViewID.FullScreenEffect))
                {
                    UIViewManager.Instance.CloseWindow(UIViewID.FullScreenEffect);   
                }
            }
           
            UIViewManager.Instance.OpenWindow(UIViewID.FullScreenEffect, true, new object[] {type,PrefabPath});
        }

        public static void Close(FullScreenEffectTypes type = FullScreenEffectTypes.None)
        {
            // A request to close BinSi is ignored while a different effect is current. With Win
            // showing, Close(BinSi) returns, while Close() or Close(Win) closes the window.
            if (mCurrentEffectTypes != FullScreenEffectTypes.BinSi)
            {
                if (type == FullScreenEffectTypes.BinSi)
                {
                    return;
                }
            }
           
            UIViewManager.Instance.CloseWindow(UIViewID.FullScreenEffect);
        }
    }
}
