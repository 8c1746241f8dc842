/*
 * Holds the display resources for one quality level, read from one XML row: a localized quality
 * name, text and font colors, and frame images and effect names for items, equipment tips,
 * wardrobe, pets, lottery, storage and login rewards. CopyFrom sets ID itself without calling the
 * base CopyFrom and copies every string attribute into its field. The static getters look up the
 * row in ConfigVO<DropColorVO> on each call, by quality id. Every getter except GetVO returns an
 * empty string when no row exists, so callers need no null check.
 */
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class DropColorVO : TableVO
    {
        public string Quality_Key;

        /// <summary>
        /// Localized on each read from Quality_Key; the raw key stays in Quality_Key.
        /// </summary>
        public string Quality
        {
            get
            {
                return MultiLangModule.GetLangConfig(Quality_Key);
            }
        }
        //字体颜色
        public string FontColor;
        //闪烁特效
        public string QualityEffect;
        //背景闪烁特效
        public string TrailEffect;
        /// <summary>
        /// The color key returned by GetRichTextColorKey for rich text, kept apart from FontColor,
        /// which GetFontColorValue returns.
        /// </summary>
        public string TextColor;
        //矩形普通框
        public string IconSquareImage;
        //矩形时装特效
        public string Equip_EffectSquare;
        //圆形时装特效
        public string SuitEquip_EffectCricle;
        //圆圈普通框
        public string IconCricleImage;
        //圆形经验条特效
        public string Equip_EffectCricle;
        //装备界面第二层图框 tip提示框大框
        public string TipsImahe;
        //装备tip提示框背景披风特效
        public string EquipTips_Effect;
        //TIpsImage的横条装饰框
        public string TipsTopImage;
        //菱形框
        public string RhombImage;
        //多边形（六边形）框
        public string PolygonImage;
        //太极
        public string JianDianAnim;
        //衣橱图标颜色
        public string WardrobeIconColor;
        //衣橱属性名称
        public string WardrobeAttrNameColor;
        //衣橱属性值
        public string WardrobeAttrNumColor;
        //宠物品级
        public string FairyQuality;
        /// <summary>
        /// Pet quality frame returned by GetPetQualityImage; FairyQualityImage2 is read from its
        /// own attribute and has no getter here.
        /// </summary>
        public string FairyQualityImage;
        public string FairyQualityImage2;
        //底框
        public string FairyQualityDi;
        //宠物技能底框
        public string FairySkillDi;
        //宠物放养条件
        public string FairyConditionImage;
        //宠物技能tip提示框
        public string FairySkillTipsTopImage;
        //通用掉落,抽奖掉落品质颜色
        public string DropColor;
        //宠物目录信息
        public string Fairy_Catalog_Image;

        //抽奖特效
        public string Lottery_Goods_Effect;
        public string Lottery_Fairy_Effect;
        //仓库颜色
        public string StoreImage;
        //仓库特效
        public string StoreEffect;
        //时装仓库颜色
        public string FashionStoreImage;
        //登录签到展示图品质框
        public string LoginReward_Image;

        /// <summary>
        /// Apart from ID, every value is kept as raw text; colors, image names and effect names are
        /// used as written.
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Quality_Key = xml.GetAttributeStr("Quality");
            FontColor = xml.GetAttributeStr("FontColor");
            DropColor = xml.GetAttributeStr("DropColor");
            QualityEffect = xml.GetAttributeStr("QualityEffect");
            TrailEffect = xml.GetAttributeStr("TrailEffect");
            TextColor = xml.GetAttributeStr("TextColor");
            StoreEffect = xml.GetAttributeStr("StoreEffect");
            IconSquareImage = xml.GetAttributeStr("IconSquareImage");
            Equip_EffectSquare = xml.GetAttributeStr("Equip_EffectSquare");
            SuitEquip_EffectCricle = xml.GetAttributeStr("SuitEquip_EffectCricle");
            IconCricleImage = xml.GetAttributeStr("IconCricleImage");
            Equip_EffectCricle = xml.GetAttributeStr("Equip_EffectCricle");
            TipsImahe = xml.GetAttributeStr("TipsImahe");
            EquipTips_Effect = xml.GetAttributeStr("EquipTips_Effect");
            TipsTopImage = xml.GetAttributeStr("TipsTopImage");
            RhombImage = xml.GetAttributeStr("RhombImage");
            JianDianAnim = xml.GetAttributeStr("JianDianAnim");
            WardrobeIconColor = xml.GetAttributeStr("WardrobeIconColor");
            WardrobeAttrNameColor = xml.GetAttributeStr("WardrobeAttrNameColor");
            WardrobeAttrNumColor = xml.GetAttributeStr("WardrobeAttrNumColor");
            FairyQuality = xml.GetAttributeStr("FairyQuality");
            FairyQualityImage = xml.GetAttributeStr("FairyQualityImage");
            FairyQualityImage2 = xml.GetAttributeStr("FairyQualityImage2");
            FairyQualityDi = xml.GetAttributeStr("FairyQualityDi");
            FairySkillDi = xml.GetAttributeStr("FairySkillDi");
            // This field is the only one whose attribute name differs from its own: it is read
            // from "PD_ConditionImage".
            FairyConditionImage = xml.GetAttributeStr("PD_ConditionImage");
            FairySkillTipsTopImage = xml.GetAttributeStr("FairySkillTipsTopImage");
            Fairy_Catalog_Image = xml.GetAttributeStr("Fairy_Catalog_Image");
            Lottery_Goods_Effect = xml.GetAttributeStr("Lottery_Goods_Effect");
            Lottery_Fairy_Effect = xml.GetAttributeStr("Lottery_Fairy_Effect");
            StoreImage = xml.GetAttributeStr("StoreImage");
            PolygonImage = xml.GetAttributeStr("PolygonImage");
            FashionStoreImage = xml.GetAttributeStr("FashionStoreImage");
            LoginReward_Image = xml.GetAttributeStr("LoginReward_Image");
        }

        /// <summary>
        /// Returns the GetData result as it is, with no empty-string fallback, unlike the getters
        /// below.
        /// </summary>
        public static DropColorVO GetVO(int id)
        {
            return ConfigVO<DropColorVO>.Instance.GetData(id);
        }

        /// <summary>
        /// 根据ID取得品质名
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetQualityName(int id)
        {
            // Returns the localized quality name, or an empty string when the id has no row.
            DropColorVO vo = ConfigVO<DropColorVO>.Instance.GetData(id);
            if (null != vo)
                return vo.Quality;
            return string.Empty;
        }

        /// <summary>
        /// 取RichText颜色值
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetRichTextColorKey(int id)
        {
            // Returns TextColor rather than FontColor; GetFontColorValue is the getter for
            // FontColor.
            DropColorVO vo = ConfigVO<DropColorVO>.Instance.GetData(id);
            if (null != vo)
                return vo.TextColor;
            return string.Empty;
        }

        public static string GetFontColorValue(int id)
        {
            DropColorVO vo = ConfigVO<DropColorVO>.Instance.GetData(id);
            if (null != vo)
                return vo.FontColor;
            return string.Empty;
        }

        /// <summary>
        /// 宠物品质框
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetPetQualityImage(int id)
        {
            // Returns FairyQualityImage for the quality id, or an empty string.
            DropColorVO vo = ConfigVO<DropColorVO>.Instance.GetData(id);
            if (null != vo)
                return vo.FairyQualityImage;
            return string.Empty;
        }
        /// <summary>
        /// 宠物目录品质底框
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetPetCategoryImage(int id)
        {
            // Returns Fairy_Catalog_Image for the quality id, or an empty string.
            DropColorVO vo = ConfigVO<DropColorVO>.Instance.GetData(id);
            if (null != vo)
                return vo.Fairy_Catalog_Image;
            return string.Empty;
        }
        /// <summary>
        /// 宠物放养条件
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetPetConditionImage(int id)
        {
            // Returns FairyConditionImage, which was read from the PD_ConditionImage attribute, or
            // an empty string.
            DropColorVO vo = ConfigVO<DropColorVO>.Instance.GetData(id);
            if (null != vo)
                return vo.FairyConditionImage;
            return string.Empty;
        }
    }
}
