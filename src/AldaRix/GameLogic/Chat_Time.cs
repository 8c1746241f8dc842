/*
 * Wraps a chat timestamp row: it either loads a fresh prefab or adopts an existing widget, then
 * writes the given text into its _TMText block. The text is set only at construction, so later
 * changes must go through mTMText.
 */
using AldaRix.GameFramework;
using AldaRix.SDKManagement;

namespace AldaRix.GameLogic
{
    public  class Chat_Time
    {
        public PELLAREX.TMTextBlock     mTMText;
        public PELLAREX.PrefabWidget    mChat_Time;
        public PELLAREX.PrefabWidget PrefabWidget_Chat_Time
        {
            get { return mChat_Time; }
            set { mChat_Time = value; }
        }

        public Chat_Time(string Time)
        {
            mChat_Time = PELLAREX.PrefabWidget.LoadUI("/Game/UI/Chat/Chat_Time", false, false);
            mTMText = mChat_Time.GetWidgetByName("_TMText") as PELLAREX.TMTextBlock;
            mTMText.text = Time;
        }
        public Chat_Time(PELLAREX.PrefabWidget ItemWidget, string Time)
        {
            mChat_Time = ItemWidget;
            mTMText = mChat_Time.GetWidgetByName("_TMText") as PELLAREX.TMTextBlock;
            mTMText.text = Time;
        }
    }
}
