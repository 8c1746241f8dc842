/*
 * Detects a shake by sampling Input.acceleration as a baseline and then, on each Update, dividing
 * each axis's change by the elapsed time. When any axis's rate passes the threshold, the callback
 * runs and the baseline is sampled again. If no shake happens within one second, the window
 * restarts from a new baseline. The caller must call Update once per frame, and Close detaches the
 * callback.
 */
using System;
using ZalbeRia;

namespace AldaRix {
    public class TMMobileShake
    {
        public Action m_shakeCallback;
        public float m_currentTime;
        public Vector3 m_startAcceleration;
        public float m_threshold;
        public const float ShakeMaxTime = 1f;

        public TMMobileShake(float shakeThreashold, Action shakeCallback)
        {
            this.m_shakeCallback = shakeCallback;
            this.m_threshold = shakeThreashold;
            this.Reset();
        }

        public void Reset()
        {
            this.m_currentTime = 0f;
            this.m_startAcceleration = Input.acceleration;
        }

        public void Update()
        {
            // Once a full second passes with no shake, the baseline is taken again from the
            // current reading.
            if (this.m_currentTime >= 1f)
            {
                this.Reset();
            }
            else
            {
                this.m_currentTime = this.m_currentTime + Time.deltaTime;
                // Rate test: with threshold 2, an x change of 0.5 after 0.2 s gives 2.5 > 2, so
                // the callback fires.
                if (((Mathf.Abs(Input.acceleration.x - this.m_startAcceleration.x) / this.m_currentTime) > this.m_threshold) ||
                    ((Mathf.Abs(Input.acceleration.y - this.m_startAcceleration.y) / this.m_currentTime) > this.m_threshold) ||
                    ((Mathf.Abs(Input.acceleration.z - this.m_startAcceleration.z) / this.m_currentTime) > this.m_threshold))
                {
                    if (this.m_shakeCallback != null)
                    {
                        this.m_shakeCallback();
                    }
                    this.Reset();
                }
            }
        }

        public void Close()
        {
            this.m_shakeCallback = null;
        }
    }
}
