/*
 * Connects application lifecycle, frame and input events to MainGame. Startup stamps
 * Time.startTicks, creates MainGame and calls OnAppInit; level start calls GameStart and then
 * MyDateTime.Init, and both log any exception instead of letting it propagate. Pause, resume and
 * next-step set the shared isPause flag, which OnUpdate passes to Time.InternalPreUpdate before
 * MainGame.Update runs. Key, axis and click events go to the public static Action fields, and keys
 * also go to MainGame.
 */
using System;
using AldaRix;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix
{
	public class EngineFramework
	{
        /// <summary>
        /// Set by the paused and next-step handlers and cleared by resume; every OnUpdate passes it
        /// to Time.InternalPreUpdate.
        /// </summary>
        public static bool isPause;
        public static Action<string, int> PcInputKeyAction;
        public static Action<string, float> PcInputAxisAction;
        public static Action<float, float> SlateClick;
        private static void OnApplicationStart()
        {
            try
            {
                Time.startTicks = DateTime.Now.Ticks;
                // Initialize has to run first, because OnAppInit is called on the
                // MainGame.Instance it sets up.
                MainGame.Initialize();
                MainGame.Instance.OnAppInit();
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
            }
        }

        private static void OnLevelLoaded(string levelName)
        {
        }

        private static void OnLevelStart()
        {
            try
            {
                MainGame.Instance.GameStart();
                MyDateTime.Init();
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
            }
        }

        private static void OnApplicationQuit()
        {
            MainGame.Instance.OnApplicationQuit();
        }

        private static void OnApplicationPaused()
        {
            Debug.LogWarning("OnApplicationPaused .....");
            isPause = true;
            // 记录下进入后台的时间（用于恢复时校正时间偏差）
            Time.dataTime = ((double)Time.milliseconds) * 0.001f;
            MainGame.Instance.OnApplicationPause(true);
        }

        private static void OnApplicationResume()
        {
            Debug.LogWarning("OnApplicationResume .....");
            isPause = false;
            MainGame.Instance.OnApplicationPause(false);
        }

        // 执行下一帧
        private static void OnApplicationNextStep()
        {

            // Only raises the flag; unlike the paused handler it doesn't notify MainGame.
            isPause = true;            
        }

        private static void OnGamePause(bool pauseState)
        {
        }

        private static void OnUpdate()
        {
            Time.InternalPreUpdate(isPause);            
            MainGame.Instance.Update();
        }

        private static void OnPCInputKey(string keyname, int eventtype)
        {
            // Subscribers run before MainGame sees the key, and having no subscriber is allowed.
            PcInputKeyAction?.Invoke(keyname, eventtype);
            MainGame.Instance.OnInputKey(keyname, eventtype);
        }

        private static void OnPCInputAxis(string keyname, float detlaValue)
        {
            PcInputAxisAction?.Invoke(keyname, detlaValue);

        }
        //屏幕点击
        private static void OnSlateClick(Vector2 pos)
        {
            // The Vector2 is passed to subscribers as two separate floats.
            SlateClick?.Invoke(pos.x, pos.y);
        }
	}
}
