/*
 * Keeps one shared list of skill warning decals, reached through the lazily created Instance.
 * ShowActDecalPlayer adds a decal or extends a matching one, Update ticks each decal and releases
 * those whose end time has passed, and StopAll releases and clears them all.
 */
using AldaRix.GameCore;
using System.Collections.Generic;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class SkillDrawRangeManager
    {
        private static SkillDrawRangeManager instance = null;

        private List<ActDecalPlayer> ActDecalPlayersList = new List<ActDecalPlayer>();

        public static SkillDrawRangeManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SkillDrawRangeManager();
                }
                return instance;
            }
        }

        public void Update()
        {
            if (ActDecalPlayersList.Count > 0)
            {
                // Walks from the end so removing an expired entry does not shift entries still to
                // be visited.
                for (int i = ActDecalPlayersList.Count - 1; i >= 0; i--)
                {
                    ActDecalPlayersList[i].UpdateGM();
                    // An entry expires once current time reaches its GMEndTime, e.g. created at
                    // 5000 with ActionPlaySeconds 500 it expires at 6500.
                    if (ZalbeRia.Time.milliseconds >= ActDecalPlayersList[i].GMEndTime)
                    {
                        ActDecalPlayersList[i].Release(false);
                        ActDecalPlayersList[i] = null;
                        ActDecalPlayersList.Remove(ActDecalPlayersList[i]);
                    }
                }
            }
        }

        public void StopAll()
        {
            for (int i = ActDecalPlayersList.Count - 1; i >= 0; i--)
            {
                ActDecalPlayersList[i].Release(false);
            }
            ActDecalPlayersList.Clear();
        }

        //技能警示粒子
        public void ShowActDecalPlayer(int skillId, GSprite attacker, long targetId, Vector3 targetPos)
        {
            // Each display flag in SkillManager hides warnings from its attacker types; other
            // sprite types always continue.
            if (attacker.SpriteType == GSpriteTypes.Monster && !SkillManager.ShowMonsterSkillArea)
                return;
            if ((attacker.SpriteType == GSpriteTypes.Player || attacker.SpriteType == GSpriteTypes.Entity) && !SkillManager.ShowPlayerSkillArea)
                return;
            var lockTargetSprite = ObjectsManager.FindSprite(targetId);
            var magicInfo = MagicInfoVO.GetMagicInfoVO(skillId);
            // Unknown skill ids draw nothing.
            if (magicInfo == null)
            {
                return;
            }

            // Skills aimed at a locked target or the mouse follow the sprite found for targetId,
            // which may be null; all other skills follow the attacker.
            var targetSprite = magicInfo.ETargetPos == ETargetPos.LockTarget || magicInfo.ETargetPos == ETargetPos.Mouse ? lockTargetSprite : attacker;

            for (int i = ActDecalPlayersList.Count - 1; i >= 0; i--)
            {
                // A decal already shown for this sprite and skill only has its end time pushed
                // forward, so repeated casts do not stack; a null target sprite never matches, so
                // a new decal is added.
                if (targetSprite != null && ActDecalPlayersList[i].mSprite == targetSprite && ActDecalPlayersList[i].SkillId == skillId)
                {
                    //延长持续时间
                    ActDecalPlayersList[i].GMEndTime = ZalbeRia.Time.milliseconds + 1000 + magicInfo.ActionPlaySeconds;
                    return;
                }
            }

            var decalVO = new DecalEffectVO();
            decalVO.AssetName = "/Game/Prefabs/BossWarning/BossWarnDecal.BossWarnDecal_C";

            // Decal color depends on the attacker's sprite type.
            if (attacker.SpriteType == GSpriteTypes.Leader)
            {
                decalVO.color = UIHelper.ParseStringToColor("FF0000FF");//盟主 红色
            }
            else if (attacker.SpriteType == GSpriteTypes.Monster)
            {
                decalVO.color = UIHelper.ParseStringToColor("00FF00FF");//怪物 绿色
            }
            else
            {
                decalVO.color = UIHelper.ParseStringToColor("FFEE00FF");//其他 黄色
            }

            var actDecalPlayer = new ActDecalPlayer();
            actDecalPlayer.GMEndTime = ZalbeRia.Time.milliseconds + 1000 + magicInfo.ActionPlaySeconds;
            actDecalPlayer.StartGM(skillId, targetSprite, targetPos, decalVO);
            ActDecalPlayersList.Add(actDecalPlayer);
        }
    }
}
