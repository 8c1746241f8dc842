// Stands in for the engine's managed API: a little-endian reader over a file, read where asked
// without loading the whole file; FlatBuffers tables read their data through it. Open keeps one
// stream per path until Release or CloseAll closes it. A relative path is under the content folder.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZalbeRia
{
    public class ByteArrayFileStream
    {
        private static readonly Dictionary<string, ByteArrayFileStream> mOpened = new Dictionary<string, ByteArrayFileStream>();

        private readonly FileStream mStream;
        private readonly BinaryReader mReader;

        private ByteArrayFileStream(string path)
        {
            mStream = new FileStream(Path.Combine(Application.streamingAssetsPath, path), FileMode.Open, FileAccess.Read, FileShare.Read);
            mReader = new BinaryReader(mStream);
        }

        /// <summary>
        /// Where the data starts in the file.
        /// </summary>
        public int Position { get { return 0; } }

        public static ByteArrayFileStream Open(string path)
        {
            ByteArrayFileStream bfs;
            if (!mOpened.TryGetValue(path, out bfs))
            {
                bfs = new ByteArrayFileStream(path);
                mOpened[path] = bfs;
            }
            return bfs;
        }

        public static void Release(string path)
        {
            ByteArrayFileStream bfs;
            if (path != null && mOpened.TryGetValue(path, out bfs))
            {
                bfs.mStream.Dispose();
                mOpened.Remove(path);
            }
        }

        public static void CloseAll()
        {
            foreach (var bfs in mOpened.Values)
                bfs.mStream.Dispose();
            mOpened.Clear();
        }

        private BinaryReader At(int offset)
        {
            mStream.Position = offset;
            return mReader;
        }

        public short GetShort(int offset) { return At(offset).ReadInt16(); }
        public int GetInt(int offset) { return At(offset).ReadInt32(); }
        public long GetLong(int offset) { return At(offset).ReadInt64(); }
        public float GetFloat(int offset) { return At(offset).ReadSingle(); }

        public string GetStringUTF8(int offset, int length)
        {
            return Encoding.UTF8.GetString(At(offset).ReadBytes(length));
        }
    }
}
