/*
 * Round variant of the goods icon. Both constructors look up the same named child widgets: the
 * quality ring, the count background, the suit panel and its text, the selection mark and the
 * unique-item mark. They then set the ring to no quality and attach the GoodsIconHotfix object.
 * When goods data is already present, they apply that item's quality from the GoodVO table.
 * SetGoodsQuality drives three things: the ring, the quality sprite and, for suit items, which
 * suit-effect child is shown. The count background appears only for stacks larger than one.
 */
using Server.Data;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using Framework.Hotfix;



namespace AldaRix.GameLogic
{
    public class CircleGoodsIcon : GoodsIcon
    {

        public CircleGoodsIconEffect mCircleGoodsIconEffect;
        public TMImage mGoodsCountTextBG;

        public CanvasPanel pnlWardrobe;
        public PrefabWidget fxWardrobe;
        public TextBlock txtWardrobe;

        public TMImage imgSelect;

        public CircleGoodsIcon()
            : base("/Game/UI/BagUI/Icon_round", null)
        {
            PrefabWidget circlePrefab = mMainWidget.GetWidgetByName("Equip_EffectCricle") as PrefabWidget;
            // The ring prefab is wrapped once here; every later ring change goes through this
            // wrapper's SetEffectQuality.
            mCircleGoodsIconEffect = new CircleGoodsIconEffect(circlePrefab);
            mPrefabTZEffect = mMainWidget.GetWidgetByName("SuitEquip_EffectCricle") as PrefabWidget;

            mGoodsCountTextBG = mMainWidget.GetWidgetByName("TMImage_Di") as TMImage;

            pnlWardrobe = mMainWidget.GetWidgetByName("Canvas_TaoZhuang") as CanvasPanel;
            fxWardrobe = mMainWidget.GetWidgetByName("SuitEquip_EffectCricle") as PrefabWidget;
            txtWardrobe = mMainWidget.GetWidgetByName("baifenbi") as TextBlock;

            imgSelect = mMainWidget.GetWidgetByName("SelectBlock") as TMImage;

            mUpOnlyIcon = mMainWidget.GetWidgetByName("WeiYi_YingShi") as TMImage;

            // The hotfix object is created only after every widget field is assigned, so
            // HotfixInit sees a fully populated main widget.
            HotfixObj = Framework.Hotfix.HotfixManager.Instance.Instantiate("AldaRix.GameLogic.GoodsIconHotfix");
            this.HotfixInit(this.mMainWidget);

            if (mCircleGoodsIconEffect != null)
            {
                // Starts with no ring, so the icon shows none until a real quality is known.
                mCircleGoodsIconEffect.SetEffectQuality(GoodsQuality.None);
            }

            if (null != GoodsDataObject)
            {
                // The quality comes from the GoodVO table by GoodsID; with no table entry the ring
                // stays at None.
                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(GoodsDataObject.GoodsID);
                if (null != data)
                {
                    SetEffectQuality((GoodsQuality)data.GoodsQuality);
                }
            }
        }

        public CircleGoodsIcon(PrefabWidget prefabWidget, GoodsData goodsData = null)
            : base(prefabWidget, goodsData)
        {
            PrefabWidget circlePrefab = prefabWidget.GetWidgetByName("Equip_EffectCricle") as PrefabWidget;
            mCircleGoodsIconEffect = new CircleGoodsIconEffect(circlePrefab);
            mPrefabTZEffect = mMainWidget.GetWidgetByName("SuitEquip_EffectCricle") as PrefabWidget;

            mGoodsCountTextBG = mMainWidget.GetWidgetByName("TMImage_Di") as TMImage;

            pnlWardrobe = mMainWidget.GetWidgetByName("Canvas_TaoZhuang") as CanvasPanel;
            fxWardrobe = mMainWidget.GetWidgetByName("SuitEquip_EffectCricle") as PrefabWidget;
            txtWardrobe = mMainWidget.GetWidgetByName("baifenbi") as TextBlock;

            imgSelect = mMainWidget.GetWidgetByName("SelectBlock") as TMImage;

            mUpOnlyIcon = mMainWidget.GetWidgetByName("WeiYi_YingShi") as TMImage;

            if (mCircleGoodsIconEffect != null)
            {
                mCircleGoodsIconEffect.SetEffectQuality(GoodsQuality.None);
            }

            // Unlike the path-based constructor, this one also resets the quality sprite and suit
            // widgets through the override below before the hotfix is attached.
            SetGoodsQuality(GoodsQuality.None);

            HotfixObj = Framework.Hotfix.HotfixManager.Instance.Instantiate("AldaRix.GameLogic.GoodsIconHotfix");
            this.HotfixInit(this.mMainWidget);

            if (null != GoodsDataObject)
            {
                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(GoodsDataObject.GoodsID);
                if (null != data)
                {
                    SetEffectQuality((GoodsQuality)data.GoodsQuality);
                }
            }
        }

        public override void Reset()
        {
            base.Reset();
            if (mCircleGoodsIconEffect != null)
            {
                mCircleGoodsIconEffect.SetEffectQuality(GoodsQuality.None);
            }
        }

        public override void SetGoodsCount(int count)
        {
            base.SetGoodsCount(count);
            if (mGoodsCountTextBG != null)
            {
                // Single items and empty counts hide the background. For example, count 3 shows
                // it, while 1 or 0 hides it.
                if (count > 1)
                {
                    mGoodsCountTextBG.Visibility = UIVisibility.Visible;
                }
                else
                {
                    mGoodsCountTextBG.Visibility = UIVisibility.Hidden;
                }
            }
        }

        public override void SetGoodsQuality(GoodsQuality goodsQuality)
        {
            // The ring is changed only when the quality effect is enabled and goods data exists;
            // otherwise it keeps its previous state.
            if (this.showQualityEffect && GoodsDataObject != null && mCircleGoodsIconEffect != null)
            {
                this.mCircleGoodsIconEffect.SetEffectQuality(goodsQuality);
            }

            // The quality sprite is updated on every call, whatever the conditions above.
            this.mQualityImage.spriteName = Super.GetGoodsQualityIconPath(goodsQuality);

            if (mGoodsData != null)
            {
                // Only items in a suit group (id > 0) touch the suit effect. Each DropColorVO
                // entry that names a child widget gets that widget shown only when the entry key
                // equals the quality's integer value. For example, quality 4 shows entry 4's
                // widget and hides the others. Items outside a suit group leave these widgets
                // unchanged.
                if (mGoodsData.EquipSuitGroupID > 0)
                {
                    var list = ConfigVO<DropColorVO>.Instance.GetData();
                    foreach (var item in list)
                    {
                        if (!string.IsNullOrEmpty(item.Value.SuitEquip_EffectCricle))
                        {
                            var widget = mPrefabTZEffect.GetWidgetByName(item.Value.SuitEquip_EffectCricle) as CanvasPanel;
                            if (widget != null)
                            {
                                widget.SetVisibility(item.Key == (int)goodsQuality);
                            }
                        }
                    }
                }
            }
        }

        public void SetSelect(bool select)
        {
            if (imgSelect != null)
            {
                // Does nothing when the prefab has no SelectBlock widget.
                imgSelect.SetVisibility(select);
            }
        }

        public void SetEffectQuality(GoodsQuality goodsQuality)
        {
            // Relies on the wrapper that both constructors always create.
            mCircleGoodsIconEffect.SetEffectQuality(goodsQuality);
        }

        public void SetmGoodsCountTextBG(UIVisibility uIVisibility)
        {
            // Sets the visibility directly, ignoring the count rule in SetGoodsCount; the test
            // uses TMImage's conversion to bool.
            if (mGoodsCountTextBG)
            {
                mGoodsCountTextBG.Visibility = uIVisibility;
            }
        }


    }
}
