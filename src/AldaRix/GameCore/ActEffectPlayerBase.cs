/*
 * Base class for one timed effect inside a group player. Each Update compares the group's mTime
 * with this effect's start time, calls OnStart once when that time is reached, and otherwise calls
 * InternalUpdate. Start time and duration are read lazily from the data object and divided by the
 * invoker's attack speed. Update reads mGroupPlayer without a null check, so Reset with a group
 * player must come first.
 */
namespace AldaRix.GameCore
{
    public abstract class ActEffectPlayerBase
    {
        public ActEffectGroupPlayer mGroupPlayer;
        public BaseEffectDataVO mData;
        public bool mFinished;
        /// <summary>
        /// A value of -1 means not yet computed, and the StartTime getter fills it on its first
        /// read.
        /// </summary>
        public float m_startTime = -1;
        public float mDuration = -1;
        public bool mStarted = false;

        public ActEffectGroupPlayer GroupPlayer
        {
            get { return mGroupPlayer; }
        }

        public virtual float StartTime
        {
            set { m_startTime = value; }

            get
            {
                // For example, a data start time of 0.6 with attack speed 2 gives 0.3. The result
                // is cached, so later reads skip the division. A negative value passed to the
                // setter is recomputed here.
                if (m_startTime < 0)
                {
                    m_startTime = Data.StartTime;
                    if (mGroupPlayer != null && mGroupPlayer.mInvoker != null)
                    {
                        if (mGroupPlayer.mInvoker.AttackSpeed != 1)
                        {
                            m_startTime /= mGroupPlayer.mInvoker.AttackSpeed;
                        }
                    }
                }

                return m_startTime;
            }
        }

        public virtual float Duration
        {
            set { mDuration = value; }

            get
            {
                if (mDuration < 0)
                {
                    mDuration = Data.Duration;
                    if (mGroupPlayer != null && mGroupPlayer.mInvoker != null)
                    {
                        if (mGroupPlayer.mInvoker.AttackSpeed != 1)
                        {
                            mDuration /= mGroupPlayer.mInvoker.AttackSpeed;
                        }
                    }
                }

                return mDuration;
            }
        }

        public BaseEffectDataVO Data
        {
            get { return mData; }
        }

        public bool Finished
        {
            get { return mFinished; }
        }

        public void Reset(ActEffectGroupPlayer groupPlayer, BaseEffectDataVO data)
        {
            mData = data;
            mGroupPlayer = groupPlayer;
            mFinished = false;
            mStarted = false;
            // Clearing both to -1 makes them recompute from the new data and the current attack
            // speed.
            m_startTime = -1;
            mDuration = -1;
            OnInit();
        }

        public void Update()
        {
            if (mFinished)
                return;

            // InternalUpdate also runs on frames before the start time. The frame that starts the
            // effect runs only OnStart.
            if (!mStarted && mGroupPlayer.mTime >= StartTime)//到达时间,那么开始
            {
                mStarted = true;
                OnStart();
            }
            else
            {
                InternalUpdate();
            }
        }

        public void Stop()
        {
            // A repeated Stop returns here, so OnStop runs at most once per Reset.
            if (mFinished)
                return;

            mFinished = true;
            // An effect stopped before its start time was reached is marked finished without
            // OnStop.
            if (mStarted)
                OnStop();
        }

        public abstract void OnInit();
        protected abstract void OnStart();
        public abstract void InternalUpdate();
        public abstract void OnStop();
        public abstract void Release(bool forceRemoveEffect);
        public virtual void Pause() { }
        public virtual void Resume() { }
        
        public virtual void SetTime(float t) { }
    }
}
