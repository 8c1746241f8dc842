/*
 * Drives one player entry in the DuoRenPeople result prefab. The constructor binds the child
 * widgets of a supplied or newly loaded prefab and hooks the two add buttons. Init fills the entry
 * from a JieSuanRoleItem, and ReInit repeats it with the stored data. From friend status, the data
 * flags and the current map mode, Init decides the add-friend button and the friend, IsBHMember
 * and returning-player bonus lines, with percentages read from UnifiedConfig.SpecialPara.
 * AddFriendClick sends the requests and marks the data applied, so later Init calls show the
 * applied state.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.GameCore;
using Server.Data;
using ZalbeRia;

public class JieSuanFriendItem
{
    public PELLAREX.TMImage mHead;
    public PELLAREX.TMTextBlock mLevel;
    public PELLAREX.TMTextBlock mTMTextBlock_ZhuanZhi;
    public PELLAREX.TMTextBlock mTMTextBlock_name;
    public PELLAREX.TMImage mTMImage_DuiZhang;
    public PELLAREX.TMButton mTMButton_AddF;
    public PELLAREX.TMButton mTMButton_AddZ;
    public PELLAREX.RichTextBlock mRichTextBlock_FAdd;
    public PELLAREX.RichTextBlock mRichTextBlock_ZMAdd;
    public PELLAREX.RichTextBlock _RichTextBlock_HuiGuiAdd;
    public PELLAREX.PrefabWidget mDuoRenPeople;

    public PELLAREX.PrefabWidget TouXian;
    public PELLAREX.TMImage TouXian_IMG;


    /// <summary>
    /// Null until Init receives non-null data; RoleID dereferences it and so needs Init first.
    /// </summary>
    public Server.Data.JieSuanRoleItem mData;

    public Server.Data.JieSuanRoleItem Data
    {
        get { return mData; }
    }
    public long RoleID
    {
        get { return mData.RoleID; }
    }

    /// <summary>
    /// A passed widget is reused as is; without one the prefab is loaded fresh.
    /// </summary>
    public JieSuanFriendItem(PELLAREX.PrefabWidget pw = null)
    {
        if(pw!=null)
        {
            mDuoRenPeople = pw;
        }
        else
        {
            mDuoRenPeople = PELLAREX.PrefabWidget.LoadUI("/Game/UI/FuBen/DuoRenJieSuan/DuoRenPeople");
        }

        mHead = mDuoRenPeople.GetWidgetByName("_Icon") as PELLAREX.TMImage;
        mLevel = mDuoRenPeople.GetWidgetByName("TMTextBlock_0") as PELLAREX.TMTextBlock;
        mTMTextBlock_ZhuanZhi = mDuoRenPeople.GetWidgetByName("_TMTextBlock_ZhuanZhi") as PELLAREX.TMTextBlock;
        mTMTextBlock_name = mDuoRenPeople.GetWidgetByName("_TMTextBlock_name") as PELLAREX.TMTextBlock;
        mTMImage_DuiZhang = mDuoRenPeople.GetWidgetByName("_TMImage_DuiZhang") as PELLAREX.TMImage;
        // Only the leader icon is null-checked; every other named child here must exist, including
        // _TMImage_Di inside QssTouXian_Head.
        if (mTMImage_DuiZhang != null)
        {//去掉队长显示
            mTMImage_DuiZhang.SetVisibility(false, false, false);
        }
        TouXian = mDuoRenPeople.GetWidgetByName("QssTouXian_Head") as PELLAREX.PrefabWidget;
        TouXian_IMG = TouXian.GetWidgetByName("_TMImage_Di") as PELLAREX.TMImage;

        mTMButton_AddF = mDuoRenPeople.GetWidgetByName("_TMButton_AddF") as PELLAREX.TMButton;
        mTMButton_AddZ = mDuoRenPeople.GetWidgetByName("_TMButton_AddZ") as PELLAREX.TMButton;
        mRichTextBlock_FAdd = mDuoRenPeople.GetWidgetByName("_RichTextBlock_FAdd") as PELLAREX.RichTextBlock;
        mRichTextBlock_ZMAdd = mDuoRenPeople.GetWidgetByName("_RichTextBlock_ZMAdd") as PELLAREX.RichTextBlock;
        _RichTextBlock_HuiGuiAdd = mDuoRenPeople.GetWidgetByName("_RichTextBlock_HuiGuiAdd") as PELLAREX.RichTextBlock;
        // Hidden by default; Init only turns it on for IsHuiLiu data.
        _RichTextBlock_HuiGuiAdd.SetVisibility(false, false, false);
        mTMButton_AddF.OnClick = AddFriendClick;
        mTMButton_AddZ.OnClick = AddZhanMengClick;
    }

    /// <summary>
    /// Before any successful Init, mData is null, so this only logs an error and returns the widget
    /// untouched.
    /// </summary>
    public PELLAREX.PrefabWidget ReInit()
    {
        return Init(mData);
    }

    public PELLAREX.PrefabWidget Init(Server.Data.JieSuanRoleItem data)
    {
        if(data ==null)
        {
            Debug.LogError("JieSuanRoleItem data == null");
            return mDuoRenPeople;
        }

        mData = data;
        // An empty HeaderUrl falls back to the default head icon for the occupation and sex;
        // ShowHeadUrl then applies the fashion data.
        string url = string.IsNullOrEmpty(data.HeaderUrl)?AldaRix.GameLogic.OccupationVO.GetHeadIcon(mData.Occ, mData.Sex): data.HeaderUrl;

        mHead.SetSprite(url, true);        
        AldaRix.GameLogic.Fashion2DVO.ShowHeadUrl(mData.Sex, mHead, mData.Fashion2Data,mData.Occ,mData.HeaderUrl);

        // A SchoolID of 0 or below shows a plain "Lv." level; otherwise GetShowLevel2 formats it
        // with the school.
        if (data.SchoolID <= 0)
            mLevel.text = string.Format("Lv.{0}", Global.ToString_Region(mData.Lev));
        else
            mLevel.text = Global.GetShowLevel2(data.SchoolID, mData.Lev, mData.Occ);

        mTMTextBlock_ZhuanZhi.text =AldaRix.GameLogic.SchoolupVO.GetSchoolName(data.SchoolID, Global.GetLang("STR_101787"));

        mTMTextBlock_name.text = mData.RoleName;

        int fightTitleID = -1;
        // The fight title id comes from the OtherRoles cache. A role that is not cached keeps id
        // -1, and with no matching config the title widget is hidden.
        Server.Data.RoleData otherRole;//因为接算数据中的没有该项数据，只能从界面记录的OtherRoles中找
        Global.Data.OtherRoles.TryGetValue(data.RoleID, out otherRole);
        if(otherRole!=null)
        {
            fightTitleID = otherRole.FightTitleID;
        }
        AldaRix.GameLogic.FightTitleVO vo = AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.FightTitleVO>.Instance.GetData(fightTitleID);
        if(vo!=null)
        {
            TouXian_IMG.SetSprite(vo.TitleName);
        }
        else
        {
            TouXian.SetVisibility(false);
        }

        MapGameMode mapMode = MapGameModeUtil.GetMapSceneUIClass();

        bool IsFriend = AldaRix.GameLogic.FriendHotfixGameInterface.IsFriend(mData.RoleID);
        // Hidden for existing friends and in Demon mode; the label depends on whether a request
        // was already sent.
        mTMButton_AddF.SetVisibility(!IsFriend && mapMode != MapGameMode.Demon);
        if (!IsFriend)
        {
            (mTMButton_AddF.GetChildAt(0) as PELLAREX.TMTextBlock).text = mData.IsApplied ? Global.GetLang("STR_101790") : Global.GetLang("STR_102246");
        }
        mRichTextBlock_FAdd.SetVisibility(true);
        float fFriendBonus = 0;

        // BloodCastle and Demon read the XS-prefixed bonus keys.
        if(mapMode == MapGameMode.BloodCastle || mapMode == MapGameMode.Demon)
        {
            fFriendBonus = AldaRix.GameLogic.UnifiedConfig.SpecialPara.GetFloatData("XSFriends_Bonus");
        }
        else
        {
            fFriendBonus = AldaRix.GameLogic.UnifiedConfig.SpecialPara.GetFloatData("Friends_Bonus");
        }
        // The shown bonus is zero unless the player is a friend or already applied to. A value of
        // 0.05 prints "5%", and the int cast truncates, so 0.125 prints "12%".
        fFriendBonus = IsFriend || mData.IsApplied ? fFriendBonus : 0;

        string fs = string.Format(Global.GetLang("DRFB_Tips15"), string.Format("{0}%", (int)(fFriendBonus * 100)));

        if(IsFriend || mData.IsApplied)
        {//已驱动
            // The active bonus is wrapped in the green rich-text tag.
            fs = string.Format("{0}{1}{2}", "<green>", fs, "</>");
        }

        mRichTextBlock_FAdd.text = fs;

        // The IsBHMember add button stays hidden; its line only reports the bonus.
        mTMButton_AddZ.SetVisibility(false);

        bool isBHMem = mData.IsBHMember;
        float fFactionBonus = 0;

        if (mapMode == MapGameMode.BloodCastle || mapMode == MapGameMode.Demon)
        {
            fFactionBonus = AldaRix.GameLogic.UnifiedConfig.SpecialPara.GetFloatData("XSGroup_Bonus");
        }
        else
        {
            fFactionBonus = AldaRix.GameLogic.UnifiedConfig.SpecialPara.GetFloatData("Group_Bonus");

        }

        fFactionBonus = isBHMem ? fFactionBonus : 0;

        string fs2 = string.Format(Global.GetLang("DRFB_Tips16"), string.Format("{0}%", (int)(fFactionBonus * 100)));
        
        if(isBHMem)
        {
            fs2 = string.Format("{0}{1}{2}", "<green>", fs2, "</>");
        }

        mRichTextBlock_ZMAdd.text = fs2;
 
        mRichTextBlock_ZMAdd.SetVisibility(true);
        //回归玩家加成
        bool isHuiGui = mData.IsHuiLiu;
        // Read even when the line is not shown.
        float fHuiGui = AldaRix.GameLogic.UnifiedConfig.SpecialPara.GetFloatData("BackFlow_Bonus");
        if (isHuiGui)
        {
            string huiGuiText = string.Format(Global.GetLang("STR_111066"), string.Format("{0}%", (int)(fHuiGui * 100)));
            huiGuiText = string.Format("{0}{1}{2}", "<green>", huiGuiText, "</>");
            _RichTextBlock_HuiGuiAdd.text = huiGuiText;
            _RichTextBlock_HuiGuiAdd.SetVisibility(true);
        }
        return mDuoRenPeople;
    }

    void AddFriendClick()
    {
        // Ignored when data is missing or a request was already sent, so repeated clicks send
        // nothing.
        if (mData != null && !mData.IsApplied)
        {
            AldaRix.GameLogic.FriendHotfixGameInterface.SendFriendAddFriend(mData.RoleID,mData.ServerId,mData.RoleName);
            MapGameMode mapMode = MapGameModeUtil.GetMapSceneUIClass();
            // BloodCastle also reports a result-screen friend add with 0; other modes request a
            // relation through the team interface.
            if (mapMode == MapGameMode.BloodCastle)
            {
                
                AldaRix.GameLogic.FriendHotfixGameInterface.SendJieSuanFrindAdd(mData.RoleID, 0);
            }
            else
            {
                AldaRix.GameLogic.TeamHotfixGameInterface.RequesAddRelation(mData.RoleID);
            }
            SetAplyed();
            // Set after the requests so that ReInit keeps the applied label and the friend bonus.
            mData.IsApplied = true;
        }
    }

    /// <summary>
    /// 设置按钮为已申请状态
    /// </summary>
    public void SetAplyed()
    {
        // Only the label and visibility change; the bonus text is recalculated only by Init or
        // ReInit.
        mRichTextBlock_FAdd.SetVisibility(true);
        (mTMButton_AddF.GetChildAt(0) as PELLAREX.TMTextBlock).text = Global.GetLang("STR_101790");
    }


    void AddZhanMengClick()
    {        

    }

}
