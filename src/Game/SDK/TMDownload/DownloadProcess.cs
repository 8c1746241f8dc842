/*
 * Holds download progress counters that several threads can update. The properties and Add methods
 * go through Interlocked, so 64-bit reads and updates are atomic.
 */
using ZalbeRia;
using System.Threading;
using Game.AldaRix;
using Game.AldaRix.Common;

namespace Game.SDK.TMDownload
{
    public class DownloadProcess
    {
        public long totalSize;
        public long downloadedSize;

        public string Name;
        public uint TaskId;

        public long TotalSize
        {
            get { return Interlocked.Read(ref totalSize); }
            set { Interlocked.Exchange(ref totalSize, value); }
        }

        public long DownloadedSize
        {
            get { return Interlocked.Read(ref downloadedSize); }
            set { Interlocked.Exchange(ref downloadedSize, value); }
        }


        public void AddTotalSize(long size)
        {
            Interlocked.Add(ref totalSize, size);
        }

        public void AddDownloadedSize(long size)
        {
            Interlocked.Add(ref downloadedSize, size);
        }


        public double GetProcess()
        {
            // A zero total reports 0 instead of dividing, e.g. 512 of 2048 bytes gives 0.25.
            if (totalSize == 0L)
                return 0.0;
            else
                return (double)Interlocked.Read(ref downloadedSize) / totalSize;
        }

    }
}
