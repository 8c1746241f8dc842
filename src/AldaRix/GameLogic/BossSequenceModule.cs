/*
 * Plays story sequences that the server starts, and reports back to the server when they finish.
 * HandlePlaySequnce receives the play command, applies the configured skip-button rule, opens this
 * module and calls Init. Init stores the timer tag and the static current sequence id, then starts
 * SequencePlayer with OnFinish as the callback. OnFinish sends the jump request, resumes
 * auto-fight if needed, and closes the boss view. While the module is open, it also listens for
 * boss show and close events and forwards them to BossSequenceView.
 */
using Framework.Hotfix;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.Network;
using ProtoBuf.Serializers;
using Server.Data;
using ZalbeRia;
using Server.Tools;

namespace AldaRix.GameLogic
{
    public class BossSequenceModule : LogicModuleBase
    {
        /// <summary>
        /// True when auto-fight should resume after the sequence. Init overwrites it, and
        /// StartFighting may also set it from local settings.
        /// </summary>
        public bool bNeedAutoFight = false;
        public int m_extTag = 0;    //副本计时器的标记

        /// <summary>
        /// This is static so the static network handlers can reach the sequence that is playing.
        /// SkipSequnceRespone uses it to tell SequencePlayer which sequence finished.
        /// </summary>
        public static int m_currentSequenceID;

        protected internal override void InternalOpen(params object[] argument)
        {
            // These observers are paired with the removals in InternalClose, so the handlers are
            // live only while the module is open.
            UIEventCenter.Instance.RegisterObserver(EventType.SequenceBossShow, ShowBossInfo);
            UIEventCenter.Instance.RegisterObserver(EventType.SequenceBossClose, CloseBossInfo);
        }

        public void ShowBossInfo(EventObject o)
        {
            DefaultEventObject obj = (DefaultEventObject)o;
            UIViewManager.Instance.SafeOpenWindow(UIViewID.BossSequence, (UIView view) =>
            {
                BossSequenceView _view = view as BossSequenceView;
                // The event's first parameter must be a boxed int boss id, because it is unboxed
                // directly inside the open callback.
                int bossID = (int)obj.Param[0];
                _view.ShowBossInfo(bossID);
            },true, false);
        }

        public void CloseBossInfo(EventObject o)
        {
            UIViewManager.Instance.CloseWindow(UIViewID.BossSequence);
        }

        protected override void InternalClose()
        {
            UIEventCenter.Instance.UnRegisterObserver(EventType.SequenceBossShow, ShowBossInfo);
            UIEventCenter.Instance.UnRegisterObserver(EventType.SequenceBossClose, CloseBossInfo);
        }

        public void Init(int sequenceId, int skipFlag = 0, int extTag = 0, bool bNeedAutoFight = false)
        {
            this.bNeedAutoFight = bNeedAutoFight;
            // Only a skipFlag of exactly 1 shows the skip button; any other value hides it.
            bool needShowSkip = skipFlag == 1;

            //播放动画，播放结束回调中直接发送跳过请求

            SequencePlayer.Play(sequenceId, OnFinish,-1,false,true, needShowSkip);

            m_extTag = extTag;

            m_currentSequenceID = sequenceId;

             
        }

        public void StartFighting()
        {
            // When Init did not ask for auto-fight, this falls back to the player's saved
            // auto-fight setting. So either source can switch auto-fight on, but neither can
            // switch it off here.
            if (bNeedAutoFight == false)
                bNeedAutoFight = GameInstance.LocalData.AutoFightData.Fighting;

            if (bNeedAutoFight == true)
            {
                GameInstance.Game.GameScene.StartAutoFight();
            }
        }

        public void OnFinish()
        {
            // The server is told first, then combat resumes, then the boss overlay closes.
            NotifyServerFinish();
            StartFighting();
            UIViewManager.Instance.CloseWindow(UIViewID.BossSequence);
        }

        public void NotifyServerFinish()
        {
            if (m_extTag == -12345)return; //本地调试 不向服务器发送 结束命令

            // The request carries the role, the sequence id stored by Init and the timer tag from
            // the server. It is serialized and sent as CMD_JUMP_SEQUNCE on the game client's
            // outgoing pool.
            JumpSequnceReq req = new JumpSequnceReq();
            req.roleId = Global.Data.RoleID;
            req.SequnceID = m_currentSequenceID;
            req.TimerID = m_extTag;
            byte[] data = DataHelper.ObjectToBytes<JumpSequnceReq>(req);
            TCPOutPacket pkt = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, data, 0, data.Length, (int)TCPGameServerCmds.CMD_JUMP_SEQUNCE);

            GameInstance.Game.GameClient.SendData(pkt);
        }

         
        #region 播放动画

        [NetworkCallback(TCPGameServerCmds.CMD_PLAY_SEQUNCE)]
        public static void HandlePlaySequnce(SocketConnectEventArgs e)
        {
            PlaySequnce rsp = DataHelperEx.BytesToObject<PlaySequnce>(e.bytesData, 0, e.bytesData.Length);
            int sequenceId = rsp.sequnceId;
            int skipFlag = rsp.SkipFlag;
            int timerId = rsp.timerId;

            // An unknown sequence id is logged and dropped, so the module is not opened and no
            // finish is reported.
            StoryAnimationVO storyAnimationVO = ConfigVO<StoryAnimationVO>.Instance.GetData(sequenceId);
            if (storyAnimationVO == null)
            {
                Debug.LogError("副本配置了不存在的动画id!!! : " + sequenceId);
                return;
            }

            // The config can override the server's flag: 2 forces the skip button on, 0 forces it
            // off, and any other value keeps the server's skipFlag.
            if (storyAnimationVO.IsShowSkipBtn == 2)
                skipFlag = 1;
            else if (storyAnimationVO.IsShowSkipBtn == 0)
                skipFlag = 0;

            // The skill joystick is reset before the sequence takes over, but only when the player
            // has it enabled.
            if (Global.Data.roleData.sysSettingData.SkillJoyStickOpen) Global.JoystickModule.ResetJoystick();

            // The current auto-fight state is captured here and passed to Init, so the fight can
            // resume in the same mode once the sequence ends.
            BossSequenceModule playerModule = ModuleManager.Instance.OpenUILogic<BossSequenceModule>();            
            playerModule.Init(sequenceId, skipFlag, timerId,GameInstance.LocalData.AutoFightData.Fighting);
        }
        
        [NetworkCallback(TCPGameServerCmds.CMD_JUMP_SEQUNCE)]
        public static void SkipSequnceRespone(SocketConnectEventArgs e)
        {
            JumpSequnceRsp rsp = DataHelperEx.BytesToObject<JumpSequnceRsp>(e.bytesData, 0, e.bytesData.Length);
            // Only the static current sequence id is used; the decoded response fields are not
            // read.
            SequencePlayer.NotifyFinish(m_currentSequenceID);

        }
        
        #endregion
    }
}
