/*
 * Event payload with four plain settable properties: role id, sprite type, a dialog flag and an
 * extension id.
 */
using System;
using ZalbeRia;
namespace AldaRix.GameCore
{
    public class SpriteNotifyEventArgs : EventArgs
    {
        public long RoleID
        {
            get;
            set;
        }
        public GSpriteTypes SpriteType
        {
            get;
            set;
        }
        public bool ShowDlg
        {
            get;
            set;
        }
        public int ExtensionID
        {
            get;
            set;
        }
    }
}
