/*
 * Shows a pet's configured tags as a row of icon-and-text items. PetTagBlock wraps a prefab's
 * horizontal box, and Init clears it and adds one PetTagItem per ListTags entry of the pet config.
 * Each PetTagItem loads its own prefab, takes its sprite from a special-parameter key built from
 * the tag key, and its text from the tag value.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameData;

namespace AldaRix.GameLogic
{
    public class PetTagBlock
    {
        public PrefabWidget m_root;

        public HorizontalBox box;

        public PetTagBlock( PrefabWidget widget)
        {
            m_root = widget;

            box = m_root.GetWidgetByName("HorizontalBox_46") as HorizontalBox;
        }

        public void Init(int id)
        {
            box.ClearChildren();

            PetVO data = ConfigVO<PetVO>.Instance.GetData(id);
            // The box is cleared before the lookup, so an unknown pet id leaves an empty row.
            if (data == null) return;

            for (int i = 0; i < data.ListTags.Count; ++i)
            {
                // Tags are added from last to first, e.g. with three tags the order is indexes 2,
                // 1, 0.
                int reverse = data.ListTags.Count - i - 1;
                PetTagItem item = new PetTagItem(data.ListTags[reverse].Key, data.ListTags[reverse].Value);
                box.AddChild(item.m_root);
            }
        }

        public void SetVisible(bool visible)
        {
            m_root.SetVisibility(visible);
        }
    }

    public class PetTagItem
    {
        public PrefabWidget m_root;

        public TMImage img;

        public TMTextBlock txt;

        public PetTagItem(int id,string str)
        {
            m_root = PrefabWidget.LoadUI("/Game/UI/Pet/DingWeiIcon", false, false);

            img = m_root.GetWidgetByName("TMImage_145") as TMImage;

            txt = m_root.GetWidgetByName("TMTextBlock_82") as TMTextBlock;

            // The sprite path comes from the special-parameter key "Fairy_Peculiarity_" plus the
            // tag id, e.g. id 3 reads "Fairy_Peculiarity_3".
            img.SetSprite(UnifiedConfig.SpecialPara.GetStringData("Fairy_Peculiarity_" + id));

            txt.text = str;
        }
    }
}
