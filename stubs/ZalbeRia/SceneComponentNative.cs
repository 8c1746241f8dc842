// Stands in for the engine's native side of SceneComponent (src/ZalbeRia/SceneComponent.cs), and so
// of Transform: each component handle keeps its position, rotation and scale relative to its parent
// and its parent's handle; world values are composed up the parent chain; a camera logs each new
// pitch and yaw it is placed at. stubs/Host registers these methods for SceneComponent's
// InternalCalls of the same names.
using System;
using System.Collections.Generic;

namespace ZalbeRia
{
    public static class SceneComponentNative
    {
        private class Node
        {
            public Vector3 position;
            public Quaternion rotation = Quaternion.identity;
            public Vector3 scale = Vector3.one;
            public IntPtr parent;
        }

        private static readonly Dictionary<IntPtr, Node> mNodes = new Dictionary<IntPtr, Node>();
        /// <summary>
        /// The pose each camera handle was last shown at.
        /// </summary>
        private static readonly Dictionary<IntPtr, string> mCameraPoses = new Dictionary<IntPtr, string>();

        private static Node Get(IntPtr self)
        {
            Node node;
            if (!mNodes.TryGetValue(self, out node))
            {
                node = new Node();
                if (self != IntPtr.Zero)
                    mNodes[self] = node;
            }
            return node;
        }

        /// <summary>
        /// The world values of a handle (identity for none); a root's own node, so read it only.
        /// </summary>
        private static Node World(IntPtr self)
        {
            var node = Get(self);
            if (node.parent == IntPtr.Zero)
                return node;
            var parent = World(node.parent);
            return new Node { position = parent.position + parent.rotation * Mul(parent.scale, node.position), rotation = parent.rotation * node.rotation, scale = Mul(parent.scale, node.scale) };
        }

        private static Vector3 Mul(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
        private static Vector3 Div(Vector3 a, Vector3 b) { return new Vector3(a.x / b.x, a.y / b.y, a.z / b.z); }

        internal static void INTERNAL_get_position(IntPtr _this, out Vector3 tmp) { tmp = World(_this).position; }
        internal static void INTERNAL_get_rotation(IntPtr _this, out Quaternion value) { value = World(_this).rotation; }
        internal static void INTERNAL_get_localPosition(IntPtr _this, out Vector3 value) { value = Get(_this).position; }
        private static void INTERNAL_set_localPosition(IntPtr _this, ref Vector3 value) { Get(_this).position = value; }
        private static void INTERNAL_get_localRotation(IntPtr _this, out Quaternion value) { value = Get(_this).rotation; }
        private static void INTERNAL_set_localRotation(IntPtr _this, ref Quaternion value) { Get(_this).rotation = value; }
        private static void INTERNAL_get_localScale(IntPtr _this, out Vector3 value) { value = Get(_this).scale; }
        private static void INTERNAL_set_localScale(IntPtr _this, ref Vector3 value) { Get(_this).scale = value; }

        private static void INTERNAL_set_position(IntPtr _this, ref Vector3 value)
        {
            var parent = World(Get(_this).parent);
            Get(_this).position = Div(Quaternion.Inverse(ref parent.rotation) * (value - parent.position), parent.scale);
        }

        private static void INTERNAL_set_rotation(IntPtr _this, ref Quaternion value)
        {
            var parent = World(Get(_this).parent);
            Get(_this).rotation = Quaternion.Inverse(ref parent.rotation) * value;
        }

        private static void INTERNAL_get_parent(IntPtr _this, out SceneComponent value)
        {
            value = GameObjectNative.FindComponent<SceneComponent>(Get(_this).parent);
        }

        /// <summary>
        /// KeepRelative keeps the relative values, KeepWorld the world ones, SnapToTarget puts the
        /// component at its parent's place.
        /// </summary>
        private static void INTERNAL_AttachTo(IntPtr _this, IntPtr parent, string socket, EAttachMethod attachMethod)
        {
            var world = World(_this);
            var node = Get(_this);
            Vector3 position = world.position, scale = world.scale;
            Quaternion rotation = world.rotation;
            node.parent = parent;
            if (attachMethod == EAttachMethod.KeepWorld)
            {
                INTERNAL_CALL_SetPositionAndRotation(_this, ref position, ref rotation);
                node.scale = Div(scale, World(parent).scale);
            }
            else if (attachMethod == EAttachMethod.SnapToTarget)
            {
                node.position = Vector3.zero;
                node.rotation = Quaternion.identity;
                node.scale = Vector3.one;
            }
        }

        /// <summary>
        /// The component keeps its world place.
        /// </summary>
        private static void INTERNAL_Detach(IntPtr _this)
        {
            var world = World(_this);
            var node = Get(_this);
            node.parent = IntPtr.Zero;
            node.position = world.position;
            node.rotation = world.rotation;
            node.scale = world.scale;
        }

        private static void INTERNAL_CALL_SetPositionAndRotation(IntPtr _this, ref Vector3 position, ref Quaternion rotation)
        {
            INTERNAL_set_position(_this, ref position);
            INTERNAL_set_rotation(_this, ref rotation);
            ShowCameraPose(_this);
        }

        private static void INTERNAL_CALL_LookAt(IntPtr _this, ref Vector3 worldPosition, ref Vector3 worldUp)
        {
            var rotation = Quaternion.LookRotation(worldPosition - World(_this).position, worldUp);
            INTERNAL_set_rotation(_this, ref rotation);
        }

        private static void INTERNAL_CALL_LookAtFromPos(IntPtr _this, ref Vector3 fromPosition, ref Vector3 targetPosition)
        {
            var up = Vector3.up;
            INTERNAL_set_position(_this, ref fromPosition);
            INTERNAL_CALL_LookAt(_this, ref targetPosition, ref up);
            ShowCameraPose(_this);
        }

        /// <summary>
        /// A camera placed at another pitch or yaw (to a tenth of a degree) logs the view it now shows.
        /// </summary>
        private static void ShowCameraPose(IntPtr self)
        {
            string last;
            Camera camera = mCameraPoses.TryGetValue(self, out last) ? null : GameObjectNative.FindComponent<Camera>(self);
            if (last == null && camera == null)
                return;
            Vector3 angles = World(self).rotation.eulerAngles;
            string pose = string.Format("pitch {0:0.#} yaw {1:0.#}", angles.y, angles.z);
            if (pose != last)
                Console.WriteLine("[Camera] {0}", pose);
            mCameraPoses[self] = pose;
        }

        /// <summary>
        /// Rotation only: position and scale don't enter.
        /// </summary>
        private static void INTERNAL_CALL_TransformDirection(IntPtr _this, ref Vector3 direction, out Vector3 value)
        {
            value = World(_this).rotation * direction;
        }

        private static void INTERNAL_CALL_TransformPoint(IntPtr _this, ref Vector3 position, out Vector3 value)
        {
            var world = World(_this);
            value = world.position + world.rotation * Mul(world.scale, position);
        }
    }
}
