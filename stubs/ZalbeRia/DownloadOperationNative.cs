// Stands in for the engine's native side of DownloadOperation (stubs/ZalbeRia/DownloadOperation.cs):
// a POST request runs on a thread of its own while the game polls its state each frame, and the
// answer's bytes (or the error) are kept until the game releases the operation. stubs/Host
// registers these methods for DownloadOperation's InternalCalls of the same names.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;

namespace ZalbeRia
{
    public static class DownloadOperationNative
    {
        private class Request
        {
            public volatile DownloadState state = DownloadState.Downloading;
            public byte[] bytes;
            public string error;
        }

        private static long mLastHandle;
        private static readonly Dictionary<IntPtr, Request> mRequests = new Dictionary<IntPtr, Request>();

        private static Request Find(IntPtr self)
        {
            lock (mRequests)
                return mRequests.TryGetValue(self, out Request request) ? request : null;
        }

        private static IntPtr Internal_CreatePost(string url, string data, bool keepData)
        {
            var request = new Request();
            IntPtr handle;
            lock (mRequests)
                mRequests[handle = (IntPtr)(++mLastHandle)] = request;
            new Thread(() =>
            {
                try
                {
                    using (var web = new WebClient())
                    {
                        byte[] answer = web.UploadData(url, "POST", Encoding.UTF8.GetBytes(data));
                        request.bytes = keepData ? answer : null;
                    }
                    request.state = DownloadState.Complete;
                }
                catch (Exception e)
                {
                    request.error = e.Message;
                    request.state = DownloadState.Error;
                }
            }) { IsBackground = true }.Start();
            return handle;
        }

        private static DownloadState Internal_GetState(IntPtr self)
        {
            Request request = Find(self);
            return request == null ? DownloadState.None : request.state;
        }

        private static string Internal_GetError(IntPtr self)
        {
            return Find(self)?.error;
        }

        private static byte[] Internal_GetBytes(IntPtr self)
        {
            return Find(self)?.bytes;
        }

        private static void Internal_Release(IntPtr self)
        {
            lock (mRequests)
                mRequests.Remove(self);
        }
    }
}
