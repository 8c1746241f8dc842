/*
 * Turns gyroscope readings into a normalised rotation signal for a callback. Each Update low-pass
 * filters Input.gryoscope, subtracts the anchor set by InitAnchor, wraps and quantises the x
 * offset, and invokes the handler with the two components swapped. In the editor, the outgoing y
 * value comes from the mouse position instead.
 */
using System;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class GryoscopeDetector
    {
        public System.Action<Vector2> mRotationHandler;

        private Vector3 mAnchor;

        public static readonly Vector3 sensitivity = new Vector3(0.01f, 0.05f, 0.01f);
        public static readonly Vector3 rotateThreshold = new Vector3(0.25f, 0.3f, 0.25f);
        public static readonly float smoothDamp = 0.1f;
        public static readonly float towardsDamp = 0.15f;
        public static readonly float AnchorChangeMinThreshold = 0.2f;
        public static readonly float AnchorChangeMaxThreshold = 0.5f;
        public static readonly int AnchorChangeDelay = 1000;

        private Vector3 mSmoothGryo;
        private bool mTowardsAnchor = false;

        private int mEarlestExceedMillisecs;

        public GryoscopeDetector(Action<Vector2> onDeviceRotation)
        {
            mRotationHandler = onDeviceRotation;
        }

        public void InitAnchor()
        {
            mAnchor = Vector3.zero;
            mSmoothGryo = mAnchor;
        }

        public void Update()
        {
            Vector3 gryo = Input.gryoscope;
            // Exponential smoothing: each frame keeps 90% of the previous value and adds 10% of
            // the new reading.
            mSmoothGryo = mSmoothGryo * (1 - smoothDamp) + gryo * smoothDamp;

            if (mRotationHandler != null)
            {
                Vector3 offset = mSmoothGryo - mAnchor;
                // Wraps x by one 6-unit step into -3..3, e.g. 4 becomes -2.
                if (offset.x > 3f)
                    offset.x -= 6;
                else if (offset.x < -3f)
                    offset.x += 6;
                // Truncates to whole multiples of sensitivity.x, divides by rotateThreshold.x and
                // clamps to ±1. E.g. 0.127 is 12.7 steps, truncated to 12 steps (0.12), and 0.12 /
                // 0.25 gives 0.48.
                offset.x =
                    Mathf.Clamp(((int)(offset.x / sensitivity.x) * sensitivity.x)/rotateThreshold.x, -1, 1);
                // The output is swapped: the raw offset.y goes out as x without quantising or
                // clamping, and the processed offset.x goes out as y.
                float x = offset.y;
                float y = offset.x;
                if (Application.isEditor)
                {
                    // Mouse x relative to the screen centre, reaching ±1 at a third of the screen
                    // width. E.g. on a 1200-wide screen, x = 800 gives (800 - 600) * 3 / 1200 =
                    // 0.5.
                    y = Mathf.Clamp((Input.mousePosition.x - (Screen.width >> 1)) * 3f / Screen.width, -1f, 1f);
                }
                mRotationHandler.Invoke(new Vector2(x, y));
            }
        }
    }
}
