
/*
 * Wraps a title badge prefab and sets its background sprite from a FightTitleVO config row, either
 * loading a fresh prefab or wrapping one that is passed in. Refresh(int) looks the row up by id
 * and collapses the prefab when no row exists; otherwise it makes the prefab visible but not
 * hit-testable and applies the sprite through Refresh(FightTitleVO).
 */
using PELLAREX;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    #region 头衔头顶
    public class TouXian_Head
    {
        public TMImage mTMImage_Di;
        public PrefabWidget mTouXian_Head;
        public PrefabWidget PrefabWidget_TouXian_Head
        {

            get { return mTouXian_Head; }
            set { mTouXian_Head = value; }
        }


        public TouXian_Head(FightTitleVO fightTitleVO)
        {
            mTouXian_Head = PrefabWidget.LoadUI("/Game/UI/TouXian/TouXian_Head", false, false);

            mTMImage_Di = mTouXian_Head.GetWidgetByName("_TMImage_Di") as TMImage;

            Refresh(fightTitleVO);
        }


        public TouXian_Head(PrefabWidget ItemWidget, FightTitleVO fightTitleVO)
        {
            mTouXian_Head = ItemWidget;

            mTMImage_Di = mTouXian_Head.GetWidgetByName("_TMImage_Di") as TMImage;

            Refresh(fightTitleVO);
        }

        /// <summary>
        /// This overload and the widget-only one do not bind mTMImage_Di here; Refresh(int) binds
        /// it itself before using it.
        /// </summary>
        public TouXian_Head(PrefabWidget ItemWidget, int ID)
        {
            mTouXian_Head = ItemWidget;

            Refresh(ID);
        }

        public TouXian_Head(PrefabWidget ItemWidget)
        {
            mTouXian_Head = ItemWidget;
        }

        public void Refresh(int ID)
        {
            FightTitleVO fightTitleVO = ConfigVO<FightTitleVO>.Instance.GetData(ID);
            if (fightTitleVO != null)
            {
                mTouXian_Head.Visibility = UIVisibility.HitTestInvisible;
                mTMImage_Di = mTouXian_Head.GetWidgetByName("_TMImage_Di") as TMImage;
                Refresh(fightTitleVO);
            }
            else
            {
                mTouXian_Head.Visibility = UIVisibility.Collapsed;
            }

        }

        public void Refresh(FightTitleVO fightTitleVO)
        {
            // A null row leaves the current sprite unchanged.
            if (fightTitleVO != null)
            {
                mTMImage_Di.spriteName = fightTitleVO.TitleName;
            }
        }

    }
    #endregion

}
