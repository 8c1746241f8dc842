/*
 * Turns raw touches into per-frame camera gestures. One tracked finger moving gives a rotate
 * delta, and two tracked fingers give a zoom delta from the change in their distance. Update must
 * run each frame before cameras read DetectRotate, DetectZoom, DeltaPos and DeltaZoom. While
 * avoidance is on, touches that begin inside the joystick corner are ignored, so steering does not
 * turn the camera. On the Window platform wheel input arrives through PcInputAxis, and Update
 * keeps that zoom for one frame, clearing it on the next frame with no new event.
 */
namespace AldaRix.GameCore
{
    using AldaRix.GameLogic;
    using ZalbeRia;


    /// <summary>
    /// 封装触摸手势检测
    /// </summary>
    public class GestureDetector
    {
        /// <summary>
        /// 遥感、技能按钮避免开关
        /// </summary>
        public bool AvoidJoyMode
        {
            get { return mAvoidJoy; }
            set { mAvoidJoy = value; }
        }



        /// <summary>
        /// 是否旋转检测
        /// </summary>
        public bool DetectRotate { get { return mDetectRotate; } }

        /// <summary>
        /// 是否缩放检测
        /// </summary>
        public bool DetectZoom { get { return mDetectZoom; } }

        /// <summary>
        /// 旋转值
        /// </summary>
        public Vector2 DeltaPos { get { return mDeltaPos; } }

        /// <summary>
        /// 缩放值
        /// </summary>
        public float DeltaZoom { get { return mDeltaZoom; } }

        /// <summary>
        /// A gesture is in progress whenever the primary finger slot holds an index.
        /// </summary>
        public bool IsTouching { get { return mTouchIndex0 >= 0; } }

        public bool IsNewTouchBegin { get { return mTouchIndex0 >= 0 && mTouches[mTouchIndex0].phase == TouchPhase.Began; } }

        /// <summary>
        /// Screen bounds of the joystick corner: a new touch with x below mJoyRangeX and y above
        /// mJoyRangeY is ignored while AvoidJoyMode is on.
        /// </summary>
        public float mJoyRangeX;
        public float mJoyRangeY;

        /// <summary>
        /// mBlockByJoystick starts false, so the call with true is not skipped and the joystick
        /// bounds get computed.
        /// </summary>
        public GestureDetector()
        {
            // 默认设置为 true
            SetIsBlockByJoystick(true);
            // 绑定pc场景输入
            EngineFramework.PcInputAxisAction = PcInputAxis;
        }

        public void SetIsBlockByJoystick(bool block)
        {
            if (mBlockByJoystick == block) return;

            mBlockByJoystick = block;
            if (block)
            {
                // JoyArea is scaled from a 1334 by 750 layout to the real screen, with the y bound
                // measured from 750 minus the area's y; JoyArea.x 300 on a 2668-wide screen gives
                // 600.
                mJoyRangeX = GMUILogic.JoyArea.x * Screen.width / 1334;
                mJoyRangeY = (750 - GMUILogic.JoyArea.y) * Screen.height / 750;
                AvoidJoyMode = true;
            }
            else
            {
                // Fixed values, while AvoidJoyMode false already turns off the region test.
                mJoyRangeX = 2000;
                mJoyRangeY = 1000;
                AvoidJoyMode = false;
            }
        }


        public void Update()
        {
            // Bounds below 1 are recomputed from the current screen size each frame until they
            // become usable.
            if (mJoyRangeX < 1f || mJoyRangeY < 1f)
            {
                mJoyRangeX = GMUILogic.JoyArea.x * Screen.width / 1334;
                mJoyRangeY = (750 - GMUILogic.JoyArea.y) * Screen.height / 750;
            }
            if (mActive)
            {
                mDetectRotate = false;
                // Off Window, zoom is cleared every frame; on Window it is left to the wheel
                // handling at the end of Update.
                if (Application.platform != "Window")
                {
                    mDetectZoom = false;
                }


                // 缓存
                for (int i = 0; i < 3; i++) mTouches[i] = Input.GetTouch(i);

                // 检测新手指按下
                if ((mTouchIndex0 < 0 || mTouchIndex1 < 0) && Input.touchCount > 0)
                {
                    // New fingers are only looked for while a slot is free. Each touch that just
                    // began fills the first free slot, skipping the index the other slot already
                    // holds.
                    for (int i = 0; i < 3; i++)
                    {
                        Vector2 pos = Input.WorldMousePosToScreen(mTouches[i].position.x, mTouches[i].position.y);
                        if (mTouches[i].phase != TouchPhase.Began) continue;
                        // 遥感、技能按钮 避免
                        if (mAvoidJoy && pos.x < mJoyRangeX && pos.y > mJoyRangeY) continue;

                        if (mTouchIndex0 < 0 && i != mTouchIndex1) mTouchIndex0 = i;
                        else if (mTouchIndex1 < 0 && i != mTouchIndex0) mTouchIndex1 = i;
                    }
                }


                // 检测手指放开(矫正索引)
                if (mTouchIndex0 >= 0 && mTouches[mTouchIndex0].phase == TouchPhase.Ended) mTouchIndex0 = -1;
                if (mTouchIndex1 >= 0 && mTouches[mTouchIndex1].phase == TouchPhase.Ended) mTouchIndex1 = -1;
                // If the primary finger lifts while a second one is held, the second becomes
                // primary, so a pinch that loses a finger carries on as a rotate.
                if (mTouchIndex0 < 0 && mTouchIndex1 >= 0)
                {
                    mTouchIndex0 = mTouchIndex1;
                    mTouchIndex1 = -1;
                }
                // With no touches at all, both slots are cleared even if no Ended phase was seen.
                if (Input.touchCount <= 0)
                {
                    mTouchIndex0 = -1;
                    mTouchIndex1 = -1;
                }

                // 检测缩放
                if (mTouchIndex1 >= 0)
                {
                    // The frame the second finger lands only records the starting distance. After
                    // that, fingers 200 apart moving to 230 give DeltaZoom 30.
                    if (mTouches[mTouchIndex1].phase == TouchPhase.Began)
                    {
                        mLastFingerDist = (mTouches[mTouchIndex0].position - mTouches[mTouchIndex1].position).magnitude;
                    }
                    else
                    {
                        float dist = (mTouches[mTouchIndex0].position - mTouches[mTouchIndex1].position).magnitude;
                        mDeltaZoom = dist - mLastFingerDist;
                        mDetectZoom = true;
                        mLastFingerDist = dist;
                    }
                }
                // 检测旋转
                else if (mTouchIndex0 >= 0)
                {
                    // With one finger, the touch's own delta is the rotate amount; a finger that
                    // has not moved sets no rotate.
                    mDeltaPos = mTouches[mTouchIndex0].deltaPosition;
                    if (mDeltaPos.x != 0 || mDeltaPos.y != 0)
                    {
                        mDetectRotate = true;
                    }
                }
            }
            // 永远运行的开放事件接口
            if (mActive && Application.platform == "Window")
            {
                if (mDetectZoom)
                {
    	            // No wheel event since the previous Update, so the wheel zoom is dropped after
    	            // having been visible for one frame.
    	            if (!NEXT)
                    {
                        mDetectZoom = false;
                        mDeltaZoom = 0f;
                        Debug.LogError("Mouse ScrollWheel");
                    }
                	NEXT = false;
                }
            }
        }

        /// <summary>
        /// Deactivating clears gestures and both slots, and since slots fill only on a Began phase,
        /// fingers held across reactivation are not tracked.
        /// </summary>
        public void SetActive(bool active)
        {
            mActive = active;

            if (!active)
            {
                mDetectRotate = false;
                mDetectZoom = false;
    
                mTouchIndex0 = -1;
                mTouchIndex1 = -1;

            }
        }
        
        /// <summary>
        /// 绑定pc场景缩放事件
        /// </summary>
        private void PcInputAxis(string keyname, float value)
        {
            if (mActive && Application.platform == "Window")
            {
                mDetectZoom = true;
                // The wheel value is scaled by 50 into DeltaZoom, and NEXT marks that a fresh
                // event arrived for Update to keep.
                mDeltaZoom = value * 50;
                NEXT = true;
            }
        }

        private bool mDetectRotate;
        private bool mDetectZoom;
        private Vector2 mDeltaPos;
        private float mDeltaZoom;

        private bool mAvoidJoy = true;

        // 检测左右手指索引
        private int mTouchIndex0 = -1;
        private int mTouchIndex1 = -1;

        // 之前的手指距离
        private float mLastFingerDist = 0f;

        // 缓存的小缓冲
        private Touch[] mTouches = new Touch[3];

        // 是否在前台响应手势
        private bool mActive = true;

        /// 检测到缩放的合法性检测
        private bool NEXT = false;

        private bool mBlockByJoystick = false;
    }
}
