/*
 * Shows one world boss as a map pin. The constructor adds a widget component with the boss cell
 * template and finds its named children. It wires both the main and the guide button to
 * OnClickEvent, then fills icon, name, map and level texts from the boss config. SetLock, SetDead
 * and SetFight each show exactly one of the lock, dead and fight panels. SetDead also stores a
 * refresh time. Every UpdateUI call then moves the pin and redraws the countdown until it runs
 * out.
 */
using System;
using AldaRix.GameData;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class WorldBossItemView : WorldMapPinView
    {

        public const int WIDGET_WIDTH = 240;
        public const int WIDGET_HEIGHT = 240;

        /// <summary>
        /// Same object as the base mData, kept with its concrete type for the boss config and the
        /// locked flag.
        /// </summary>
        public WorldBossItemData worldBossItemData = null;

        public System.Action OnClickEvent = null;

        public PELLAREX.TMImage mTMImage_BossIcon = null;
        public PELLAREX.CanvasPanel mBOSS_dead = null;
        public PELLAREX.TMTextBlock mTMText = null;
        public PELLAREX.CanvasPanel mBOSS_fight = null;
        public PELLAREX.TMTextBlock mTMText_Name = null;
        public PELLAREX.TMTextBlock mTMText_Num = null;
        public PELLAREX.CanvasPanel mBOSS_lock = null;
        public PELLAREX.TMTextBlock mTMText_Name1 = null;
        public PELLAREX.TMTextBlock mTMText_Num1 = null;
        public PELLAREX.TMTextBlock mTMText_Num2 = null;
        public PELLAREX.TMButton mTMButtonMain = null;
        //新手引导使用按钮
        public PELLAREX.TMButton m_TMButtonMainGuide = null;
        public PELLAREX.TextBlock mText_MapName = null;
        public PELLAREX.TextBlock mText_MapName1 = null;
        public PELLAREX.TextBlock mText_MapName2 = null;
        public PELLAREX.TextBlock mText_MapLevel = null;
        public PELLAREX.TextBlock mText_MapLevel1 = null;
        public PELLAREX.TextBlock mText_MapLevel2 = null;

        /// <summary>
        /// Refresh time stored by SetDead; -1 means no countdown, and UpdataOpenTime sets it back
        /// to -1 once the time has run out.
        /// </summary>
        public long m_RefreshTime = -1;

        public WorldBossItemView(ZalbeRia.GameObject parentGameObject,WorldBossItemData itemData)
            : base( itemData)
        {
            worldBossItemData = itemData;

            mWidgetComponent = parentGameObject.AddComponent<TMWidgetComponent>();
            mWidgetComponent.SetDrawSize(WIDGET_WIDTH, WIDGET_HEIGHT);
            mWidgetComponent.LoadTemplate("UI/Boss/BossCell.BossCell");
            mTMImage_BossIcon = mWidgetComponent.FindWidgetByName("_TMImage_BossIcon")as PELLAREX.TMImage;
            mBOSS_dead = mWidgetComponent.FindWidgetByName("_BOSS_dead") as PELLAREX.CanvasPanel;
            mTMText = mWidgetComponent.FindWidgetByName("_TMText") as PELLAREX.TMTextBlock;
            mBOSS_fight = mWidgetComponent.FindWidgetByName("_BOSS_fight") as PELLAREX.CanvasPanel;
            mTMText_Name = mWidgetComponent.FindWidgetByName("_TMText_Name") as PELLAREX.TMTextBlock;
            mTMText_Num = mWidgetComponent.FindWidgetByName("_TMText_Num") as PELLAREX.TMTextBlock;
            mBOSS_lock = mWidgetComponent.FindWidgetByName("_BOSS_lock") as PELLAREX.CanvasPanel;
            mTMText_Name1 = mWidgetComponent.FindWidgetByName("_TMText_Name1") as PELLAREX.TMTextBlock;
            mTMText_Num1 = mWidgetComponent.FindWidgetByName("_TMText_Num1") as PELLAREX.TMTextBlock;
            mTMText_Num2 = mWidgetComponent.FindWidgetByName("_TMText_Num2") as PELLAREX.TMTextBlock;
            mTMButtonMain = mWidgetComponent.FindWidgetByName("_TMButtonMain") as PELLAREX.TMButton;
            m_TMButtonMainGuide = mWidgetComponent.FindWidgetByName("_TMButtonMainGuide") as PELLAREX.TMButton;
            mText_MapName = mWidgetComponent.FindWidgetByName("_Text_MapName") as PELLAREX.TextBlock;
            mText_MapName1 = mWidgetComponent.FindWidgetByName("_Text_MapName1") as PELLAREX.TextBlock;
            mText_MapName2 = mWidgetComponent.FindWidgetByName("_Text_MapName2") as PELLAREX.TextBlock;
            mText_MapLevel = mWidgetComponent.FindWidgetByName("_Text_MapLevel") as PELLAREX.TextBlock;
            mText_MapLevel1 = mWidgetComponent.FindWidgetByName("_Text_MapLevel1") as PELLAREX.TextBlock;
            mText_MapLevel2 = mWidgetComponent.FindWidgetByName("_Text_MapLevel2") as PELLAREX.TextBlock;

            mTMButtonMain.OnClick = ()=>
            {
                if(OnClickEvent != null)
                {
                    OnClickEvent();
                }
            } ;

            // The guide button is wired only when the template has it; both buttons raise the same
            // OnClickEvent.
            if (m_TMButtonMainGuide != null)
            {
                //专门为新手引导添加一个消息
                m_TMButtonMainGuide.OnClick = () =>
               {
                   if (OnClickEvent != null)
                   {
                       OnClickEvent();
                   }
               };
            }

            InitBaseInfo(worldBossItemData.bossInfoConfigVO);
        }

        /// <summary> 城市 ID
        // * 
        // */
        public int MapId
        {
            get
            {
                // Returns 0 when the data or its boss config is missing.
                if (this.worldBossItemData != null && this.worldBossItemData.bossInfoConfigVO != null)
                {
                    return this.worldBossItemData.bossInfoConfigVO.mapid;
                }
                return 0;
            }
        }

        /// <summary> 获取主显示按钮，避免新手引导时采用更改父控件样式，卡为由于太过费时故废弃
        // * 
        // */
        public PELLAREX.TMButton TMButtonMain { get { return mTMButtonMain; } }


        public PELLAREX.TMButton TMButtonMainGuide { get { return m_TMButtonMainGuide; } }

        public override void Release()
        {
            base.Release();
        }

        public override void UpdateUI()
        {
            // The base call moves the widget to the data's world position before the countdown
            // text is redrawn.
            base.UpdateUI();
            UpdataOpenTime();
        }

        public void InitBaseInfo(BossInfoConfigVO bossInfoConfigVO)
        {
            mTMImage_BossIcon.textureName = bossInfoConfigVO.BOSSIcon;
            mTMText_Name.text = bossInfoConfigVO.BOSSName;
            mTMText_Name1.text = bossInfoConfigVO.BOSSName;
            mText_MapName.text = bossInfoConfigVO.MapName;
            mText_MapName1.text = bossInfoConfigVO.MapName;
            mText_MapName2.text = bossInfoConfigVO.MapName;
            // Level texts start at BOSSLv; SetLock later overwrites all three with MinLv.
            mText_MapLevel.text = Global.GetShowLevel(bossInfoConfigVO.BOSSLv);
            mText_MapLevel1.text = Global.GetShowLevel(bossInfoConfigVO.BOSSLv);
            mText_MapLevel2.text = Global.GetShowLevel(bossInfoConfigVO.BOSSLv);
        }

        public void SetLock(int KillNum)
        {
            mBOSS_dead.Visibility = UIVisibility.Hidden;
            mBOSS_fight.Visibility = UIVisibility.Hidden;
            mBOSS_lock.Visibility = UIVisibility.HitTestInvisible;
            mTMImage_BossIcon.color = Color.white;
            mText_MapLevel.text = Global.GetShowLevel(worldBossItemData.bossInfoConfigVO.MinLv);
            mText_MapLevel1.text = Global.GetShowLevel(worldBossItemData.bossInfoConfigVO.MinLv);
            mText_MapLevel2.text = Global.GetShowLevel(worldBossItemData.bossInfoConfigVO.MinLv);
            // Counts are shown out of a fixed 3 as 3 minus KillNum, so KillNum 1 prints 2/3.
            mTMText_Num1.text = string.Format("{0}/{1}", 3 - KillNum, 3);
            // In this class only SetLock writes locked; SetDead and SetFight leave it as it is.
            worldBossItemData.locked = true;
        }

        public void SetDead(long RefreshTime)
        {
            mBOSS_dead.Visibility = UIVisibility.HitTestInvisible;
            mBOSS_fight.Visibility = UIVisibility.Hidden;
            mBOSS_lock.Visibility = UIVisibility.Hidden;
            m_RefreshTime = RefreshTime;
            // A dark gray tint on the icon marks the boss as dead. SetFight and SetLock set it
            // back to white.
            mTMImage_BossIcon.color = new Color(0.164706f, 0.164706f, 0.164706f);
            // The dead panel always prints 0/3.
            mTMText_Num2.text = string.Format("{0}/{1}", 0, 3);
        }

        public void SetFight(int KillNum)
        {
            mBOSS_dead.Visibility = UIVisibility.Hidden;
            mBOSS_fight.Visibility = UIVisibility.HitTestInvisible;
            mBOSS_lock.Visibility = UIVisibility.Hidden;
            mTMImage_BossIcon.color = Color.white;
            // Same 3 minus KillNum format as SetLock, written to the fight panel's own text.
            mTMText_Num.text = string.Format("{0}/{1}", 3 - KillNum, 3);
        }

        public void UpdataOpenTime()
        {
            if (m_RefreshTime < 0)
            {
                return;
            }
            // Converts the corrected local time from milliseconds to seconds since the start of a
            // day: 90061000 ms gives 90061 s, and modulo 86400 leaves 3661, one hour, one minute
            // and one second.
            long nowTime = (Global.GetCorrectLocalTime() / 1000) % 86400;
            long restTime = UIHelper.GetRemainRefreshTime(m_RefreshTime, nowTime);
            string time = UIHelper.FormatSecs2(restTime);
            // At zero or less the text is fixed to 00:00:00 and m_RefreshTime goes back to -1, so
            // later calls return at once; the dead panel itself is not switched.
            if (restTime <= 0)
            {
                mTMText.text = "00:00:00";
                m_RefreshTime = -1;
                return;
            }
            mTMText.text = time;
        }
    }
}
