/*
 * Runs the horse-training sequence: a countdown view, then opening this module so its Update waits
 * until the scene, leader and the NpcID NPC with a controller are ready, runs the setup once and
 * closes itself. Setup stops the NPC, sends the player to a point beside it with the horse action,
 * then opens the training and instructions windows. SpriteCompleteHorseTask separately asks the
 * server for the award.
 */
using System;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.Grid;
using Server.Data;
using ProtoBuf.Serializers;
using AldaRix.Network;
using Server.Tools;

namespace AldaRix.GameLogic
{
    public class TrainHorseModule : LogicModuleBase
    {
        /// <summary>
        /// Seconds passed to the countdown view; BeginOnHorse follows CountDown + 2 seconds later,
        /// 5 s at the default.
        /// </summary>
        private int CountDown =3;

        public static bool IsGameing = false;
        public static bool IsLeftTouch = false;
        public static bool IsRightTouch = false;
        public static int FuBenMapCode = 25;
        public static int NpcID = 1004;
        public static int TaskID = 1105;

        public void EnterTrainHorseMap()
        {
            TeamHotfixGameInterface.OpenTeamFightCountDownUIView(CountDown, true);
            UIHelper.DelayInvoke(CountDown + 2, (s, n) =>
            {
                BeginOnHorse();
            });
        }

        public void BeginOnHorse()
        {
            // Opening the module starts its Update checks; setup runs from Update, not here.
            ModuleManager.Instance.OpenUILogic<TrainHorseModule>();
        }


        public void AfterLoadBeginOnHorse()
        {
            NpcSprite npcSprite = ObjectsManager.FindNpcSprite(NpcID) as NpcSprite;
            npcSprite.Controller.IsStop = true; // 让NPC停下来
            // Target is the NPC's coordinate offset by 100 times its right vector, x and y only,
            // walked with the horse action.
            GameInstance.Game.GameScene.AutoFindRoad(Global.Data.roleData.MapCode, (Point3D)(npcSprite.Coordinate +
                new Point(((npcSprite.RootTrans.right * 100)).x, ((npcSprite.RootTrans.right * 100)).y))
                , null, ExtActionTypes.EXTACTION_HOURSE);
            // After 2 s the training view opens and resets its game once ready; the instructions
            // window follows 0.1 s later.
            UIHelper.DelayInvoke(2f, (s, n) =>
            {
                UIViewManager.Instance.SafeOpenWindow(UIViewID.XunMaMain, (viewT) =>
                {
                    XunMa_MainView view = viewT as XunMa_MainView;
                    if (view != null)
                    {
                        view.ResetGame();
                    }
                }, true);
                UIHelper.DelayInvoke(0.1f, (ss, nn) =>
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.XunMaShuoMing);
                });
            });

        }

        public static bool InHorseTrain = false;

        /// <summary>
        /// Returns early until the game, scene, leader, NPC and its controller all exist; then runs
        /// setup and closes this module, so setup happens once per open.
        /// </summary>
        public override void Update()
        {
            if (GameInstance.Game == null)
            {
                return;
            }
            if (GameInstance.Game.GameScene == null)
            {
                return;
            }
            if (GameInstance.Game.GameScene.Leader == null)
            {
                return;
            }
            NpcSprite npcSprite = ObjectsManager.FindNpcSprite(NpcID) as NpcSprite;
            if (npcSprite == null)
            {
                return;
            }
            if (npcSprite.Controller == null)
            {
                return;
            }
            AfterLoadBeginOnHorse();
            ModuleManager.Instance.CloseUILogic(typeof(TrainHorseModule));
        }

        public static void SpriteCompleteHorseTask()
        {
            // Sends nothing outside active play; otherwise the request carries only RoleID under
            // CMD_SPR_TRANSPORT_AWARD.
            if (!Global.Data.PlayGame)
                return;
            CSCommonProtoRequest data = new CSCommonProtoRequest();
            data.RoleID = Global.Data.roleData.RoleID;
            byte[] bytesData = DataHelper.ObjectToBytes<CSCommonProtoRequest>(data);
            TCPOutPacket tcpOutPacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytesData, 0, bytesData.Length, (Int32)TCPGameServerCmds.CMD_SPR_TRANSPORT_AWARD);
            GameInstance.Game.GameClient.SendData(tcpOutPacket);
        }

    }
}
