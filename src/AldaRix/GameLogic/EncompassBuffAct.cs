/*
 * Runs a special buff action that stops the leader's 2D movement, asks SpecialBuffActModule to
 * encompass a monster for the stored buff ID, and finishes itself in the same call. Each override
 * first checks the inherited sprite, and when it is null it only logs an error.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;
using static PELLAREX.Image;


namespace AldaRix.GameLogic
{
    public class EncompassBuffAct : SpecialBuffActBase
    {
        private int buffId;
        public EncompassBuffAct(BuffDataUpdate buff) : base(buff)
        {
            // Captured at construction so BeginSpecialAct can send the ID without rereading the
            // buff.
            buffId = buff.BuffData.BuffID;
        }

        public override void BeginSpecialAct()
        {
            if (sprite == null)
            {
                Debug.LogError("EncompassBuff | BeginSpecialAct | sprite == null");
                return;
            }
            FinishAct = false;
            EndAct = false;
            GameInstance.Game.GameScene.Leader.StopMove2D();
            SpecialBuffActModule.Instance.RequestEncompassMonster(buffId);
            // Ending right away sets EndAct, so the next UpdateSpecialAct call already reports the
            // act as finished.
            EndSpecialAct(false);
        }

        public override bool UpdateSpecialAct()
        {
            if (sprite == null)
            {
                Debug.LogError("EncompassBuff | UpdateSpecialAct | sprite == null");
                // Returning true with no sprite also reports the act as done.
                return true;
            }
            return EndAct;
        }

        public override void EndSpecialAct(bool isForceRemove)
        {
            if (sprite == null)
            {
                Debug.LogError("EncompassBuff | EndSpecialAct | sprite == null");
                return;
            }
            EndAct = true;
            FinishAct = true;
        }

        public override void RefreshSpecialAct()
        {
            if (sprite == null)
            {
                Debug.LogError("EncompassBuff | RefreshSpecialAct | sprite == null");
                return;
            }
        }
    }
}
