/*
 * Declares an empty class with no members or behaviour.
 */
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class TMPerformanceAdaptor
    {
    }
}
