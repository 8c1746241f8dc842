/*
 * Pools widget items that each show one skill's name and icon. PreLoadUI seeds the shared static
 * pool. GetItem pops items from the end of the pool and discards any whose MainWidget tests false.
 * ReleaseItem either returns an item to the pool or destroys its widget when the pool is full, and
 * ReleaseCache destroys every pooled widget. Each item loads its prefab in the constructor, and
 * SetData refreshes text and icon only when the skill id changes.
 */
using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    public class BeiDongSkillItem
    {
        public static void PreLoadUI()
        {
            for (int i = 0; i < 1; i++)
                ItemPool.Add(new BeiDongSkillItem());
        }

        public static BeiDongSkillItem GetItem()
        {
            // Popped items whose widget tests false are dropped rather than re-added; if none
            // survives, a fresh item is built.
            while (ItemPool.Count > 0)
            {
                BeiDongSkillItem item = ItemPool[ItemPool.Count - 1];
                ItemPool.RemoveAt(ItemPool.Count - 1);
                if (item.MainWidget)
                    return item;
            }
            return new BeiDongSkillItem();
        }

        public static void ReleaseItem(BeiDongSkillItem item)
        {
            if (item == null || !item.MainWidget)
                return;
            // The size check runs before the add, so the pool can hold six: at a count of 5 the
            // item is still added, and only the next release destroys.
            if (ItemPool.Count > 5)
            {
                item.MainWidget.Destroy();
            }
            else
            {
                ItemPool.Add(item);
            }
        }

        public static void ReleaseCache()
        {
            for (int i = 0; i < ItemPool.Count; i++)
                ItemPool[i].MainWidget.Destroy();
            // The list is cleared after destroying each pooled widget, so GetItem can never hand
            // out a destroyed item.
            ItemPool.Clear();
        }

        private static List<BeiDongSkillItem> ItemPool = new List<BeiDongSkillItem>();


        public PrefabWidget MainWidget;
        private TMImage mTMImage_BG;
        private TMImage mTMImage_Icon;
        private TextBlock mText_Name;
        public int endTime;
        /// <summary>
        /// -1 means no skill shown yet, so the first SetData with any other id proceeds.
        /// </summary>
        public int mCurSKID = -1;

        public BeiDongSkillItem()
        {
            MainWidget = PrefabWidget.LoadUI("/Game/UI/Skill/BeiDongSkill", false);
            mTMImage_BG = MainWidget.GetWidgetByName("_TMImage_BG") as TMImage;
            mTMImage_Icon = MainWidget.GetWidgetByName("_TMImage_Icon") as TMImage;
            mText_Name = MainWidget.GetWidgetByName("_Text_Name") as TextBlock;
        }
        public void SetData(int skId,int SkillType,TableVO configVO)
        {
            // A pooled item reused for the same skill id keeps its current text and icon
            // untouched.
            if (mCurSKID == skId)
                return;
            mCurSKID = skId;

            string name = "";
            string spName = "";
            // Only the equipment type fills name and icon; any other type, including active,
            // leaves both empty before they are applied.
            if (SkillType == (int)ESkillType.EST_SKILL_ACTIVE)
            {
            }
            else if (SkillType == (int)ESkillType.EST_EQUIPMENT)
            {
                EquipSkillRegister equipSkillRegister = configVO as EquipSkillRegister;

                name = equipSkillRegister.Skillname;
                spName = equipSkillRegister.Skillicon;
            }

            mText_Name.text = name;
            mTMImage_Icon.SetSprite(spName);
        }
    }
}
