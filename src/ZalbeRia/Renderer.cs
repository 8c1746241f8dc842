/*
 * Holds three zero-based enums for attach method, scene capture source mode and scene capture
 * primitive render mode, and each member's value is its position in the declaration.
 */
namespace ZalbeRia
{
	public enum EAttachMethod
	{
		KeepRelative,
		KeepWorld,
		SnapToTarget
	}
	public enum ESceneCaptureSourceMode
	{
		SceneColorHDR,
		SceneColorHDRNoAlpha,
		FinalColorLDR,
		SceneColorSceneDepth,
		SceneDepth,
		DeviceDepth,
		Normal,
		BaseColor,
		FinalColorHDR,
		FinalColorLDRInvAlpha
	}
	public enum ESceneCapturePrimitiveRenderMode
	{
		PRM_LegacySceneCapture,
		PRM_RenderScenePrimitives,
		PRM_UseShowOnlyList
	}
}
