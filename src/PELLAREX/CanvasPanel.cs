/*
 * Declares a canvas panel that adds no members and relies only on BasePanel's native child
 * management.
 */
using System.Runtime.CompilerServices;
namespace PELLAREX
{
    public class CanvasPanel : BasePanel
    {
    }
}
