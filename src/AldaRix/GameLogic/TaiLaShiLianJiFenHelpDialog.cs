/*
 * Shows the TaiLaShiLian help dialog, which lists the kill score for each monster entry and the
 * ranking reward goods. OnOpen loads the layout and caches the module singleton. It then runs
 * InitComopent to find the widgets by name before InitUI fills them, so that order must be kept.
 * InitUI clears and rebuilds two containers from configuration: a grid of score rows through
 * addSorceItem and bddSorceItem, and a row of reward icons through addRewardItem and
 * bindRewardItem. OnClose drops the module reference.
 */
using System.Collections.Generic;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class TaiLaShiLianJiFenHelpDialog :  UIView
    {
        public TaiLaShiLianModule module;
        public TMGridCanvasPanel m_TMGridCanvasPanelSorceHelp;
        public HorizontalBox m_HorizontalBoxRewardGoods;
        public TMButton m_Close_Btn;

        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);

            mMainWindow = LoadUI("/Game/UI/TaiLa/TaiLaShuoMing", true);
            AddToViewport();

            module = TaiLaShiLianModule.Instance;

            InitComopent();
            InitUI();
        }


        public virtual void InitComopent()
        {
            // The widget names must match the loaded layout; the as casts yield null for a missing
            // widget or one of a different type.
            m_TMGridCanvasPanelSorceHelp = mMainWindow.GetWidgetByName("TMGridCanvasPanel_180") as TMGridCanvasPanel;
            m_HorizontalBoxRewardGoods = mMainWindow.GetWidgetByName("HorizontalBox_185") as HorizontalBox;
            m_Close_Btn = mMainWindow.GetWidgetByName("_Close_Btn") as TMButton;
            m_Close_Btn.OnClick = OnClickCloseEvent;
        }

        public void OnClickCloseEvent()
        {
            CloseWindow();
        }


        public virtual void InitUI()
        {


            // 击杀得分
            m_TMGridCanvasPanelSorceHelp.ClearChildren();
            // The grid is cleared first, so calling this again does not stack rows. Only the rows
            // from GetAllNeedShowVO are shown, and a null or empty list leaves the grid empty.
            List<TaiLaShiLianMonsterPointsVO> list = TaiLaShiLianMonsterPointsVO.GetAllNeedShowVO();
            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    addSorceItem(list[i]);
                }
            }


            // 排名奖励
            m_HorizontalBoxRewardGoods.ClearChildren();
            // Each reward goods id gets one icon, in list order; an id listed twice is shown
            // twice.
            List<int> goodsidlist = MilitaryRankVO.GetAllRewardGoodsId();
            if (goodsidlist != null && goodsidlist.Count > 0)
            {
                for (int i=0; i< goodsidlist.Count; i++)
                {
                    addRewardItem(goodsidlist[i]);
                }
            }
        }
        

        /// <summary>
        ///  动态添加 击杀得分项
        /// </summary>
        /// <param name="vo"></param>
        /// <returns></returns>
        public PrefabWidget addSorceItem(TaiLaShiLianMonsterPointsVO vo)
        {
            // The row is added to the grid through AddChildToReposition before its texts are
            // bound. A failed prefab load adds nothing and returns null.
            PrefabWidget item = PrefabWidget.LoadUI("/Game/UI/TaiLa/ShuoMing_Biao", false);
            if (item != null)
            {
                m_TMGridCanvasPanelSorceHelp.AddChildToReposition(item);
                bddSorceItem(vo, item);
            }
            return item;
        }

        /// <summary>
        /// 绑值   击杀得分项
        /// </summary>
        /// <param name="vo"></param>
        /// <param name="item"></param>
        public void bddSorceItem(TaiLaShiLianMonsterPointsVO vo, PrefabWidget item)
        {
            var M_Text_93 = item.GetWidgetByName("TMTextBlock_93") as TMTextBlock;
            M_Text_93.text = vo.Name;

            var M_Text_95 = item.GetWidgetByName("TMTextBlock_95") as TMTextBlock;
            // KillPoints is formatted by Global.ToString_Region and inserted into the localized
            // STR_101715 template.
            M_Text_95.text = string.Format(Global.GetLang("STR_101715"), Global.ToString_Region(vo.KillPoints));

        }







        /// <summary>
        /// 动态添加 排名奖励 物品
        /// </summary>
        /// <param name="goodsId"></param>
        /// <returns></returns>
        public PrefabWidget addRewardItem(int goodsId)
        {
            // The reward icon goes into the horizontal box with a plain AddChild. A failed load
            // returns null without adding anything.
            PrefabWidget item = PrefabWidget.LoadUI("/Game/UI/TaiLa/ShuoMingIcon", false);
            if (item != null)
            {
                m_HorizontalBoxRewardGoods.AddChild(item);
                bindRewardItem(goodsId, item);
            }
            return item;
        }

        /// <summary>
        /// 绑值 排名奖励 物品
        /// </summary>
        /// <param name="goodsId"></param>
        /// <param name="item"></param>
        public void bindRewardItem(int goodsId, PrefabWidget item)
        {
            // Goods with no GoodVO row leave the prefab unbound. Otherwise the name is shown in
            // the goods colour, and the Icon widget is wrapped in a QuadGoodsIcon that shows a
            // count of 1 and has tips enabled.
            var vo = FlatBufferVO<GoodVO>.Instance.GetData(goodsId);
            if (vo != null)
            {
                var m_Name = item.GetWidgetByName("TMTextBlock_55") as TMTextBlock;
                m_Name.text = vo.Title_Language;
                m_Name.SetColor(vo.GetGoodsColor());

                QuadGoodsIcon icon = new QuadGoodsIcon(item.GetWidgetByName("Icon") as PrefabWidget, null);
                icon.AddGoodsTipEvent();
                icon.SetGoodsDataByID(goodsId, 1, false);
            }
        }




        /// <summary>
        /// Releases the cached module after the base cleanup.
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
            module = null;
        }





    }
}
