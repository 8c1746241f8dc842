/*
 * Base of the special buff acts: the constructor resolves the sprite the buff belongs to, and the
 * four virtual methods form the lifecycle the module drives. Begin runs once when the act is
 * created, Refresh when the same buff arrives again, Update every frame until it returns true, and
 * End when the buff is removed.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameCore;
    using AldaRix.GameFramework;
    using Server.Data;
    using ZalbeRia;

    public class SpecialBuffActBase
    {
        /// <summary>
        /// The player's leader when the buff's RID is the player's role ID, otherwise whatever
        /// ObjectsManager finds for that RID; may be null, which each method checks.
        /// </summary>
        public GSprite sprite;
        public bool FinishAct = false;
        public bool EndAct = false;

        public SpecialBuffActBase(BuffDataUpdate buff)
        {
            if (buff.RID == Global.Data.RoleID)
            {
                this.sprite = GameInstance.Game.GameScene.Leader;
            }
            else
            {
                this.sprite = ObjectsManager.FindSprite(buff.RID);
            }
        }

        public virtual void BeginSpecialAct()
        {
            if (this.sprite == null)
            {
                Debug.LogError("BuffSpecialActBase | BeginSpecialAct | sprite == null", false, false);
            }
        }

        public virtual void EndSpecialAct(bool isForceRemove)
        {
            if (this.sprite == null)
            {
                Debug.LogError("BuffSpecialActBase | EndSpecialAct | sprite == null", false, false);
            }
        }

        public virtual void RefreshSpecialAct()
        {
            if (this.sprite == null)
            {
                Debug.LogError("BuffSpecialActBase | RefreshSpecialAct | sprite == null", false, false);
            }
        }

        public virtual bool UpdateSpecialAct()
        {
            if (this.sprite == null)
            {
                Debug.LogError("BuffSpecialActBase | UpdateSpecialAct | sprite == null", false, false);
            }
            // The base returns FinishAct, while the subclasses here return EndAct; the module
            // removes the act once this is true.
            return this.FinishAct;
        }
    }
}
