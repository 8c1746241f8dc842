/*
 * Fills one row of a ranking list. The constructor loads the row prefab and finds its text and
 * image widgets. Init copies name, level, school name, rank, score and rate from a
 * SceneJieSuanRankItem and returns the row for the caller to place.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameLogic;
using AldaRix.GameFramework;
using Server.Data;

public class JieSuanRankItem
{
    public TMTextBlock mTMTextBlock_name;
    public TMImage mTMImage_DuiZhang;
    public TMImage mTMImage_MVP;
    public TMTextBlock mTMTextBlock_lv;
    public TMTextBlock mTMTextBlock_job;
    public TMTextBlock mTMTextBlock_PaiMing;
    public TMTextBlock mTMTextBlock_JiFen;
    public TMTextBlock mTMTextBlock_Add;

    public PrefabWidget mXueSePaiMingItem;

    public JieSuanRankItem()
    {
        mXueSePaiMingItem = PrefabWidget.LoadUI("/Game/UI/XueSe/XueSePaiMingItem", false, false);
        mTMTextBlock_name = mXueSePaiMingItem.GetWidgetByName("_TMTextBlock_name") as TMTextBlock;
        mTMImage_DuiZhang = mXueSePaiMingItem.GetWidgetByName("_TMImage_DuiZhang") as TMImage;
        mTMImage_MVP = mXueSePaiMingItem.GetWidgetByName("_TMImage_MVP") as TMImage;
        mTMTextBlock_lv = mXueSePaiMingItem.GetWidgetByName("_TMTextBlock_lv") as TMTextBlock;
        mTMTextBlock_job = mXueSePaiMingItem.GetWidgetByName("_TMTextBlock_job") as TMTextBlock;
        mTMTextBlock_PaiMing = mXueSePaiMingItem.GetWidgetByName("_TMTextBlock_PaiMing") as TMTextBlock;
        mTMTextBlock_JiFen = mXueSePaiMingItem.GetWidgetByName("_TMTextBlock_JiFen") as TMTextBlock;
        mTMTextBlock_Add = mXueSePaiMingItem.GetWidgetByName("_TMTextBlock_Add") as TMTextBlock;
    }

    public PrefabWidget Init(SceneJieSuanRankItem data)
    {
        // With null data the row keeps the text it already had.
        if (data == null)
            return mXueSePaiMingItem;

        mTMTextBlock_name.text = data.Name;
        // The leader mark shows only on the row whose RoleID equals LeaderID.
        mTMImage_DuiZhang.SetVisibility(data.RoleID == data.LeaderID);
        mTMTextBlock_lv.text = Global.ToString_Region(data.Lev);

        SchoolupVO schoolupVo = SchoolupVO.GetSchoolupVOById(data.ShcoolID);
        // A school ID with no config entry leaves the job text empty instead of failing.
        mTMTextBlock_job.text = schoolupVo != null ? schoolupVo.GetName_Language() : string.Empty;

        mTMTextBlock_PaiMing.text = Global.ToString_Region(data.Rank);
        mTMTextBlock_JiFen.text = Global.ToString_Region(data.Score);
        // Rate is shown as its region-formatted number followed by a percent sign.
        mTMTextBlock_Add.text = string.Format("{0}%", Global.ToString_Region(data.Rate));

        return mXueSePaiMingItem;
    }
}
