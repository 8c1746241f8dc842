/*
 * Fills one title panel. The constructor looks up every child widget by name once and sets the tip
 * text. SetData then fills the widgets for a FightTitleVO: it rebuilds the attribute grid,
 * compares the role's CombatForce with TitleFight to color the numbers, size the bar and choose
 * between the claim and stronger buttons, and shows the award icon. The hint panel and both
 * buttons appear only for the title TouXianModule reports as next. Click handlers are reassigned
 * on each SetData call, so they act on the title passed most recently.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.Network;
using Server;
using Server.Data;
using AldaRix.Audio;
using AldaRix.GameLogic;

namespace AldaRix.GameLogic
{
    public class TouXian_ShuXing
    {
        public CanvasPanel mCanvasPanel_JiangLi;
        public PrefabWidget mIcon;
        public TMButton mTMButton_YongJin;
        public CanvasPanel mCanvasPanel_YuLan;
        public CanvasPanel mCanvasPanel_ZhanLi;
        public TMImage mProgressBar_BG;
        public ProgressBar mProgressBar_Monster;
        public TMTextBlock mTMTextBlock_1;
        public TMTextBlock mTMTextBlock_2;
        public CanvasPanel mCanvasPanel_ShuXing;
        public TMGridCanvasPanel mGrid;
        public CanvasPanel mCanvasPanel_TiSheng;
        public TMTextBlock mTMTextBlock_300;
        public TMButton mTMButton_Ling;
        public TMImage mTMImage_Red;
        public TMTextBlock mTMTextBlock_405;
        public PrefabWidget CommonAnNiu_PuTong;
        public PrefabWidget mTouXian_ShuXing;

        //称号名字
        public TMImage mTMImage_TXName;

        //进度条
        public CanvasPanel JinDuTiao;

        //变强按钮
        private TMButton TMButton_BianQiang;

        public RichTextBlock Rtb_Tip;

        public PrefabWidget PrefabWidget_TouXian_ShuXing
        {
            get
            {
                return this.mTouXian_ShuXing;
            }
            set
            {
                this.mTouXian_ShuXing = value;
            }
        }

        public TMButton TMButton_Ling
        {
            get { return this.mTMButton_Ling; }
        }

        public TouXian_ShuXing(PrefabWidget pw)
        {
            mTouXian_ShuXing = pw;
            mCanvasPanel_JiangLi = mTouXian_ShuXing.GetWidgetByName("_CanvasPanel_JiangLi") as CanvasPanel;
            mIcon = mTouXian_ShuXing.GetWidgetByName("_Icon") as PrefabWidget;
            mTMButton_YongJin = mTouXian_ShuXing.GetWidgetByName("_TMButton_YongJin") as TMButton;
            mCanvasPanel_YuLan = mTouXian_ShuXing.GetWidgetByName("_CanvasPanel_YuLan") as CanvasPanel;
            mCanvasPanel_ZhanLi = mTouXian_ShuXing.GetWidgetByName("_CanvasPanel_ZhanLi") as CanvasPanel;
            mProgressBar_BG = mTouXian_ShuXing.GetWidgetByName("_ProgressBar_BG") as TMImage;
            mProgressBar_Monster = mTouXian_ShuXing.GetWidgetByName("_ProgressBar_Monster") as ProgressBar;
            mTMTextBlock_1 = mTouXian_ShuXing.GetWidgetByName("_TMTextBlock_1") as TMTextBlock;
            mTMTextBlock_2 = mTouXian_ShuXing.GetWidgetByName("_TMTextBlock_2") as TMTextBlock;
            mCanvasPanel_ShuXing = mTouXian_ShuXing.GetWidgetByName("_CanvasPanel_ShuXing") as CanvasPanel;
            mGrid = mTouXian_ShuXing.GetWidgetByName("TMGridCanvasPanel_102") as TMGridCanvasPanel;
            mCanvasPanel_TiSheng = mTouXian_ShuXing.GetWidgetByName("_CanvasPanel_TiSheng") as CanvasPanel;
            mTMButton_Ling = mTouXian_ShuXing.GetWidgetByName("_TMButton_Ling") as TMButton;
            mTMTextBlock_300 = mTouXian_ShuXing.GetWidgetByName("TMTextBlock_300") as TMTextBlock;
            mTMImage_Red = mTouXian_ShuXing.GetWidgetByName("_TMImage_Red") as TMImage;
            mTMTextBlock_405 = mTouXian_ShuXing.GetWidgetByName("TMTextBlock_405") as TMTextBlock;
            JinDuTiao = mTouXian_ShuXing.GetWidgetByName("JinDuTiao") as CanvasPanel;
            CommonAnNiu_PuTong = mTouXian_ShuXing.GetWidgetByName("CommonAnNiu_PuTong") as PrefabWidget;
            mTMImage_TXName = mTouXian_ShuXing.GetWidgetByName("_TMImage_TXName") as TMImage;
            TMButton_BianQiang = mTouXian_ShuXing.GetWidgetByName("TMButton_BianQiang") as TMButton;
            // The red image starts hidden, and no other code in this class sets it visible again.
            mTMImage_Red.SetVisibility(false);

            // The tip text is set once here from the language table; SetData leaves it alone.
            Rtb_Tip = mTouXian_ShuXing.GetWidgetByName("AutomaticPurchase_Text") as RichTextBlock;
            Rtb_Tip.text = Global.GetLang("FightTitle_1");
        }

        public void SetData(FightTitleVO fightTitleVO)
        {
            // Clearing first keeps rows from piling up when SetData runs again; each attribute key
            // and value becomes one row with the default item layout.
            mGrid.ClearChildren();
            foreach (var kv in fightTitleVO.GetAttributeDict())
            {
                TouXian_ShuXingItem item = new TouXian_ShuXingItem(kv.Key, kv.Value);
                mGrid.AddChildToReposition(item.PrefabWidget_TouXian_ShuXingItem);
            }
            // A title with no attributes hides the whole attribute section.
            mCanvasPanel_ShuXing.SetVisibility(fightTitleVO.GetAttributeDict().Count > 0);

            mCanvasPanel_YuLan.SetVisibility(fightTitleVO.AwardShowCfgID > 0);

            // The first color applies when CombatForce meets or exceeds TitleFight, the second
            // when it falls short.
            mTMTextBlock_1.SetColor(Global.Data.roleData.CombatForce >= fightTitleVO.TitleFight ? "6bc587ff" : "FF1110FF");
            
            mTMTextBlock_1.text = Global.ToString_Region(Global.Data.roleData.CombatForce);
            mTMTextBlock_2.text = "/" + Global.ToString_Region(fightTitleVO.TitleFight);
            // The float cast makes this a floating-point division, so a force of 15000 against a
            // target of 20000 gives 0.75.
            mProgressBar_Monster.value = Global.Data.roleData.CombatForce / (float)fightTitleVO.TitleFight;

            //称号名字
            mTMImage_TXName.spriteName = fightTitleVO.TitleName;
            // The bar width follows the same ratio times 623 and keeps its height, so 0.75 gives
            // 467.25.
            var y = JinDuTiao.slotSize.y;
            JinDuTiao.slotSize = new Vector2(623 * mProgressBar_Monster.value, y);

            //提示
            mCanvasPanel_TiSheng.SetVisibility(fightTitleVO.ID == TouXianModule.GetNextTitleID());
            mTMButton_Ling.SetVisibility(fightTitleVO.ID == TouXianModule.GetNextTitleID() && !(Global.Data.roleData.CombatForce < fightTitleVO.TitleFight), false, true);
            TMButton_BianQiang.SetVisibility(fightTitleVO.ID == TouXianModule.GetNextTitleID() && Global.Data.roleData.CombatForce < fightTitleVO.TitleFight, false, true);

            //字体颜色
            mTMTextBlock_300.SetColor(fightTitleVO.ID == TouXianModule.GetNextTitleID() && Global.Data.roleData.CombatForce >= fightTitleVO.TitleFight ? "000000FF" : "FFFFFFFF");

            //黄色按钮
            CommonAnNiu_PuTong.Visibility = fightTitleVO.ID == TouXianModule.GetNextTitleID() && Global.Data.roleData.CombatForce >= fightTitleVO.TitleFight ? UIVisibility.Visible : UIVisibility.SelfHitTestInvisible;

            //奖励
            mCanvasPanel_JiangLi.SetVisibility(fightTitleVO.AwardShowID > 0);
            // The award name and icon are filled only for a positive AwardShowID; the name text
            // stays unchanged when GoodVO has no entry for it.
            if (fightTitleVO.AwardShowID > 0)
            {
                var data = FlatBufferVO<GoodVO>.Instance.GetData(fightTitleVO.AwardShowID);
                if (data != null)
                {
                    mTMTextBlock_405.text = data.Title_Language;
                }

                // The icon is built from a GoodsData holding the award's ID and count, and it gets
                // a goods tip event.
                GoodsData _gd = new GoodsData();
                _gd.GoodsID = fightTitleVO.AwardShowID;
                _gd.GCount = fightTitleVO.AwardShowNum;
                QuadGoodsIcon _qgi = new QuadGoodsIcon(mIcon, _gd);
                _qgi.AddGoodsTipEvent(false);
            }

            // The handler captures fightTitleVO and sends the role ID with this title's ID as an
            // upgrade request.
            mTMButton_Ling.OnClick = delegate ()
            {
                TouXianModule.RequesrCMD_SPR_FIGHT_TITLE_UPGRADE(Global.Data.roleData.RoleID, fightTitleVO.ID);
            };

            TMButton_BianQiang.OnClick = delegate()
            {
                UIViewManager.Instance.OpenWindow(UIViewID.StrongerMainUI);
            };

            // Opens the preview by AwardShowCfgType and AwardShowCfgID; the preview panel is shown
            // only when AwardShowCfgID is positive.
            mTMButton_YongJin.OnClick = delegate ()
            {
                NewEquipPreviewIGameInterface.Open(fightTitleVO.AwardShowCfgType, fightTitleVO.AwardShowCfgID);
            };
        }
    }
}
