using System;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Arguments of EquipTipView.DPSelectedItem.
    /// </summary>
    public class DPSelectedItemEventArgs : EventArgs
    {
    }
}
