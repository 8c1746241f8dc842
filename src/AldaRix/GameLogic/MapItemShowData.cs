/*
 * Plain data holder for one map list entry: its name text and color, tag, icon sprite names,
 * monster type, goods data and the bound list item UI.
 */
using Server.Data;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class MapItemShowData
    {
        public MapListType MapListType;
        public string NameText;
        public string NameColor;
        public string Tag;
        public bool ShowIcon;
        public string IconSpriteName;
        public string IconSpriteFullName;
        public int MonsterType;
        public GoodsData GoodsData;
        public MapListItem itemUI;
        public bool ShowHighExp;
    }
}
