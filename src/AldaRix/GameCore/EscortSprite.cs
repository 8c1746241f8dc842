/*
 * Escort vehicle sprite that tracks how damaged it is and, for the local player's own vehicle,
 * shows a radius effect. On each rendered frame RefreshState turns the life percentage into a
 * state of 0, 1 or 2 using the two Integrity thresholds from the vehicle's VO. It plays a one-off
 * damage sequence whenever the state changes, and the stand and walk animation names follow the
 * current state. LoadEffect creates the effect object on first use, and it is destroyed with the
 * sprite.
 */
using AldaRix.Grid;
using Server.Data;
using ZalbeRia;
using AldaRix.GameData;
using AldaRix.GameLogic;
using AldaRix.GameFramework;

namespace AldaRix.GameCore
{
public class EscortSprite : MonsterSprite
{
    public EscortVehiclesVO VO;
    private ZalbeRia.GameObject FxCircle;
    /// <summary>
    /// Damage state: 0 above the first threshold, 1 between the two, 2 at or below the second;
    /// HPCanAttack is true for states 0 and 1.
    /// </summary>
    public int HPState = 0;
    public bool HPCanAttack { get { return HPState < 2; } }

    public EscortSprite(MonsterData monsterData) : base(monsterData)
    {
        VO = EscortVehiclesVO.GetVOByMonsterID(MData.ExtensionID);
        RefreshState(true);
    }

    public void LoadEffect()
    {
        // Only the vehicle whose master is the local role gets the effect.
        if (MData.MasterRoleID == Global.Data.RoleID)
        {
            if (FxCircle == null)
                FxCircle = ZalbeRia.GameObject.InstantiatePrefab("/Game/Prefabs/Effects/ArenaPeaceAreaEffect.ArenaPeaceAreaEffect_C", false);
            FxCircle.cachedTransform.AttachTo(RootTrans, EAttachMethod.SnapToTarget, null);
            int realRadius = AldaRix.GameLogic.EscortInterface.GetVehicleRadius();
            // Scale grows linearly with the configured radius, e.g. a radius of 100 gives 290 on x
            // and y, while z stays 10.
            FxCircle.cachedTransform.localScale = new Vector3(realRadius * 2.9f, realRadius * 2.9f, 10);
        }
    }

    public void RefreshState(bool init)
    {
        double percent = MData.LifeV / MData.MaxLifeV * 100f;

        int oldState = HPState;
        HPState = GetHPState(percent);

        // The constructor passes init true, so a sprite that spawns already damaged plays no
        // transition sequence; a change back to state 0 plays nothing either.
        if (!init && HPState != oldState)
        {
            if (HPState == 1)
            {
                PlaySequence("Dsetroy", GetStandAnimName(), WrapMode.Once);
            }
            else if (HPState == 2)
            {
                PlaySequence("Dsetroy_1", GetMoveAnimName(), WrapMode.Loop);
            }
        }
    }

    public int GetHPState(double percent)
    {
        int result = 2;

        // Comparisons are strict: with Integrity {60, 30}, 75% gives 0, exactly 60% gives 1, 45%
        // gives 1, and 30% or less gives 2.
        if (percent > VO.Integrity[0])
        {
            result = 0;
        }
        else if (percent > VO.Integrity[1])
        {
            result = 1;
        }
        return result;

    }
    public string GetStandAnimName()
    {
        if (HPState == 0)
            return "Stand";
        else if (HPState == 1)
            return "Stand_1";
        else if (HPState == 2)
            return "Stand_2";
        return "Stand";
    }
    public string GetMoveAnimName()
    {
        if (HPState == 0)
            return "Walk";
        else if (HPState == 1)
            return "Walk_1";
        else if (HPState == 2)
            return "Walk_2";
        return "Walk";


    }
    public override void OnFrameRender()
    {
        base.OnFrameRender();
        RefreshState(false);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        if (FxCircle != null)
        {
            FxCircle.Destroy();
            FxCircle = null;
        }
    }
}
}
