/*
 * Scales a sprite's body toward a configured multiple of its starting scale when the buff begins,
 * and back to that scale when it ends, each over a configured duration, with an effect shown
 * during the buff. Begin, End and Refresh set the target scale and the time window.
 * UpdateSpecialAct is then called repeatedly and drives TransShape, which reports completion only
 * after the ending shrink has settled. The EndAct and FinishAct flags carry the phase between
 * these calls.
 */
namespace AldaRix.GameLogic
{
    using Server.Data;
    using AldaRix.GameCore;
    using ZalbeRia;

    public class TransShapeBuffAct : SpecialBuffActBase
    {
        /// <summary>
        /// Start and end of the current scaling window in Time.milliseconds units; DurationTime is
        /// added to the start, so it is read in the same units.
        /// </summary>
        private float BeginActTime;
        private float EndActTime;
        /// <summary>
        /// Body scale captured in BeginSpecialAct; the grow target is derived from it and
        /// EndSpecialAct restores it.
        /// </summary>
        private Vector3 cachedScale = Vector3.one;
        /// <summary>
        /// 变形特效id
        /// </summary>
        private int EffectID;
        private Vector3 tarScale = Vector3.one;
        /// <summary>
        /// 变形效果持续时间
        /// </summary>
        private float DurationTime = 0f;
        /// <summary>
        /// 缩放比例
        /// </summary>
        private float ScaleRate = 0f;
        public TransShapeBuffAct(BuffDataUpdate buff) : base(buff)
        {
            SpecialBuffActVO data = ConfigVO<SpecialBuffActVO>.Instance.GetData(buff.BuffData.BuffID);
            if (data != null)
            {
                // Unparsable parameters leave the fields at zero, and a zero or negative rate
                // becomes 1, so the body keeps its size. Example: Para2 "1.5" with a starting
                // scale of (1,1,1) gives a target of (1.5,1.5,1.5).
                float.TryParse(data.Para1, out DurationTime);
                float.TryParse(data.Para2, out ScaleRate);
                if (ScaleRate <= 0f)
                {
                    ScaleRate = 1f;
                }
                int.TryParse(data.Para3, out EffectID);
            }
        }
        public override void BeginSpecialAct()
        {
            if (sprite == null)
            {
                Debug.LogError("TransshapeBuff | BeginSpecialAct | sprite == null");
            }
            else
            {
                FinishAct = false;
                EndAct = false;
                BeginActTime = Time.milliseconds;
                EndActTime = BeginActTime + DurationTime;
                var s = sprite as RoleSpriteBase;
                // Role sprites are measured on RoleBodyObject and others on BodyObject, matching
                // the transform TransShape later scales; if neither is available, cachedScale
                // keeps its previous value.
                if (s != null && s.RoleBodyObject != null && s.RoleBodyObject.cachedTransform != null)
                {
                    cachedScale = s.RoleBodyObject.cachedTransform.localScale;
                }
                else
                {
                    if (sprite.BodyObject != null && sprite.BodyObject.cachedTransform != null)
                    {
                        cachedScale = sprite.BodyObject.cachedTransform.localScale;
                    }
                }
                tarScale = cachedScale * ScaleRate;
                //播放特效
                sprite.AddEffect(EffectID);               
            }

        }
        public override bool UpdateSpecialAct()
        {
            if (sprite == null)
            {
                Debug.LogError("TransshapeBuff | UpdateSpecialAct | sprite == null");
                // Returns true here, the same value TransShape gives once the act has finished.
                return true;
            }

            return TransShape();
        }
        public override void EndSpecialAct(bool isForceRemove)
        {
            if (sprite == null)
            {
                Debug.LogError("TransshapeBuff | EndSpecialAct | sprite == null");
            }
            else
            {
                EndAct = true;
                FinishAct = false;
                // Restarting the window from now makes the shrink back to cachedScale take the
                // full duration, starting from whatever scale the body has reached.
                BeginActTime = Time.milliseconds;
                EndActTime = BeginActTime + DurationTime;
                tarScale = cachedScale;
                //移除特效
                sprite.RemoveEffect(EffectID);
            }
        }
        public override void RefreshSpecialAct()
        {
            if (sprite == null)
            {
                Debug.LogError("BuffSpecialActBase | RefreshSpecialAct | sprite == null");
            }
            else
            {
                // A refresh during the ending shrink, before it has finished, turns it back into a
                // grow toward the scaled target with a fresh window; in any other phase the
                // refresh does nothing.
                if (!FinishAct && EndAct)
                {
                    FinishAct = false;
                    EndAct = false;
                    BeginActTime = Time.milliseconds;
                    EndActTime = BeginActTime + DurationTime;
                    tarScale = cachedScale * ScaleRate;
                }
            }
        }

        public bool TransShape()
        {
            var s = sprite as RoleSpriteBase;
            if (s != null)
            {
                if (EndActTime > Time.milliseconds)
                {
                    if (s.RoleBodyObject != null
                        && s.RoleBodyObject.cachedTransform != null)
                    {
                        // Lerps from the current scale, not the starting one, with t rising from 0
                        // to 1 across the window. Example: DurationTime 500 with 200 ms left gives
                        // t = 0.6, so a scale of 1 heading for 2 becomes 1.6 on this frame.
                        s.RoleBodyObject.cachedTransform.localScale = Vector3.Lerp(s.RoleBodyObject.cachedTransform.localScale, tarScale,
                            1.0f - (float) (EndActTime - Time.milliseconds) / DurationTime);
                    }
                }
                else
                {
                    // After the window, a scale not yet at the target is snapped there; the end
                    // phase is marked finished only on a call that finds it already equal or finds
                    // no body transform.
                    if (s.RoleBodyObject != null
                        && s.RoleBodyObject.cachedTransform != null
                        && s.RoleBodyObject.cachedTransform.localScale != tarScale)
                    {
                        s.RoleBodyObject.cachedTransform.localScale = tarScale;
                    }
                    else
                    {
                        if (EndAct && !FinishAct)
                        {
                            FinishAct = true;
                            // The FinishAct check limits this ShapeCount removal to once per end
                            // phase.
                            SpecialBuffActModule.Instance.ShapeCount.Remove(sprite.RoleID);
                        }
                    }
                }
            }
            else
            {
                if (EndActTime > Time.milliseconds)
                {
                    if (sprite.BodyObject != null
                        && sprite.BodyObject.cachedTransform != null)
                    {
                        sprite.BodyObject.cachedTransform.localScale = Vector3.Lerp(sprite.BodyObject.cachedTransform.localScale, tarScale,
                            1.0f - (float) (EndActTime - Time.milliseconds) / DurationTime);
                    }
                }
                else
                {
                    if (sprite.BodyObject != null
                        && sprite.BodyObject.cachedTransform != null
                        && sprite.BodyObject.cachedTransform.localScale != tarScale)
                    {
                        sprite.BodyObject.cachedTransform.localScale = tarScale;
                    }
                    else
                    {
                        if (EndAct && !FinishAct)
                        {
                            FinishAct = true;
                            SpecialBuffActModule.Instance.ShapeCount.Remove(sprite.RoleID);
                        }
                    }
                }
            }

            // False while growing, holding or shrinking; true only once an EndSpecialAct shrink
            // has completed.
            return FinishAct;
        }
    }
}
