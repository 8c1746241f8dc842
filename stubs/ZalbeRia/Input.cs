// Stands in for the engine's managed API: keyboard, axis, touch and sensor input. Keys, axes and
// touches are kept here as the engine reports them (OnKey, OnAxis, OnTouch, called before the frame
// in which the game reads them); the sensors and the mouse are read from the native side. The ray
// under a screen point is cast from the viewport's camera, as the engine casts it.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public static class Input
    {
        private class Finger
        {
            public Touch touch;
            public int frame;
        }

        private static readonly HashSet<KeyCode> mHeld = new HashSet<KeyCode>();
        /// <summary>
        /// The frame in which each key last went down, and up.
        /// </summary>
        private static readonly Dictionary<KeyCode, int> mDownFrame = new Dictionary<KeyCode, int>();
        private static readonly Dictionary<KeyCode, int> mUpFrame = new Dictionary<KeyCode, int>();
        private static readonly Dictionary<string, float> mAxes = new Dictionary<string, float>();
        /// <summary>
        /// Touches by finger, counted from 0, each with the frame it was last reported for.
        /// </summary>
        private static readonly Dictionary<int, Finger> mFingers = new Dictionary<int, Finger>();

        public static extern Vector3 mousePosition { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern Vector3 acceleration { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern Vector3 gryoscope { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// A key goes down or up; the game sees it from the next frame on.
        /// </summary>
        private static void OnKey(KeyCode key, bool down)
        {
            if (down ? mHeld.Add(key) : mHeld.Remove(key))
                (down ? mDownFrame : mUpFrame)[key] = Time.frameCount + 1;
        }

        /// <summary>
        /// An axis takes a value, which it keeps until the next one.
        /// </summary>
        private static void OnAxis(string axisName, float value)
        {
            mAxes[axisName] = value;
        }

        /// <summary>
        /// A finger touches, moves or lifts, at a screen position; the game sees it from the next
        /// frame on. A move carries how far the finger went since it was last reported.
        /// </summary>
        private static void OnTouch(int finger, Vector2 position, TouchPhase phase)
        {
            Finger last;
            var touch = new Touch { position = position, phase = phase };
            if (phase == TouchPhase.Moved && mFingers.TryGetValue(finger, out last))
                touch.deltaPosition = position - last.touch.position;
            mFingers[finger] = new Finger { touch = touch, frame = Time.frameCount + 1 };
        }

        /// <summary>
        /// The touch of finger index in this frame: as reported in the frame it was reported for,
        /// standing still in the frames after until it ends. A finger that has ended, or never
        /// touched, reads as Canceled.
        /// </summary>
        public static Touch GetTouch(int index)
        {
            Finger finger;
            if (!mFingers.TryGetValue(index, out finger))
                return new Touch { phase = TouchPhase.Canceled };
            Touch touch = finger.touch;
            if (finger.frame < Time.frameCount)
            {
                touch.phase = touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled ? TouchPhase.Canceled : TouchPhase.Stationary;
                touch.deltaPosition = Vector2.zero;
            }
            return touch;
        }

        /// <summary>
        /// The fingers on the screen in this frame, one that ends in it included.
        /// </summary>
        public static int touchCount
        {
            get
            {
                int count = 0;
                foreach (int index in mFingers.Keys)
                {
                    if (GetTouch(index).phase != TouchPhase.Canceled)
                        count++;
                }
                return count;
            }
        }

        public static bool GetKey(KeyCode key)
        {
            return mHeld.Contains(key);
        }

        /// <summary>
        /// True only in the frame in which the key went down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            int frame;
            return mDownFrame.TryGetValue(key, out frame) && frame == Time.frameCount;
        }

        /// <summary>
        /// True only in the frame in which the key went up.
        /// </summary>
        public static bool GetKeyUp(KeyCode key)
        {
            int frame;
            return mUpFrame.TryGetValue(key, out frame) && frame == Time.frameCount;
        }

        public static float GetAxis(string axisName)
        {
            float value;
            return mAxes.TryGetValue(axisName, out value) ? value : 0f;
        }

        /// <summary>
        /// Touches are reported in screen positions, so the point is the same on the screen.
        /// </summary>
        public static Vector2 WorldMousePosToScreen(float x, float y)
        {
            return new Vector2(x, y);
        }

        /// <summary>
        /// The ray under a screen point: from the viewport's camera (the live camera of the highest
        /// depth) through that point of the viewport (origin top left, y down), within the camera's
        /// horizontal field of view.
        /// </summary>
        public static void WorldMousePosToRay_Execute(Vector2 screenPos, out Vector3 worldPos, out Vector3 worldDir)
        {
            Camera camera = null;
            foreach (var actor in GameObjectNative.mActors.Values)
            {
                foreach (var c in actor.GetComponents<Camera>())
                {
                    if (camera == null || c.depth > camera.depth)
                        camera = c;
                }
            }
            if (camera == null)
            {
                worldPos = Vector3.zero;
                worldDir = Vector3.forward;
                return;
            }
            Quaternion rotation = camera.rotation;
            float tanHalf = (float)System.Math.Tan(camera.fieldOfView * 0.5f * Mathf.Deg2Rad);
            float right = (2f * screenPos.x / Screen.width - 1f) * tanHalf;
            float up = (1f - 2f * screenPos.y / Screen.height) * tanHalf * Screen.height / Screen.width;
            worldPos = camera.position;
            worldDir = (rotation * Vector3.forward + rotation * Vector3.right * right + rotation * Vector3.up * up).normalized;
        }
    }
}
