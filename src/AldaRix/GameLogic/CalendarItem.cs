/*
 * Loads one weekly-calendar row prefab and caches its name and time text blocks at construction,
 * so that SetInfo can fill them; CalendarView creates one row per listed activity time.
 */
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class CalendarItem
    {
        public PrefabWidget m_root;

        private TMTextBlock txtName;
        private TMTextBlock txtTime;

        public CalendarItem()
        {
            m_root = PrefabWidget.LoadUI("/Game/UI/HuoDongRiLi/ZhouLiItem");
            txtName = m_root.GetWidgetByName("TMText_Name") as TMTextBlock;
            txtTime = m_root.GetWidgetByName("TMText_Time") as TMTextBlock;
        }

        public void SetInfo(string name, string time)
        {
            txtName.text = name;
            txtTime.text = time;
        }
    }
}
