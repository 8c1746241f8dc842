/*
 * Gives script code control over a native animation component. Nearly every member forwards to an
 * InternalCall extern, with the component's native handle m_CachedPtr as the first argument. The
 * play methods share two managed fields: CurrentWrapMode records the wrap mode last requested, and
 * NextBlendIn carries a blend-in time from one Play call to the next. State lookups give each
 * returned AnimationState a back-reference to this component, so the state's own getters and
 * setters can reach native data. The remaining members forward bone morph scale, rotation and
 * translation, hair and paint colour, material animation, stopping, detail mode and bone queries
 * by name or index.
 */
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class Animation : Behaviour
    {
        /// <summary>
        /// Wrap mode most recently requested by a play call, starting at Loop. Nothing in this
        /// class reads it back. PlayWithoutBlend and PlayBlendSpaceLower never update it.
        /// </summary>
        public WrapMode CurrentWrapMode = WrapMode.Loop;
        /// <summary>
        /// Pending blend-in time for the next Play(string, ...) call; any negative value means
        /// nothing is pending. Example: Play("a", WrapMode.Once, 0.3f, 0.5f) blends a in over 0.3
        /// and stores 0.5. A following Play("b") then blends b in over 0.5 and resets this to -1,
        /// so a later Play("c") falls back to 0.15.
        /// </summary>
        public float NextBlendIn = -1;

        #region BasicAnimation

        [MethodImpl (MethodImplOptions.InternalCall)]
        internal extern static String InternalGetPlayingClipName (IntPtr self);

        [MethodImpl (MethodImplOptions.InternalCall)]
        internal extern static AnimationState InternalGetCurrentState (IntPtr self);

        /// <summary>
        /// The indexer wraps this lookup and also sets the owner reference that AnimationState
        /// needs for its properties.
        /// </summary>
        [MethodImpl (MethodImplOptions.InternalCall)]
        internal extern static AnimationState GetState (IntPtr self, string name);

        /// <summary>
        /// Looks up a state by name in native code. A non-null result gets this component as its
        /// owner, so its time, speed and length can reach native data; null is handed back
        /// unchanged.
        /// </summary>
        public AnimationState this [string name] {
            get {
                var st = GetState (m_CachedPtr, name);
                if (st != null)
                    st.animation = this;
                return st;
            }
        }

        /// <summary>
        /// Read from native code on every access; nothing is cached on the managed side.
        /// </summary>
        public String playingClip {
            get { return InternalGetPlayingClipName (m_CachedPtr); }
        }

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static float Internal_get_speed (IntPtr self);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_set_speed (IntPtr self, float value);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_setPlayAutomatically (IntPtr self, bool value);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static bool Internal_getPlayAutomatically (IntPtr self);

        /// <summary>
        /// Component-wide playback speed, read and written natively on every access;
        /// AnimationState.speed is the per-state counterpart, which passes the state's own handle
        /// as well.
        /// </summary>
        public float speed {
            get { return Internal_get_speed (m_CachedPtr); }
            set { Internal_set_speed (m_CachedPtr, value); }
        }


        public bool playAutomatically {
            get { return Internal_getPlayAutomatically (m_CachedPtr); }
            set { Internal_setPlayAutomatically (m_CachedPtr, value); }
        }

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static float InternalPlay (IntPtr _this, String animation, WrapMode mode, bool withoutBlend,
            float blendIn);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static float InternalPlayReverse (IntPtr _this, String animation, WrapMode mode);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static float InternalPlayWithoutBlend (IntPtr self, String animation, bool IsLoop);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void InternalPlaySequence (IntPtr _this, String animation, String nextAnim, WrapMode mode);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static float InternalPlayDefaultAnimation (IntPtr _this, WrapMode mode);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static float InternalPlayUpper (IntPtr _this, String animation, WrapMode mode);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static float InternalPlayLower (IntPtr _this, String animation, WrapMode mode);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void InternalPlayBlendSpaceLower (IntPtr _this, float x, float y, float time);

        /// <summary>
        /// Plays the default animation. Any blend time queued by the four-argument Play is dropped,
        /// because NextBlendIn is reset before the native call.
        /// </summary>
        public float Play (WrapMode mode = WrapMode.Once)
        {
            NextBlendIn = -1;
            CurrentWrapMode = mode;
            return InternalPlayDefaultAnimation (m_CachedPtr, mode);
        }

        public float Play (String animation, WrapMode mode = WrapMode.Once, bool withoutBlend = false)
        {
            CurrentWrapMode = mode;
            // The blend-in time is the queued NextBlendIn when it is zero or more, otherwise 0.15.
            // A queued 0 therefore gives a blend-in of 0 rather than the default.
            float ret = InternalPlay (m_CachedPtr, animation, mode, withoutBlend, NextBlendIn >= 0 ? NextBlendIn : 0.15f);
            // Reset after the call, so a queued value applies to exactly one play.
            NextBlendIn = -1;
            return ret;
        }

        /// <summary>
        /// Uses blendIn directly for this clip and queues nextBlendIn for the next Play(string,
        /// ...). The default of -1 overwrites whatever was pending and leaves nothing queued.
        /// </summary>
        public float Play (String animation, WrapMode mode, float blendIn, float nextBlendIn = -1)
        {
            NextBlendIn = nextBlendIn;
            CurrentWrapMode = mode;
            return InternalPlay (m_CachedPtr, animation, mode, false, blendIn);
        }

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_SetPosition (IntPtr self, float time);

        /// <summary>
        /// Moves playback to time without naming a clip; the string overload below targets a named
        /// animation through a separate montage entry point.
        /// </summary>
        public void SetPosition (float time)
        {
            Internal_SetPosition (m_CachedPtr, time);
        }

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_Montage_SetPosition (IntPtr self, string aniName, float time);

        public void SetPosition (string aniName, float time)
        {
            Internal_Montage_SetPosition (m_CachedPtr, aniName, time);
        }

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_Pause (IntPtr self, string aniName);

        /// <summary>
        /// Pause and Resume each forward the animation name unchanged, with no managed bookkeeping.
        /// </summary>
        public void Pause (String animation)
        {
            Internal_Pause (m_CachedPtr, animation);
        }

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_Resume (IntPtr self, string aniName);

        public void Resume (String animation)
        {
            Internal_Resume (m_CachedPtr, animation);
        }


        /// <summary>
        /// Like the default Play, drops any queued blend time before starting reverse playback.
        /// </summary>
        public float PlayReverse (String animation, WrapMode mode = WrapMode.Once)
        {
            NextBlendIn = -1;
            CurrentWrapMode = mode;
            return InternalPlayReverse (m_CachedPtr, animation, mode);
        }

        //播放动作，不混合，IsLoop为true则循环播放
        public float PlayWithoutBlend (String animation, bool IsLoop)
        {
            // Clears any pending NextBlendIn but leaves CurrentWrapMode untouched, because this
            // path takes a loop flag instead of a WrapMode.
            NextBlendIn = -1;
            return InternalPlayWithoutBlend (m_CachedPtr, animation, IsLoop);
        }

        /// <summary>
        /// Starts animation with nextAnim named as its follower. The native call returns nothing,
        /// so unlike most play methods this one gives no float back.
        /// </summary>
        public void PlaySequence (String animation, String nextAnim, WrapMode mode = WrapMode.Once)
        {
            NextBlendIn = -1;
            CurrentWrapMode = mode;
            InternalPlaySequence (m_CachedPtr, animation, nextAnim, mode);
        }

        /// <summary>
        /// The mode is remapped before it is both stored and sent, so CurrentWrapMode matches what
        /// native code actually received.
        /// </summary>
        public float PlayUpper (String animation, WrapMode mode = WrapMode.Once)
        {
            // ClampForever is never passed on by this method and becomes Once; every other mode
            // passes through unchanged.
            if (mode == WrapMode.ClampForever)
                mode = WrapMode.Once;
            CurrentWrapMode = mode;
            return InternalPlayUpper (m_CachedPtr, animation, mode);
        }

        /// <summary>
        /// Unlike PlayUpper, no mode is remapped here, and neither method touches NextBlendIn.
        /// </summary>
        public float PlayLower (String animation, WrapMode mode = WrapMode.Once)
        {
            CurrentWrapMode = mode;
            return InternalPlayLower (m_CachedPtr, animation, mode);
        }

        /// <summary>
        /// Changes neither CurrentWrapMode nor NextBlendIn; the default time of -1 is passed to
        /// native code as is.
        /// </summary>
        public void PlayBlendSpaceLower (float x, float y, float time = -1.0f)
        {
            InternalPlayBlendSpaceLower (m_CachedPtr, x, y, time);
        }

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static bool Internal_IsPlaying (IntPtr self, string name);

        public bool IsPlaying (String name)
        {
            // The only member here that checks the native handle: a zero handle yields false
            // instead of reaching the extern.
            if (m_CachedPtr == IntPtr.Zero)
                return false;
            return Internal_IsPlaying (m_CachedPtr, name);
        }

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_CALL_Stop (IntPtr _this);

        /// <summary>
        /// Stop, StopLower, StopUpper, StopWithoutBlend, StopAnimation and ForceStop are separate
        /// native entry points. None of them resets CurrentWrapMode or NextBlendIn, so a blend time
        /// queued before a stop still applies to the next Play(string, ...).
        /// </summary>
        public void Stop ()
        {
            INTERNAL_CALL_Stop (m_CachedPtr);
        }

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_CALL_StopLower (IntPtr _this);

        public void StopLower ()
        {
            INTERNAL_CALL_StopLower (m_CachedPtr);
        }

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_CALL_StopUpper (IntPtr _this);

        public void StopUpper ()
        {
            INTERNAL_CALL_StopUpper (m_CachedPtr);
        }

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_CALL_StopWithoutBlend (IntPtr _this);

        public void StopWithoutBlend ()
        {
            INTERNAL_CALL_StopWithoutBlend (m_CachedPtr);
        }

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_StopAnimation (IntPtr self);

        public void StopAnimation ()
        {
            Internal_StopAnimation (m_CachedPtr);
        }

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static int Internal_GetClipCount (IntPtr self);

        public int GetClipCount ()
        {
            return Internal_GetClipCount (m_CachedPtr);
        }

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static float Internal_GetClipLength (IntPtr self, string name);

        public float GetClipLength (String name)
        {
            return Internal_GetClipLength (m_CachedPtr, name);
        }

        /// <summary>
        /// Applies the same owner assignment as the indexer to whichever state native code reports
        /// as current; null comes back unchanged.
        /// </summary>
        public AnimationState GetCurrentState ()
        {
            var st = InternalGetCurrentState (m_CachedPtr);
            if (st != null)
                st.animation = this;
            return st;
        }

        #endregion

        #region AboutMorph

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static float Internal_BeginMorphBoneScale (IntPtr self, int type, string boneName);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_SetMorphBoneScale (IntPtr self, int type, float value);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_ResetMorphAnimState (IntPtr self);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_ResetMorphBoneScaleState (IntPtr self);

        #region head morph

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_ResetHairState (IntPtr self);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_SetPaintColor (IntPtr self, int type, Vector3 v);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_SetTransparency (IntPtr self, int type, float value);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_SetHairTransparency (IntPtr self, float value);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_SetHairPaintColor (IntPtr self, ref Color color);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_SetHairPaintProperty (IntPtr self, string key, ref Color color);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_SetHairProperty (IntPtr self, string key, float value);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static float Internal_GetHairProperty (IntPtr self, string key);

        #endregion

        #region 部件材质动画（或贴图动画）接口

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_BeginMaterialAnimByName (IntPtr self, int type, string filePath,
            Vector2 origin, Vector2 target, Vector2 areaOrigin, Vector2 areaTarget);

        #endregion

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_SetMorphBoneRotationByName (IntPtr self, string boneName, ref Quaternion quat, int option);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static bool Internal_GetMorphBoneRotationByName (IntPtr self, string boneName, ref Vector3 angle);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_SetMorphBoneScaleByName (IntPtr self, string boneName, float value, BoneScaleType scaleType, int option);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_SetMorphBoneScaleVectorByName (IntPtr self, string boneName, Vector3 value, int option);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_SetMorphBoneTranslationByName (IntPtr self, string boneName, Vector3 value, int option);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_GetBoneRotationByName (IntPtr self, string boneName, out Quaternion quat);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_SetBoneRotationByName (IntPtr self, string boneName, out Quaternion quat);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_GetBonePositionByName (IntPtr self, string boneName, out Vector3 pos);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_GetBoneAxisByName (IntPtr self, string boneName, out Vector3 axis, int axisType);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_GetBoneIndex (IntPtr self, string boneName, out int index);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_GetBonePositionByIndex (IntPtr self, int index, out Vector3 pos);

        public void BeginMorphBoneScale (int type, string boneName)
        {
            Internal_BeginMorphBoneScale (m_CachedPtr, type, boneName);
        }

        public void SetMorphBoneScale (int type, float value)
        {
            Internal_SetMorphBoneScale (m_CachedPtr, type, value);
        }

        public void ResetMorphBoneScaleState ()
        {
            Internal_ResetMorphBoneScaleState (m_CachedPtr);
        }

        public void ResetMorphAnimState ()
        {
            Internal_ResetMorphAnimState (m_CachedPtr);
        }

        public void ResetHairState ()
        {
            Internal_ResetHairState (m_CachedPtr);
        }

        public void SetHairTransparency (float value)
        {
            Internal_SetHairTransparency (m_CachedPtr, value);
        }

        /// <summary>
        /// The color parameter is a local copy, so passing it by ref never alters the caller's
        /// variable.
        /// </summary>
        public void SetHairPaintProperty (string key, Color color)
        {
            Internal_SetHairPaintProperty (m_CachedPtr, key, ref color);
        }

        /// <summary>
        /// Forwards value and scaleType with option uninterpreted; SetMorphBoneScaleVectorByName is
        /// the Vector3 variant with the same option argument.
        /// </summary>
        public void SetMorphBoneScaleByName (string boneName, float value, BoneScaleType scaleType, int option)
        {
            Internal_SetMorphBoneScaleByName (m_CachedPtr, boneName, value, scaleType, option);
        }

        public void SetMorphBoneTranslationByName (string boneName, Vector3 value, int option)
        {
            Internal_SetMorphBoneTranslationByName (m_CachedPtr, boneName, value, option);
        }

        /// <summary>
        /// Converts the Euler angles to a quaternion here, so native code receives a rotation
        /// rather than angles. The quaternion is a local, so nothing written back through ref
        /// reaches the caller.
        /// </summary>
        public void SetMorphBoneRotationByName (string boneName, Vector3 euler, int option)
        {
            Quaternion quat = Quaternion.Euler (euler.x, euler.y, euler.z);
            Internal_SetMorphBoneRotationByName (m_CachedPtr, boneName, ref quat, option);
        }

        /// <summary>
        /// The native side writes the bone's morph rotation into euler, which reaches the caller.
        /// </summary>
        public bool GetMorphBoneRotationByName (string boneName, ref Vector3 euler)
        {
            return Internal_GetMorphBoneRotationByName (m_CachedPtr, boneName, ref euler);
        }

        /// <summary>
        /// Native code fills quat through out, and the value is returned by copy.
        /// </summary>
        public Quaternion GetBoneRotationByName (string boneName)
        {
            Quaternion quat;
            Internal_GetBoneRotationByName (m_CachedPtr, boneName, out quat);
            return quat;
        }

        /// <summary>
        /// Converts the Euler vector to a quaternion before the native call, as
        /// SetMorphBoneRotationByName does, but this call goes to the bone setter that takes no
        /// option argument.
        /// </summary>
        public void SetBoneRotationByName (string boneName, Vector3 v)
        {
            var quat = Quaternion.Euler (v.x, v.y, v.z);
            Internal_SetBoneRotationByName (m_CachedPtr, boneName, out quat);
        }

        public Vector3 GetBonePositionByName (string boneName)
        {
            Vector3 position;
            Internal_GetBonePositionByName (m_CachedPtr, boneName, out position);
            return position;
        }

        /// <summary>
        /// The integer axis selector is forwarded as the extern's last argument, and the result
        /// comes back through the out vector.
        /// </summary>
        public Vector3 GetBoneAxisByName (string boneName, int axis)
        {
            Vector3 axis_l;
            Internal_GetBoneAxisByName (m_CachedPtr, boneName, out axis_l, axis);
            return axis_l;
        }

        public void SetMorphBoneScaleVectorByName (string boneName, Vector3 value, int option)
        {
            Internal_SetMorphBoneScaleVectorByName (m_CachedPtr, boneName, value, option);
        }

        public void SetPaintColor (int type, Vector3 v)
        {
            Internal_SetPaintColor (m_CachedPtr, type, v);
        }

        public void SetTransparency (int type, float value)
        {
            Internal_SetTransparency (m_CachedPtr, type, value);
        }

        /// <summary>
        /// The file path and all four Vector2 arguments are forwarded in order, with no checks on
        /// the managed side.
        /// </summary>
        public void BeginMaterialAnimByName (int type, string filePath, Vector2 origin, Vector2 target,
            Vector2 areaOrigin, Vector2 areaTarget)
        {
            Internal_BeginMaterialAnimByName (m_CachedPtr, type, filePath, origin, target, areaOrigin, areaTarget);
        }

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_ForceStop (IntPtr self);

        public void ForceStop ()
        {
            Internal_ForceStop (m_CachedPtr);
        }

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_SetAnimDetailMode (IntPtr self, bool IsHigh);

        public void SetAnimDetailMode (bool IsHigh)
        {
            Internal_SetAnimDetailMode (m_CachedPtr, IsHigh);
        }

        public int GetBoneIndex (string boneName)
        {
            int index = -1;
            Internal_GetBoneIndex (m_CachedPtr, boneName, out index);
            return index;
        }

        public Vector3 GetBonePositionByIndex (int index)
        {
            Vector3 position;
            Internal_GetBonePositionByIndex (m_CachedPtr, index, out position);
            return position;
        }

        #endregion
    }
}
