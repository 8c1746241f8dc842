/*
 * Gives script code a transform-style API over a native scene component: world and local position,
 * rotation and scale, socket queries, attachment, visibility, look-at and space conversions. Every
 * stored value lives natively. Getters fetch it through an out parameter and setters push it
 * through ref, keyed by the handle m_CachedPtr. Derived helpers such as eulerAngles, the axis
 * vectors, Translate and Rotate build on these properties, so each costs one or more native round
 * trips: a read and then a write where they change state. Overloads taking separate floats, or
 * defaulting to Space.Self, funnel into a single Vector3 form.
 */
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class SceneComponent : Component
    {
        #region Internal IMPL

        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static bool INTERNAL_get_visible(IntPtr _this);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_SetVisible(IntPtr _this, bool value, bool recursively);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_get_position(IntPtr _this, out Vector3 tmp);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_set_position(IntPtr _this, ref Vector3 value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_get_socket_position(IntPtr _this, string socketName, out Vector3 tmp);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_get_localPosition(IntPtr _this, out Vector3 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_set_localPosition(IntPtr _this, ref Vector3 value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_get_rotation(IntPtr _this, out Quaternion value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_set_rotation(IntPtr _this, ref Quaternion value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_get_socket_rotation(IntPtr _this, string socketName, out Quaternion value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_get_localRotation(IntPtr _this, out Quaternion value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_set_localRotation(IntPtr _this, ref Quaternion value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_get_localScale(IntPtr _this, out Vector3 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_set_localScale(IntPtr _this, ref Vector3 value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_get_parent(IntPtr _this, out SceneComponent value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_AttachTo(IntPtr _this, IntPtr parent, string socket, EAttachMethod attachMethod);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_AttachToByLRS(IntPtr _this, IntPtr parent, string socket, EAttachMethod locationMethod, EAttachMethod rotationMethod, EAttachMethod scaleMethod);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_Detach(IntPtr _this);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_CALL_SetPositionAndRotation(IntPtr _this, ref Vector3 position, ref Quaternion rotation);

        // Transformation.
        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_CALL_RotateAroundInternal(IntPtr _this, ref Vector3 axis, float angle);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_CALL_LookAt(IntPtr _this, ref Vector3 worldPosition, ref Vector3 worldUp);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_CALL_LookAtFromPos(IntPtr _this, ref Vector3 fromPosition, ref Vector3 targetPosition);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_CALL_TransformDirection(IntPtr _this, ref Vector3 direction, out Vector3 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_CALL_InverseTransformDirection(IntPtr _this, ref Vector3 direction, out Vector3 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_CALL_TransformVector(IntPtr _this, ref Vector3 vector, out Vector3 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_CALL_InverseTransformVector(IntPtr _this, ref Vector3 vector, out Vector3 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_CALL_TransformPoint(IntPtr _this, ref Vector3 position, out Vector3 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_CALL_InverseTransformPoint(IntPtr _this, ref Vector3 position, out Vector3 value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void INTERNAL_CalcWorldBounds(IntPtr _this, out BoxSphereBounds bounds);
        #endregion


        /// <summary>
        /// Protected, so script code cannot create a SceneComponent directly with new; only derived
        /// types reach this constructor.
        /// </summary>
        protected SceneComponent()
        { }

        /// <summary>
        /// Read-only here. Changing visibility goes through SetVisible, which also takes the
        /// recursively flag.
        /// </summary>
        public bool visible
        {
            get 
            {
                return INTERNAL_get_visible(m_CachedPtr);
            }
        }

        public Vector3 position
        {
            get
            {
                Vector3 temp;
                // Nothing is cached: every read of position is a fresh native call, and the result
                // is whatever the native side writes to temp.
                INTERNAL_get_position(m_CachedPtr, out temp);
                return temp;
            }
            set { INTERNAL_set_position(m_CachedPtr, ref value); }
        }

        /// <summary>
        /// 获取Socket世界坐标
        /// </summary>
        public Vector3 GetSocketPosition(string socketName)
        {
            Vector3 temp;
            INTERNAL_get_socket_position(m_CachedPtr, socketName, out temp);
            return temp;
        }

        public Vector3 localPosition
        {
            get
            {
                Vector3 result = new Vector3();
                INTERNAL_get_localPosition(m_CachedPtr, out result);
                return result;
            }
            set
            {
                INTERNAL_set_localPosition(m_CachedPtr, ref value);
            }
        }


        public Vector3 eulerAngles
        {
            get
            {
                // Euler angles are derived from the world rotation on each read and converted back
                // to a quaternion on each write. The triple itself is never stored.
                return rotation.eulerAngles;
            }
            set
            {
                rotation = Quaternion.Euler(value);
            }
        }

        public Vector3 localEulerAngles
        {
            get
            {
                // Same as eulerAngles, but through localRotation, so the angles are relative to
                // the attached parent rather than world space.
                return localRotation.eulerAngles;
            }
            set
            {
                localRotation = Quaternion.Euler(value);
            }
        }

        public Quaternion rotation
        {
            get
            {
                Quaternion value;
                INTERNAL_get_rotation(m_CachedPtr, out value);
                return value;
            }
            set { INTERNAL_set_rotation(m_CachedPtr, ref value); }
        }

        /// <summary>
        /// The socket name is forwarded unchanged. What comes back for a name the component lacks
        /// is decided by native code.
        /// </summary>
        public Quaternion GetSocketRotation(string socketName)
        {
            Quaternion value;
            INTERNAL_get_socket_rotation(m_CachedPtr, socketName, out value);
            return value;
        }

        public Quaternion localRotation
        {
            get
            {
                Quaternion result;
                INTERNAL_get_localRotation(m_CachedPtr, out result);
                return result;
            }
            set { INTERNAL_set_localRotation(m_CachedPtr, ref value); }
        }

        public Vector3 localScale
        {
            get
            {
                Vector3 result;
                INTERNAL_get_localScale(m_CachedPtr, out result);
                return result;
            }
            set { INTERNAL_set_localScale(m_CachedPtr, ref value); }
        }

        /// The red axis of the transform in world space.
        public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.RightRotation(value); } }

        /// The green axis of the transform in world space.
        public Vector3 up { get { return rotation * Vector3.up; } }

        /// The blue axis of the transform in world space.
        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }


        /// <summary>
        /// The parent arrives as a managed object through the out parameter. The value for an
        /// unattached component is whatever the native side writes.
        /// </summary>
        public SceneComponent attachedParent
        {
            get
            {
                SceneComponent result;
                INTERNAL_get_parent(m_CachedPtr, out result);

                return result;
            }

        }


        /// <summary>
        /// socket defaults to null and is forwarded as is. SnapToTarget is used when no attach
        /// method is given.
        /// </summary>
        public void AttachTo(SceneComponent parent, EAttachMethod attachMethod = EAttachMethod.SnapToTarget, string socket = null)
        {
            // Casting to object makes the null test a plain reference comparison that ignores any
            // == overload. A null parent or a zero handle turns the call into a silent no-op.
            if ((object)parent == null || this.m_CachedPtr == IntPtr.Zero)
                return;

            INTERNAL_AttachTo(m_CachedPtr, parent.m_CachedPtr, socket, attachMethod);
        }

        public void AttachTo_LRS(SceneComponent parent, EAttachMethod locationMethod, EAttachMethod rotationMethod, EAttachMethod scaleMethod, string socket = null)
        {
            // Same guard as AttachTo. Location, rotation and scale each get their own attach
            // method here instead of one shared method.
            if ((object)parent == null || this.m_CachedPtr == IntPtr.Zero)
                return;

            INTERNAL_AttachToByLRS(m_CachedPtr, parent.m_CachedPtr, socket, locationMethod, rotationMethod, scaleMethod);
        }

        public void Detach()
        {
            // Unlike the attach methods, this forwards the handle without comparing it to zero.
            INTERNAL_Detach(m_CachedPtr);
        }

        public void SetVisible(bool visible, bool recursively = false)
        {
            INTERNAL_SetVisible(m_CachedPtr, visible, recursively);
        }

        public void SetPositionAndRotation(Vector3 position, Quaternion rotation)
        {
            // Both values go in one native call, instead of two separate writes through the
            // position and rotation setters.
            INTERNAL_CALL_SetPositionAndRotation(m_CachedPtr, ref position, ref rotation);
        }

        public void Translate(Vector3 translation)
        {
            Space relativeTo = Space.Self;
            Translate(translation, relativeTo);
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            // World space adds the offset as given. Self space first converts it with
            // TransformDirection. Either way, position += reads the world position and writes it
            // back, which is two native calls.
            if (relativeTo == Space.World)
                position += translation;
            else
                position += TransformDirection(translation);
        }

        public void Translate(float x, float y, float z)
        {
            Space relativeTo = Space.Self;
            Translate(x, y, z, relativeTo);
        }


        public void Translate(float x, float y, float z, Space relativeTo)
        {
            Translate(new Vector3(x, y, z), relativeTo);
        }


        public void Translate(Vector3 translation, Transform relativeTo)
        {
            // When relativeTo converts to true through the Object cast, the offset is converted by
            // that Transform's TransformDirection. Otherwise it is applied unchanged as a world
            // offset.
            if ((bool)(Object)relativeTo)
                position += relativeTo.TransformDirection(translation);
            else
                position += translation;
        }

        public void Translate(float x, float y, float z, Transform relativeTo)
        {
            Translate(new Vector3(x, y, z), relativeTo);
        }

        public void Rotate(Vector3 eulerAngles)
        {
            Space relativeTo = Space.Self;
            Rotate(eulerAngles, relativeTo);
        }

        public void Rotate(Vector3 eulerAngles, Space relativeTo)
        {
            Quaternion rotation = Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
            // Self space right-multiplies localRotation, composing the turn onto the local
            // orientation.
            if (relativeTo == Space.Self)
                localRotation *= rotation;
            else
            {
                // The copy is needed because a property cannot be passed by ref to Inverse.
                // Multiplying this.rotation (r2) by Inverse(r2) * rotation * r2 gives
                // algebraically rotation * r2, so the new turn is applied on the world side of the
                // current rotation.
                Quaternion rotation2 = this.rotation;
                this.rotation *= Quaternion.Inverse(ref rotation2) * rotation * rotation2;
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Space relativeTo = Space.Self;
            Rotate(xAngle, yAngle, zAngle, relativeTo);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo);
        }


        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            // The angle is scaled by pi/180, so 90 becomes about 1.5708 before the internal call.
            // In Self space the axis is first converted with TransformDirection; in World space it
            // is used as given.
            if (relativeTo == Space.Self)
                RotateAroundInternal(TransformDirection(axis), angle * (3.14159274f / 180f));
            else
                RotateAroundInternal(axis, angle * (3.14159274f / 180f));
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            // Work happens on a local copy of the world position, which is written back once at
            // the end.
            Vector3 position = this.position;
            Quaternion rotation = Quaternion.identity;
            // angle2 is the radian form (0.017453292 is pi/180), and only the final internal call
            // uses it. AngleAxis receives the original angle.
            float angle2 = angle * 0.017453292f;
            Quaternion.AngleAxis(ref rotation,angle, axis);
            // The offset from point is rotated and added back to point, so the component swings
            // around point. For a pure rotation the distance stays the same: an offset of length 2
            // is still length 2 afterward.
            Vector3 vector = position - point;
            vector = rotation * vector;
            position = point + vector;
            // The new position is written first. The orientation is then turned about the same
            // axis, so the component both orbits point and turns with the orbit.
            this.position = position;
            RotateAroundInternal(axis, angle2);
        }

        public void LookAt(Transform target)
        {
            Vector3 worldUp = Vector3.up;
            LookAt(target, worldUp);
        }

        public void LookAt(Transform target, Vector3 worldUp)
        {
            // A target that converts to false through the Object cast is ignored, leaving the
            // orientation unchanged.
            if ((bool)(Object)target)
            {
                LookAt(target.position, worldUp);
            }
        }

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            INTERNAL_CALL_LookAt(m_CachedPtr, ref worldPosition, ref worldUp);
        }

        public void LookAt(Vector3 worldPosition)
        {
            // Uses Vector3.up as the up direction, which matches the LookAt(Transform) overload.
            Vector3 up = Vector3.up;
            INTERNAL_CALL_LookAt(m_CachedPtr, ref worldPosition, ref up);
        }

        public void LookAtFromPos(Vector3 fromPosition, Vector3 lookAtPosition)
        {
            // Both positions go to native code by ref as local copies. Unlike LookAt, the caller
            // supplies the viewing origin instead of the current position.
            INTERNAL_CALL_LookAtFromPos(m_CachedPtr, ref fromPosition, ref lookAtPosition);
        }

        /// <summary>
        /// TransformDirection, TransformVector, TransformPoint and their inverse counterparts each
        /// hand a copy of the input to native code and return its out value. The float overloads
        /// only pack x, y and z into a Vector3 first.
        /// </summary>
        public Vector3 TransformDirection(Vector3 direction)
        {
            Vector3 value;
            INTERNAL_CALL_TransformDirection(m_CachedPtr, ref direction, out value);
            return value;
        }

        public Vector3 TransformDirection(float x, float y, float z)
        {
            return TransformDirection(new Vector3(x, y, z));
        }

        public Vector3 InverseTransformDirection(Vector3 direction)
        {
            Vector3 value;
            INTERNAL_CALL_InverseTransformDirection(m_CachedPtr, ref direction, out value);
            return value;
        }

        public Vector3 TransformVector(Vector3 vector)
        {
            Vector3 value;
            INTERNAL_CALL_TransformVector(m_CachedPtr, ref vector, out value);
            return value;
        }

        public Vector3 TransformVector(float x, float y, float z)
        {
            return TransformVector(new Vector3(x, y, z));
        }

        public Vector3 InverseTransformDirection(float x, float y, float z)
        {
            return InverseTransformDirection(new Vector3(x, y, z));
        }

        public Vector3 InverseTransformVector(Vector3 vector)
        {
            Vector3 value;
            INTERNAL_CALL_InverseTransformVector(m_CachedPtr, ref vector, out value);
            return value;
        }

        public Vector3 InverseTransformVector(float x, float y, float z)
        {
            return InverseTransformVector(new Vector3(x, y, z));
        }

        public Vector3 TransformPoint(Vector3 position)
        {
            Vector3 value;
            INTERNAL_CALL_TransformPoint(m_CachedPtr, ref position, out value);
            return value;
        }

        public Vector3 TransformPoint(float x, float y, float z)
        {
            return TransformPoint(new Vector3(x, y, z));
        }

        public Vector3 InverseTransformPoint(Vector3 position)
        {
            Vector3 value;
            INTERNAL_CALL_InverseTransformPoint(m_CachedPtr, ref position, out value);
            return value;
        }

        public Vector3 InverseTransformPoint(float x, float y, float z)
        {
            return InverseTransformPoint(new Vector3(x, y, z));
        }

        public BoxSphereBounds CalcWorldBounds()
        {
            BoxSphereBounds temp;
            // The bounds are computed natively on each call and are not cached, so call again
            // after moving the component.
            INTERNAL_CalcWorldBounds(m_CachedPtr,out temp);
            return temp;
        }

        /// <summary>
        /// Does nothing at this level; it only has an effect where a derived type overrides it.
        /// </summary>
        public virtual void SetMaterialTexture(string property, string path) { }
        /// <summary>
        /// Internal, and it expects radians: both callers, Rotate(axis, angle, relativeTo) and
        /// RotateAround, convert from degrees before calling it.
        /// </summary>
        internal void RotateAroundInternal(Vector3 axis, float angle)
        {
            INTERNAL_CALL_RotateAroundInternal(m_CachedPtr, ref axis, angle);
        }
    }
}
