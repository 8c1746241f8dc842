/*
 * Exposes a scene-capture component to script code as thin wrappers. Each public member forwards
 * the inherited handle m_CachedPtr and its arguments to one native internal call and returns
 * nothing. Enums are converted to int at the boundary, and any component or image passed in
 * contributes only its own handle. No state is kept on the managed side, and there are no getters,
 * so values set here cannot be read back through this class.
 */
using System;
using System.Runtime.CompilerServices;
using ZalbeRia;

namespace ZalbeRia
{
	public class SceneCapture2D : SceneComponent 
	{
		#region Internal IMPL
		[MethodImpl(MethodImplOptions.InternalCall)]
		private extern static void Internal_SetAutoCreateRenderTarget(IntPtr _this, int Width, int Height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		private extern static void Internal_SetPrimitiveRenderMode(IntPtr _this, int mode);

		[MethodImpl(MethodImplOptions.InternalCall)]
		private extern static void Internal_SetSceneCaptureSourceMode(IntPtr _this, int mode);

		[MethodImpl(MethodImplOptions.InternalCall)]
		private extern static void Internal_AddShowActor(IntPtr _this, IntPtr component, bool add);

		[MethodImpl(MethodImplOptions.InternalCall)]
		private extern static void Internal_ClearShowActors(IntPtr _this);

		[MethodImpl(MethodImplOptions.InternalCall)]
		private extern static void Internal_SetLocationPosition(IntPtr _this, ref Vector3 pos);

		[MethodImpl(MethodImplOptions.InternalCall)]
		private extern static void Internal_SetLocationRotation(IntPtr _this, ref Vector3 quat);

		[MethodImpl(MethodImplOptions.InternalCall)]
		private extern static void Internal_SetFOV(IntPtr _this, float fov);

		[MethodImpl(MethodImplOptions.InternalCall)]
		private extern static void Internal_SetTargetResolution(IntPtr _this, float height, float width);

		[MethodImpl(MethodImplOptions.InternalCall)]
		private extern static void Internal_SetAutoCapture(IntPtr _this, bool autoCapture);

		[MethodImpl(MethodImplOptions.InternalCall)]
		private extern static void Internal_CaptureNow(IntPtr _this);

		[MethodImpl(MethodImplOptions.InternalCall)]
		private extern static void Internal_AttachmentWithImage(IntPtr _this, IntPtr Widget, string Para);

		[MethodImpl(MethodImplOptions.InternalCall)]
		private extern static void Internal_RemoveShowActor(IntPtr _this, IntPtr component, bool add);

		[MethodImpl(MethodImplOptions.InternalCall)]
		private extern static void Internal_EnableFog(IntPtr _this, bool add);

		#endregion

		/// <summary>
		/// Write-only: there is no getter, and each assignment goes straight to the native side.
		/// </summary>
		public bool autoCapture { set { Internal_SetAutoCapture(m_CachedPtr, value); } }


		public void CreateRenderTarget(int width, int height)
		{
			// Width and height are passed through unchecked, so zero or negative sizes reach
			// native code as given.
			Internal_SetAutoCreateRenderTarget(m_CachedPtr, width, height);
		}

		// Mode of rendering textured primitives
		public void SetPrimitiveRenderMode(ESceneCapturePrimitiveRenderMode mode)
		{
			// The int cast sends the enum's numeric value, so the native side depends on the
			// member values of ESceneCapturePrimitiveRenderMode as declared.
			Internal_SetPrimitiveRenderMode(m_CachedPtr, (int)mode);
		}

		// Where to get render scene texture, but color, depth, or final rendering result
		public void SetSceneCaptureSourceMode(ESceneCaptureSourceMode mode)
		{
			// Same int conversion as the primitive mode: only the underlying number of
			// ESceneCaptureSourceMode crosses the boundary.
			Internal_SetSceneCaptureSourceMode(m_CachedPtr, (int)mode);
		}

		// Show Only
		// add an actor to a particular scene capture.
		public void AddShowActor(SceneComponent component, bool addChild = false)
		{
			// Reading component.m_CachedPtr dereferences component, so a null argument throws
			// NullReferenceException before any native call. addChild is forwarded as the native
			// bool.
			Internal_AddShowActor(m_CachedPtr, component.m_CachedPtr, addChild);
		}

		/** remove all show only actors from the show only list of a scene capture component*/
		public void ClearShowActors()
		{
			Internal_ClearShowActors(m_CachedPtr);
		}
		
		// Remove an actor from a particular scene capture.
		public void RemoveShowActor(SceneComponent component, bool RemoveChild = false)
		{
			// As with AddShowActor, a null component throws before reaching native code.
			// RemoveChild fills the native parameter that is also named add.
			Internal_RemoveShowActor(m_CachedPtr, component.m_CachedPtr, RemoveChild);
		}


		public void SetCaptureLocationPosition(Vector3 pos)
		{
			// pos is a local copy of the caller's value, so anything the native call writes back
			// through ref never reaches the caller.
			Internal_SetLocationPosition(m_CachedPtr, ref pos);
		}

		public void SetCaptureLocationRotation(Vector3 rot)
		{
			// The rotation travels as a Vector3, not a Quaternion, and like the position it is a
			// copy of the caller's value.
			Internal_SetLocationRotation(m_CachedPtr, ref rot);
		}

		public void SetFOV(float fov )
		{
			Internal_SetFOV(m_CachedPtr, fov);
		}

		public void SetTargetResolution(float width, float height)
		{
			// The native signature takes its parameters as height, width, so they are passed in
			// that order.
			Internal_SetTargetResolution(m_CachedPtr, height, width);
		}

		public void CaptureNow()
		{
			Internal_CaptureNow(m_CachedPtr);
		}

		public void EnableFog(bool enable)
		{
			Internal_EnableFog(m_CachedPtr, enable);
		}

		public void AttachmentWithImage(PELLAREX.TMImage tMImage, string Para)
		{
			// tMImage is dereferenced for its handle, so null throws here. Para is passed to
			// native code as a string unchanged.
			Internal_AttachmentWithImage(m_CachedPtr, tMImage.m_CachedPtr, Para);
		}
	};

}
