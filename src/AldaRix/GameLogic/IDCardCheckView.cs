/*
 * Collects an ID number, validates it, records whether the holder is an adult and reports that to
 * the server. OnOpen takes the TCP connection from its first argument, loads the layout and wires
 * the check button. A valid number sets GameLoginManager.Contex.IsAdult, sends it with
 * SendRoleChengNian and closes the panel; an invalid number reveals the error text instead.
 */
using AldaRix.GameFramework;
using AldaRix.Network;
using Server.Data;
using Server.Tools;
using System;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class IDCardCheckView : UIView
    {
        public TMButton mTMBtn_Close;
        public TMButton mTMButton_Check;
        public TMEditableTextBox mTMEditableText_InputName;
        public TMEditableTextBox mTMEditableText_InputID;

        public TCPClient mClient;

        public TMTextBlock mTMText_Error;

        override protected internal void OnOpen(params object[] paras)
        {
            // The first argument, when present, is the connection that SendRoleChengNian later
            // sends on.
            if (paras.Length != 0)
                mClient = paras[0] as TCPClient;

            mMainWindow = LoadUI(GetUIPath(), true, false);
            
            AddToViewport();

            mTMBtn_Close = mMainWindow.GetWidgetByName("_TMBtn_Close") as TMButton;
            mTMButton_Check = mMainWindow.GetWidgetByName("_TMButton_Check") as TMButton;
            mTMEditableText_InputName = mMainWindow.GetWidgetByName("_TMEditableText_InputName") as TMEditableTextBox;
            mTMEditableText_InputID = mMainWindow.GetWidgetByName("_TMEditableText_InputID") as TMEditableTextBox;
            mTMText_Error = mMainWindow.GetWidgetByName("_TMText_Error") as TMTextBlock;

            // The error text starts hidden and appears only after a failed check. HitTestInvisible
            // makes it visible without it taking input.
            mTMText_Error.Visibility = UIVisibility.Hidden;


            mTMBtn_Close.OnClick = () =>
            {
            };

            // IsAdult must be written before SendRoleChengNian is called, because the packet reads
            // it from the login context.
            mTMButton_Check.OnClick = () =>
            {
                // Trim drops surrounding spaces so they cannot break the 15/18 length test in
                // CheckIDCard.
                string id = mTMEditableText_InputID.text.Trim();

                //检查ID 
                if (IDCardValidation.CheckIDCard(id))
                {
                    //1.成年
                    if (IDCardValidation.IsAdult(id))
                        GameLoginManager.Contex.IsAdult = 1;
                    else
                        GameLoginManager.Contex.IsAdult =0;

                    //2.发送
                    SendRoleChengNian();

                    //3.成功关闭
                    UIViewManager.Instance.CloseWindow(UIViewID.IDCardCheck);
                }
                else 
                {
                    mTMText_Error.Visibility = UIVisibility.HitTestInvisible;
                }
            };
        }
        public override string GetUIPath()
        {
            return "/Game/UI/AntiAddiction/IDCardCheck";
        }

        /// <summary>
        /// 保存角色防沉迷信息 6708
        /// </summary>
        public void SendRoleChengNian()
        {
            // Builds a CSH5SaveFcmVerifyInfo from the platform user id and the adult flag (1 or
            // 0), serializes it and sends it on mClient as command 6708.
            byte[] dataBuffer = null;
            int cmd = -1;


            cmd = 6708;

            CSH5SaveFcmVerifyInfo respones = new CSH5SaveFcmVerifyInfo();

            respones.userID = GameLoginManager.Contex.PlatformUID;// UserID;
            respones.isH5Adult = GameLoginManager.Contex.IsAdult;

            dataBuffer = DataHelper.ObjectToBytes<CSH5SaveFcmVerifyInfo>(respones);

            TCPOutPacket cmdPacket = new TCPOutPacket();
            // The command id is narrowed to short to fit PacketCmdID. 6708 is within range.
            cmdPacket.PacketCmdID = (short)cmd;

            cmdPacket.FinalWriteData(dataBuffer);
            mClient.SendData(cmdPacket);
        }
    }
}
