using System;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Marks a view field as a widget of the view's layout.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ScriptFieldAttribute : Attribute
    {
    }
}
