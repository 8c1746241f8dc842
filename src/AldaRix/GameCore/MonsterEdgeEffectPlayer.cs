/*
 * Drives a timed rim glow on a set of meshes. Start turns on the rim keyword and colour and
 * records the start time in seconds. Update must be called each frame: it fades RimIntensity in,
 * holds it, then fades it out. Once elapsed time passes Duration, Update calls Stop, which turns
 * the keyword off. mActive gates Update, and a null mesh array leaves the player inactive.
 */
using ZalbeRia;

namespace AldaRix.GameCore
{
	/// <summary>
	/// 怪物自发光
	/// </summary>
	public class MonsterEdgeEffectPlayer
	{
		// ====== private fields ======
		private MeshComponent[] mMeshComponents;
		private EdgeEffectVO mData;
		private float mStartTime;
		private bool mActive;
		
		public void Start(EdgeEffectVO vo, MeshComponent[] meshes)
		{
			if(meshes == null)
			{
				mActive = false;
				return;
			}
			mData = vo;
			mStartTime = Time.milliseconds * 0.001f;
			mMeshComponents = meshes;
			
			for(int i = 0; i < mMeshComponents.Length; i++)
			{
				mMeshComponents[i].EnableKeyword(EMaterialKeyword.M_SkillRim);
				mMeshComponents[i].SetMaterialColor("RimColor", mData.color);
			}
			mActive = true;
		}
		
		public void Update()
		{
			if(!mActive) return;
			
			float elapse = Time.milliseconds * 0.001f - mStartTime;
			if(elapse > mData.Duration)
			{
				Stop();
			}
			else
			{
				float intensity = 0;
				// With Duration 3, fadein 0.5, fadeout 1 and intensity 2, elapse 0.25 gives 1,
				// elapse 1.5 gives 2, and elapse 2.5 gives 1.
				if(elapse < mData.fadein)
					intensity = Mathf.Lerp(0, mData.intensity, elapse / mData.fadein);
				else if(elapse > mData.Duration - mData.fadeout)
					intensity = Mathf.Lerp(0, mData.intensity, (mData.Duration - elapse) / mData.fadeout);
				else
					intensity = mData.intensity;
				
				if(mMeshComponents != null)
				{
					for(int i = 0; i < mMeshComponents.Length; i++)
					{
						if(mMeshComponents[i]) mMeshComponents[i].SetMaterialFloat("RimIntensity", intensity);
					}
				}
			}
		}

		public void Stop(bool revertMaterial = true)
		{
			mActive = false;
			if(mMeshComponents != null)
			{
				for(int i = 0; i < mMeshComponents.Length; i++)
				{
					if(mMeshComponents[i]) mMeshComponents[i].DisableKeyword(EMaterialKeyword.M_SkillRim);
				}
			}
			mMeshComponents = null;
		}
	}
}
