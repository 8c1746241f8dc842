/*
 * Holds a T[] field followed by an IntPtr field in one struct.
 */
using System;
namespace ZalbeRia
{
    internal struct ArrayCastHelper<T>
    {
        public T[] tArray;
        public IntPtr onePointerFurtherThanT;
    }
}
