/*
 * Declares pathfinding types: a float-to-float delegate, heuristic formula choices, a priority
 * queue contract, two node structs and node type flags.
 */
namespace AldaRix.Grid
{
    public delegate float CalcLineHandler(float value);

    public enum HeuristicFormula
    {
        Manhattan = 1,
        MaxDXDY,
        DiagonalShortCut,
        Euclidean,
        EuclideanNoSQR,
        Custom1,
    }

    public interface IPriorityQueue<T>
    {
        int Push(T item);
        T Pop();
        T Peek();
        void Update(int i);
    }

    public struct PathFinderNode
    {
        public int F;
        public int G;
        public int H;
        /// <summary>
        /// Coordinates and parent coordinates are ushort, so each lies in 0 to 65535.
        /// </summary>
        public ushort X;
        public ushort Y;
        public ushort PX;
        public ushort PY;
    }

    public struct PathFinderNodeFast
    {
        public int F;
        public int G;
        public ushort PX;
        public ushort PY;
        public byte Status;
    }

    /// <summary>
    /// Values are powers of two, so one node can carry several at once; for example, Open | Path is
    /// 36.
    /// </summary>
    public enum PathFinderNodeType
    {
        Start = 1,
        End = 2,
        Open = 4,
        Close = 8,
        Current = 16,
        Path = 32,
    }
}
