/*
 * Receives the server's anti-addiction reminder and shows it in the warning panel. For a forced
 * logout it also returns to login after a delay. IsInJinWan records that the delayed logout has
 * run, and stays set until OnResetData clears it.
 */
using System;
using AldaRix.GameFramework;
using Server.Tools;
using Server.Data;
using AldaRix.Network;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class AntiAddictionModule : LogicModuleBase
    {
        public static bool IsInJinWan = false;

        [NetworkCallback(TCPGameServerCmds.CMD_FCM_REMINDED)]
        public static void CMD_FCM_REMINDED_Respond(SocketConnectEventArgs e)
        {
            //反沉迷
            AntiAddictionData data = DataHelperEx.BytesToObject<AntiAddictionData>(e.bytesData, 0, e.bytesData.Length);
            // A null result is dropped and no panel is shown.
            if (data != null)
            {
                // The data reaches the panel through the open callback, which runs after the
                // view's OnOpen has found its widgets.
                UIViewManager.Instance.SafeOpenWindow(UIViewID.AddictionWarn,(UIView view) => 
                {
                    AddictionWarnView warn = view as AddictionWarnView;
                    warn.ServerData(data);
                },true);

                Debug.LogError(string.Format("data.report_type  {0}    data.msg   {1}    data.modal  {2}   data.extent_data  {3}", data.report_type,data.msg,data.modal,data.extent_data));
                
                //modal 1 强制下线 !10的时候 才是10秒下线 否则会覆盖选择实名认证的功能
                if (data.modal == 1 && data.report_type != 10)
                {
                    // Fires once, 10 seconds later. It returns to login first and only then sets
                    // IsInJinWan.
                    UIHelper.DelayInvokeOnlyOnce(10.0f, (object s, System.EventArgs ss) =>
                    {
                        //从账号重新登陆
                        JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin, false);

                        IsInJinWan = true;
                    });
                }
            }

        }

        public override void OnResetData(BackLoginEvent backEvent)
        {
            base.OnResetData(backEvent);
            // The flag resets with every module data reset, whatever the backEvent.
            IsInJinWan = false;
        }
    }
}
