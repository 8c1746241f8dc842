/*
 * Tracks a chain of skills linked by NextSkillID, starting at the given ID, and which skill in it
 * is current. The constructor walks the chain through MagicInfoVO, storing each skill's ResetTime
 * in skillDic and stopping at a missing entry or a SkillType of 1. MoveNext advances the current
 * skill and sets an expiry tick from the local time. At the last skill, MoveNext calls Reset
 * instead.
 */
using System.Collections.Generic;
using AldaRix;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

public class SkillIconData
{
    public SkillIconState mSkillState = SkillIconState.Normal; //技能的当前状态

    public SkillIconState SkillState
    {
        get
        {
            return mSkillState;
        }
    }

    public int curSkill;//当前技能

    public int CurSkillID
    {
        get
        {
            return curSkill;
        }
    }

    public Dictionary<int, int> skillDic;

    public Dictionary<int, int>.Enumerator SkillDicEnum
    {
        get
        {
            return skillDic.GetEnumerator();
        }
    }

    public long resetTimeTick;

    public long CurResetTimeTick
    {
        get
        {
            return resetTimeTick;
        }
    }

    public int firstSkillID = 0;

    public int FirstSkillID
    {
        get
        {
            return firstSkillID;
        }
    }

    public int lastSkillID = 0;

    public SkillIconData(int skillId)
    {
        curSkill = skillId;
        resetTimeTick = 0;
        skillDic = new Dictionary<int, int>();
        firstSkillID = skillId;
        lastSkillID = firstSkillID;
        while (skillId > 0)
        {
            MagicInfoVO magicData = MagicInfoVO.GetMagicInfoVO(skillId);
            // Stopping here keeps lastSkillID at the previous valid skill; if the first ID fails,
            // skillDic stays empty and lastSkillID equals firstSkillID.
            if (magicData == null || magicData.SkillType == 1) return;
            lastSkillID = skillId;
            skillDic.Add(skillId, magicData.ResetTime);
            
            skillId = magicData.NextSkillID;
        }
    }

    public void MoveNext()
    {
        if (curSkill == lastSkillID)
        {
            Reset();
        }
        else
        {
            MagicInfoVO data = MagicInfoVO.GetMagicInfoVO(curSkill);
            curSkill = data.NextSkillID;
            mSkillState = SkillIconState.LianJi;
            // Example: a local time of 1000 plus a ResetTime of 300 gives 1300.
            resetTimeTick = TimeManager.GetCorrectLocalTime() + data.ResetTime;
        }        
    }

    public void Reset()
    {
        mSkillState = SkillIconState.Normal;
        curSkill = firstSkillID;
        resetTimeTick = 0;        
    }
}
