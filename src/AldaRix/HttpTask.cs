/*
 * Runs one HTTP request by polling: the owner calls Update repeatedly, and each call checks the
 * current DownloadOperation for completion, an error or a timeout. While retries remain, a failed
 * attempt is released and a fresh one is started. Finish and Stop both release the operation and
 * clear the handler, so the handler runs at most once and never after Stop.
 */
using System;
using ZalbeRia;

namespace AldaRix
{
    /// <summary>
    /// One HTTP request polled from its owner's Update: a POST when postText is given, else a GET.
    /// An attempt that fails or takes longer than _millisecond_delay is retried up to _retry_cout
    /// times; after the last failure the handler gets null and ErrorText says why.
    /// </summary>
    public class HttpTask
    {
        private string mUrl;
        private string mPostText;
        private Action<byte[]> mOnRespond;
        private int mMillisecondDelay;
        private int mRetryCount;
        private DownloadOperation mOperation;
        private long mStartTime;

        public string ErrorText { get; private set; }

        public bool IsProcessing { get { return mOperation != null; } }

        /// <summary>
        /// The request starts inside the constructor. With the default retry count of 3 there are
        /// up to four attempts: the first one plus three restarts.
        /// </summary>
        public HttpTask(string url, string postText, Action<byte[]> onRespond, int _millisecond_delay = 3000, int _retry_cout = 3)
        {
            mUrl = url;
            mPostText = postText;
            mOnRespond = onRespond;
            mMillisecondDelay = _millisecond_delay;
            mRetryCount = _retry_cout;
            Start();
        }

        private void Start()
        {
            mOperation = mPostText == null ? DownloadOperation.CreateGetOperation(mUrl, true) : DownloadOperation.CreatePostOperation(mUrl, mPostText);
            mStartTime = Time.milliseconds;
        }

        public void Update()
        {
            if (mOperation == null)
                return;
            if (mOperation.state == DownloadState.Complete)
            {
                byte[] bytes = mOperation.bytes;
                Finish(bytes);
                return;
            }
            if (mOperation.state == DownloadState.Error)
                ErrorText = mOperation.error;
            else if (mMillisecondDelay > 0 && Time.milliseconds - mStartTime > mMillisecondDelay)
                ErrorText = "Timeout";
            else
                return;
            // This is a post-decrement: the checks see 3, 2 and 1 and restart each time, and the
            // check that sees 0 ends the task. A restart does not clear ErrorText, so after a
            // later success it still holds the earlier reason.
            if (mRetryCount-- > 0)
            {
                mOperation.Release();
                Start();
            }
            else
            {
                Finish(null);
            }
        }

        private void Finish(byte[] bytes)
        {
            mOperation.Release();
            mOperation = null;
            // The handler is taken out of the field before it is called, so a handler that calls
            // Update or Stop cannot trigger itself a second time.
            Action<byte[]> onRespond = mOnRespond;
            mOnRespond = null;
            if (onRespond != null)
                onRespond(bytes);
        }

        public void Stop()
        {
            if (mOperation != null)
            {
                mOperation.Release();
                mOperation = null;
            }
            mOnRespond = null;
        }
    }
}
