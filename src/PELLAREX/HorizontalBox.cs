/*
 * Declares a horizontal box panel that adds no members and relies only on BasePanel's native child
 * management.
 */
using System.Runtime.CompilerServices;
using ZalbeRia;
namespace PELLAREX
{
    public class HorizontalBox : BasePanel
    {
    }
}
