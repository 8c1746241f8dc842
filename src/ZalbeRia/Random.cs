/*
 * Gives game-side random numbers from one shared System.Random kept apart from the engine's
 * generator. InitState reseeds it for repeatable sequences.
 */
namespace ZalbeRia
{
    public sealed class Random
    {
        public struct State
        {
            int s0;
            int s1;
            int s2;
            int s3;
        };

        //不使用unity新的Random是因为其他原因引擎也会去调用random，会影响其他系统的Random结果
        static System.Random mRand = new System.Random();

        public static void InitState(int seed)
        {
            mRand = new System.Random(seed);
        }

        /// <summary>
        /// NextDouble lies in [0,1), so for min &lt; max the result lies in [min, max). Example:
        /// min 2, max 5 and a draw of 0.5 give 3.5.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (float)mRand.NextDouble() * (max - min);
        }

        public static int Range(int min, int max)
        {
            return RandomRangeInt(min, max);
        }

        /// <summary>
        /// The bounds are ordered before calling Next, whose upper bound is exclusive. Range(2, 5)
        /// and Range(5, 2) both give 2, 3 or 4, and equal bounds return that value.
        /// </summary>
        private static int RandomRangeInt(int min, int max)
        {
            if (min < max)
                return mRand.Next(min, max);
            else
                return mRand.Next(max, min);
        }

        public static float value
        {
            get { return (float)mRand.NextDouble(); }
        }
    }
}
