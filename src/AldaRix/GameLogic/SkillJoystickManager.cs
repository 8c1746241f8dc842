/*
 * Drives the on-ground skill joystick visuals: a root object that follows the leader, three decals
 * (the range angle, a normal-state angle and a movable handle) and a particle that marks a
 * selected target. A lazily created singleton holds all of this state, and DestroyEffect clears it
 * so the next access builds a new one. InitMainSkillTouchObj must run first, since it creates the
 * root and loads the decals. Show methods set texture and scale from SkillRockerVO config, and
 * DragSkillJoystickVector turns the drag vector, corrected for camera rotation, into the handle's
 * angle or position. A water check by raycast under the leader sets the water flag on every decal.
 */
using System;
using ZalbeRia;
using AldaRix.GameCore;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class SkillJoystickManager
    {
        /// <summary>
        /// Set back to null by DestroyEffect, so the instance getter then creates a new, empty
        /// manager.
        /// </summary>
        public static SkillJoystickManager m_instance = null;

        public static SkillJoystickManager instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new SkillJoystickManager();
                }
                return m_instance;
            }
            set { m_instance = value; }
        }

        /// <summary>
        /// Root that all three decals are attached to; it is moved to the leader's position instead
        /// of being parented to the leader.
        /// </summary>
        public GameObject MainSkillTouchObj = null;

		public DecalAndMesh mNormalAngleDecal = null;
		public DecalAndMesh mAngleDecal = null;
		public DecalAndMesh mHandleDecal = null;

        /// <summary>
        /// Taken from the current map's settings and passed to each decal; only type 1 turns on the
        /// water check in CheckSkillArea.
        /// </summary>
        public int SkillRockerType = 0;

        /// <summary>
        /// Gates CheckSkillArea, so water state is only updated while an effect is shown.
        /// </summary>
        public bool misShow = false;
        public int mCurSkillId = 0;
        /// <summary>
        /// mCurSkillId and mCurPosition keep the last real drag, so a camera-only refresh (negative
        /// skill id) can redraw it again.
        /// </summary>
        public Vector2 mCurPosition;
        /// <summary>
        /// Camera z rotation at the last redraw; a camera refresh with the same value exits early.
        /// </summary>
        public float mCameraRotationZ = 0;
        
        //重置大招技能标示
        public ParticleContainer mSkillSelectParticle = null;
        public Int64 SkillSelectRoleId = 0;//技能1目标特效的目标编号

        /// <summary>
        /// 初始化主位摇杆触控对象（备注：在进入场景成功的时候调用）
        /// </summary>
        public void InitMainSkillTouchObj()
        {
            // Runs once per root: if a root already exists it returns at once, so DestroyEffect
            // must clear it before this can rebuild.
            if (MainSkillTouchObj)
                return;

            //设置摇杆样式
            SettingMapVO _mapSetting = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);

            // When the map has no setting, the previous SkillRockerType is kept.
            if (_mapSetting != null)
                SkillRockerType = _mapSetting.SkillRockerType;

            //创建摇杆根节点跟随自己位置
            MainSkillTouchObj = new GameObject(false);
            LeaderSprite _sprite = GameInstance.Game.GameScene.Leader;
            if (_sprite != null)
            MainSkillTouchObj.cachedTransform.position = _sprite.RootTrans.position;

            MainSkillTouchObj.cachedTransform.localRotation = Quaternion.identity;
            MainSkillTouchObj.cachedTransform.localScale = Vector3.one;

            //加载摇杆效果
            LoadSkillEffect();
        }

        /// <summary>
        /// 设置摇杆根节点跟随位置（备注：更新自己信息的时候跟随自己位置）
        /// </summary>
		public void SetParentPositonFollowingLeader(Vector3 position)
        {
            if (MainSkillTouchObj)
            {
                MainSkillTouchObj.cachedTransform.position = position + new Vector3(0f, 0f, 0f);
            }

            // Each leader move re-tests the ground, so the decals switch their water look as the
            // leader walks into or out of water.
            CheckSkillArea();
        }
		/// <summary>
		/// 加载特效
		/// </summary>
		public void LoadSkillEffect()
		{
			// mAngleDecal and mNormalAngleDecal load the same prefab; they differ only in which
			// Show method drives them.
			mAngleDecal = new DecalAndMesh ("/Game/Prefabs/Skill/SkillStickEffect_Angle.SkillStickEffect_Angle_C", SkillRockerType, MainSkillTouchObj);

			mNormalAngleDecal = new DecalAndMesh ("/Game/Prefabs/Skill/SkillStickEffect_Angle.SkillStickEffect_Angle_C", SkillRockerType, MainSkillTouchObj);
			mHandleDecal = new DecalAndMesh("/Game/Prefabs/Skill/SkillStickEffect_Handle.SkillStickEffect_Handle_C", SkillRockerType, MainSkillTouchObj);
		}

        /// <summary>
        /// 检测技能释放范围是否在安全区
        /// </summary>
        public void CheckSkillArea()
        {
			LeaderSprite sprite = GameInstance.Game.GameScene.Leader;

			// Skipped unless an effect is shown, the rocker type is 1 and all three decals exist.
			if (sprite != null && misShow && SkillRockerType == 1 && mNormalAngleDecal != null && mAngleDecal != null && mHandleDecal != null)
			{
				// Casts straight down (negative z) from 30 units above the leader's root over up
				// to 200 units, so z is the up axis here.
				AldaRix.GameCore.PhySurfaceType surfaceType = (AldaRix.GameCore.PhySurfaceType)Physics.GetPhySurface(out ZalbeRia.RayCastHit hit, sprite.RootTrans.position + new Vector3(0, 0, 30), new Vector3(0, 0, -1), 200);

                mNormalAngleDecal.IsWater = surfaceType == AldaRix.GameCore.PhySurfaceType.KLMWater;
				mAngleDecal.IsWater = surfaceType == AldaRix.GameCore.PhySurfaceType.KLMWater;
				mHandleDecal.IsWater = surfaceType == AldaRix.GameCore.PhySurfaceType.KLMWater;
			}
        }
        /// <summary>
        /// 显示技能特效
        /// </summary>
        /// <param name="skillId">Skill identifier.</param>
        /// <param name="isShow">If set to <c>true</c> is show.</param>
        public void ShowSkillEffect(bool isShow, int skillId)
        {
            misShow = isShow;

            if (!isShow)
            {
                HideAllSkillEffect();
                return;
            }
            CheckSkillArea();

			if (mAngleDecal == null)
				return;

			SkillRockerVO vo = SkillRockerVO.GetSkillRockerVO(skillId);

			// A None touch type returns before the texture is changed.
			if (vo == null || vo.touchType == MagicTouchType.None)
			{
				return;
			}
			//切换材质
			mAngleDecal.SetMaterialTexture(vo.AngleRes);

			// Only point-direction and round-selection skills scale and activate the angle decal;
			// for other types the texture changes but the decal stays hidden.
			switch (vo.touchType)
			{
			case MagicTouchType.PointDirection:
			case MagicTouchType.RoundSelection:
				{
					// SkillRadius is scaled by 0.01 to get decal units: radius 600 with AngleScale
					// 1.5 gives a uniform scale of 9.
					float _decalScale = vo.SkillRadius * 0.01f * vo.AngleScale;
					Vector3 _decalLScale = Vector3.one * _decalScale;
					mAngleDecal.localScale = _decalLScale;

					mAngleDecal.SetActive(true);
				}
				break;
			}
		}

		/// <summary>
		/// 显示常态技能特效
		/// </summary>
		/// <param name="skillId">Skill identifier.</param>
		/// <param name="isShow">If set to <c>true</c> is show.</param>
		public void ShowNormalSkillEffect(bool isShow, int skillId)
		{
			misShow = isShow;

			if (mNormalAngleDecal == null)
				return;

			if (! isShow)
			{
				if (mNormalAngleDecal != null)
					mNormalAngleDecal.SetActive(false);
				return;
			}
			CheckSkillArea();

			SkillRockerVO vo = SkillRockerVO.GetSkillRockerVO(skillId);

			if (vo == null)
			{
				return;
			}

			//切换材质
			mNormalAngleDecal.SetMaterialTexture(vo.AngleRes);

			switch (vo.touchType)
			{
				case MagicTouchType.PointDirection:
				case MagicTouchType.RoundSelection:
				{
					float _decalScale = vo.SkillRadius * 0.01f * vo.AngleScale;
					Vector3 _decalLScale = Vector3.one * _decalScale;
					mNormalAngleDecal.localScale = _decalLScale;

					mNormalAngleDecal.SetActive(true);
				}
				break;
			}
		}


		/// <summary>
		/// Each decal is hidden inside its own try so a failure on one still lets the others hide.
		/// Resetting mCurSkillId makes the next drag count as a skill change and reload the handle
		/// texture.
		/// </summary>
		public void HideAllSkillEffect()
        {
			misShow = false;
			mCurSkillId = 0;

            try
            {

				if (mAngleDecal != null)
					mAngleDecal.SetActive(false);
            }
            catch
            {

            }
            try
            {
				if (mHandleDecal != null)
					mHandleDecal.SetActive(false);
            }
            catch
            {

            }
            try
            {
				if (mNormalAngleDecal != null)
					mNormalAngleDecal.SetActive(false);
            }
            catch
            {

            }
        }
        /// <summary>
        /// 销毁摇杆特效引用
        /// </summary>
        public void DestroyEffect()
        {
			misShow = false;
			mCurSkillId = 0;
            if(mAngleDecal != null)
            {
				mAngleDecal.Destory();
				mAngleDecal = null;
            }

			if (mHandleDecal != null)
			{
				mHandleDecal.Destory();
				mHandleDecal = null;
			}
			if (mNormalAngleDecal != null)
			{
				mNormalAngleDecal.Destory();
				mNormalAngleDecal = null;
			}			
            if (MainSkillTouchObj != null)
            {
                MainSkillTouchObj.Destroy();
                MainSkillTouchObj = null;
            }

            if (mSkillSelectParticle != null)
            {
                ParticleEffectManager.ReleaseParticleContainer(mSkillSelectParticle);
            }
            mSkillSelectParticle = null;
            m_instance = null;
        }
        /// <summary>
        /// 拖拽技能条
        /// </summary>
        /// <param name="skillId">Skill identifier.</param>
        /// <param name="position">Position.</param>
        public void DragSkillJoystickVector(int skillId, Vector2 position)
        {
            try
            {
                bool _isCamera = skillId < 0;
                bool isChangSkill = false;
                if (skillId < 0)
                {
                    if (mCameraRotationZ == CameraManager.Instance.CameraTransform.localEulerAngles.z)
                        return;
                    skillId = mCurSkillId;
                    position = mCurPosition;
                }
                else
                {
                    isChangSkill = mCurSkillId != skillId;
                    mCurSkillId = skillId;
                    mCurPosition = position;
                }
                mCameraRotationZ = CameraManager.Instance.CameraTransform.localEulerAngles.z;

                SkillRockerVO vo = SkillRockerVO.GetSkillRockerVO(skillId);

                if (vo == null)
                {
                    return;
                }

				if (mHandleDecal == null)
					return;

                //切换材质
                if (isChangSkill)
					mHandleDecal.SetMaterialTexture(vo.HandleRes);

                // On a camera refresh ShowHandleEffect will not show a hidden handle; it only
                // redraws one that is already visible.
                ShowHandleEffect(vo, _isCamera);


                if (MagicTouchType.PointDirection == vo.touchType)
                {
					Vector3 postion = mHandleDecal.localEulerAngles;

                    Vector2 finalPosition = GetCameraOffsetPositionForSkill(position) * vo.SkillRadius;

                    // Point-direction skills only rotate the handle about z to face the corrected
                    // direction, with 180 degrees added to the look angle.
                    postion.z = Quaternion.LookRotation(finalPosition, Vector3.up).eulerAngles.z + 180;

					mHandleDecal.localEulerAngles = postion;
                }
                else if (MagicTouchType.RoundSelection == vo.touchType)
                {
                    // Round-selection skills move the handle instead; its z is kept so the decal
                    // stays at its current height.
                    Vector2 finalPosition = GetCameraOffsetPositionForSkill(position) * vo.SkillRadius;

					mHandleDecal.localPosition = new Vector3(finalPosition.x, finalPosition.y, mHandleDecal.localPosition.z);
                }
            }
            catch { }           
        }
        /// <summary>
        /// 显式摇杆根节点
        /// </summary>
        public void ShowHandleEffect(SkillRockerVO rockerVO, bool isCameraRot = false)
        {            
			if (!mHandleDecal.IsActive)
            {
                if (isCameraRot)
                    return;

                Vector3 _decalScale = Vector3.one;

                // A zero HandleScale in config means the default scale of one.
                if (rockerVO.HandleScale != Vector3.zero)
                    _decalScale = rockerVO.HandleScale;

				mHandleDecal.ComScale = _decalScale;

                // A nonzero HandlePositon sets only the x of the component offset and keeps y and
                // z; zero puts the offset at the origin.
                if (rockerVO.HandlePositon != 0f)
                {
					Vector3 _rocalPositon = mHandleDecal.ComLocalPosition;
					mHandleDecal.ComLocalPosition = new Vector3(rockerVO.HandlePositon, _rocalPositon.y, _rocalPositon.z);
                }
                else
					mHandleDecal.ComLocalPosition = Vector3.zero;

				mHandleDecal.localPosition = Vector3.zero;
				mHandleDecal.localEulerAngles = Vector3.zero;
				mHandleDecal.SetActive(true);
            }
        }

        /// <summary>
        /// 获取技能方向
        /// </summary>
        public Vector2 GetCameraOffsetPositionForSkill(Vector2 position)
        {
            // Length of the joystick input, with 0.95 or more snapped to 1 so a drag near the rim
            // reaches full range. Example: 0.97 becomes 1, while 0.5 stays 0.5 and, times
            // SkillRadius 600 in the caller, gives 300.
            float _distance = Vector3.Distance(Vector3.zero, position);

            if (_distance >= 0.95f)
                _distance = 1f;

            Quaternion _calLocalNormal;

            // The input direction is turned by the camera's local rotation and a further 90
            // degrees about z, so the effect points the way the player dragged on screen.
            _calLocalNormal = Quaternion.LookRotation(position, Vector3.up) * CameraManager.Instance.CameraTransform.localRotation * Quaternion.Euler(0, 0, 90);
           

            Vector3 _into3 = _calLocalNormal * Vector3.forward * _distance;

            return new Vector2(_into3.x, _into3.y);
        }

        /// <summary>
        /// 为相机修正的摇杆偏移位置 为了让摇杆效果朝向技能方向，要做相反的偏移校正
        /// </summary>
        public Vector2 GetCameraOffsetJoystickPosition(Vector2 position,int attackDis)
        {
            float _distance = Vector3.Distance(Vector3.zero, position) / attackDis;

            Quaternion _cQuaternion = CameraManager.Instance.CameraTransform.localRotation;

            Quaternion _calLocalNormal = Quaternion.LookRotation(position, Vector3.up) * Quaternion.Inverse(ref _cQuaternion) * Quaternion.Euler(0, 0, -90);

            Vector3 _into3 = _calLocalNormal * Vector3.forward * _distance;

            return new Vector2(_into3.x, _into3.y);
        }

        /// <summary>
        /// 显示取消技能
        /// </summary>
        public void ShowCancelEffect(int skillId,  bool isShow)
        {
            SkillRockerVO vo = SkillRockerVO.GetSkillRockerVO(skillId);

            if (vo == null)
            {
                return;
            }
            //切换材质

            if (mAngleDecal != null)
				mAngleDecal.SetMaterialTexture(isShow ? vo.CancelAngleRes : vo.AngleRes);

            if (mHandleDecal != null)
				mHandleDecal.SetMaterialTexture(isShow ? vo.CancelHandleRes : vo.HandleRes);
        }

        /// <summary>
        /// 添加大招目标特效
        /// </summary>
        /// <param name="sprite"></param>
        public void AddSkillEffect(GSprite sprite)
        {
            if (sprite.RootTrans == null)
                return;

            if (mSkillSelectParticle == null)
            {
                mSkillSelectParticle = ParticleEffectManager.GetParticleContainer();
            }
            SkillSelectRoleId = sprite.SceneID;

            mSkillSelectParticle.particle.Play("ArtResources/Effect/Particle/Skill/P_SelectRole3D_01");

            mSkillSelectParticle.tranform.AttachTo(sprite.RootTrans);
            mSkillSelectParticle.tranform.localPosition = Vector3.zero;
        }
        /// <summary>
        /// 删除大招目标特效
        /// </summary>
        /// <param name="roleId"></param>
        public void RemoveSkillEffect(long roleId)
        {
            if (roleId > 0 && SkillSelectRoleId == roleId)
            {
                if (mSkillSelectParticle != null)
                {
                    mSkillSelectParticle.tranform.Detach();
                    mSkillSelectParticle.tranform.position = new Vector3(100000, -100000, -10000);
                    mSkillSelectParticle.particle.Stop();
                }
            }
        }

        /// <summary>
        /// 清除大绕特效
        /// </summary>
        public void ClearSkillEffect()
        {
            if (mSkillSelectParticle != null)
            {
                mSkillSelectParticle.tranform.Detach();
                mSkillSelectParticle.tranform.position = new Vector3(100000, -100000, -10000);
                mSkillSelectParticle.particle.Stop();
            }
        }
	}

}
