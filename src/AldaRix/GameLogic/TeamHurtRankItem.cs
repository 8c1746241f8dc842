/*
 * Builds one row of a team damage ranking from the TeamBossKillRankLine prefab. The constructor
 * looks up the row's text widgets and one progress bar per occupation. SetData fills the row from
 * a DamageItem and caches name, rank, occupation, colouring mode and teammate status, so widgets
 * change only when those values change. Hide and SetData toggle the row's visibility through the
 * cached mVisible flag.
 */
using PELLAREX;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.GameData;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    //伤害/OCC排行榜item
    public class TeamHurtRankItem
    {
        public PrefabWidget mainWidget;
        public TMImage guiShuIcon;
        public TextBlock nameText;
        public TextBlock rankText;
        public TextBlock realtimeValue;
        public TextBlock totalValue;
        public ProgressBar[] occProgress;

        public static string[] occProgressImage;
        /// <summary>
        /// Fill images for the non-occupation mode: index 0 for teammates, 1 for other players.
        /// </summary>
        private static string[] oppProgressImage = {"/Game/UI/Atlas/0_20/Boss/Frames/SJBoss_JinDu_Gong_png",
                                                    "/Game/UI/Atlas/0_20/Boss/Frames/SJBoss_JinDu_R_png"};

        /// <summary>
        /// Starts at 0 to match the constructor, which leaves only bar 0 visible.
        /// </summary>
        private int mOcc = 0;
        private string mName = null;
        private int mRank = -1;
        private bool mIsTeamate = true;
        private bool mIsOccProgress = true;

        public TeamHurtRankItem()
        {
            mainWidget = PrefabWidget.LoadUI("/Game/UI/Team/TeamBossKillRankLine",false,false);

            guiShuIcon = mainWidget.GetWidgetByName("_TMImage_GuiSu") as TMImage;
            guiShuIcon.SetVisibility(false,false,false);
            nameText = mainWidget.GetWidgetByName("_Text_Name") as TextBlock;
            rankText = mainWidget.GetWidgetByName("_Text_Rank") as TextBlock;
            realtimeValue = mainWidget.GetWidgetByName("_Text_Count_shishi") as TextBlock;
            totalValue = mainWidget.GetWidgetByName("_Text_Count_leiji") as TextBlock;
            int maxOcc = Global.MaxOccupation;
            // One bar per occupation, looked up as _TMProgressBar_P_0, _TMProgressBar_P_1 and so
            // on; every found bar except bar 0 starts hidden.
            occProgress = new ProgressBar[maxOcc];
            for (int i = 0; i < maxOcc; i++)
            {
                string tmpStr = "_TMProgressBar_P_" + i.ToString();
                occProgress[i] = mainWidget.GetWidgetByName(tmpStr) as ProgressBar;
                if (occProgress[i] && i != 0)
                    occProgress[i].SetVisibility(false, false, false);
            }
        }

        private bool mVisible = true;
        public void SetData(DamageItem dmgData, int rank, long maxDmg, TongJiType type, bool isOccProgressType)
        {
            if (!mVisible)
            {
                mVisible = true;
                mainWidget.SetVisibility(true,false,false);
            }

            // Name and rank text are rewritten only when they differ from the cached values, while
            // both damage texts are refreshed on every call.
            if (mName != dmgData.RoleName)
            {
                mName = dmgData.RoleName;
                nameText.text = mName;
            }
            if (mRank != rank)
            {
                mRank = rank;
                rankText.text = Global.ToString_Region(rank) + ".";
            }
            realtimeValue.text = SetDam(dmgData.RealValue);
            totalValue.text = SetDam(dmgData.TotalValue);
            bool changedProgress = false;
            // A new occupation hides the old bar and shows the bar indexed by dmgData.Occ.
            if (mOcc != dmgData.Occ)
            {
                occProgress[mOcc].SetVisibility(false, false, false);
                occProgress[dmgData.Occ].SetVisibility(true,false,false);
                mOcc = dmgData.Occ;
                changedProgress = true;
            }
            // Fill is the player's total over the top total: with 250 and 1000 the bar is 0.25
            // full, and a zero maximum gives 0.
            occProgress[mOcc].value = maxDmg == 0 ? 0 : (float)((double)dmgData.TotalValue / maxDmg);
            // Teammate status is rechecked only when the mode stays the same and is not occupation
            // mode; on a mode switch, the cached mIsTeamate is used.
            if (mIsOccProgress != isOccProgressType)
            {
                mIsOccProgress = isOccProgressType;
                changedProgress = true;
            }
            else
            {
                if (!mIsOccProgress)
                {
                    bool tmpIsTeamate = Global.Data.ReadonlyTeamMemberMap.ContainsKey(dmgData.RoleID);
                    if (mIsTeamate != tmpIsTeamate)
                    {
                        changedProgress = true;
                        mIsTeamate = tmpIsTeamate;
                    }
                }
            }
            // The fill image is replaced only when occupation, mode or teammate status changed in
            // this call.
            if (changedProgress)
            {
                if (mIsOccProgress)
                {
                    occProgress[mOcc].SetFillImage(OccupationParamConfigVO.GetOccProgressImage(mOcc), false);
                }
                else
                {
                    occProgress[mOcc].SetFillImage(oppProgressImage[mIsTeamate ? 0 : 1], false);
                }
            }
        }

        public void Hide()
        {
            if (!mVisible)
                return;

            mVisible = false;
            mainWidget.SetVisibility(false,false,false);
        }

        public string SetDam(long damage)
        {
            return Global.GetNumAbbr(damage);
        }
    }
}
