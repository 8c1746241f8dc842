/*
 * Builds one incoming friend-request row. The constructor loads the row prefab and looks up its
 * widgets once. Init fills them from a JieSuanRoleItem, hooks the two buttons and adds the row to
 * the given vertical box. Each button sends its reply with the role's ID, server and name, then
 * removes the row from that same box.
 */
using PELLAREX;

public class FriendAddMeItem
{
    public TMTextBlock TMText_Name;
    public ProgressBar ProgressBar_105;
    public TMButton _Head;
    public TMTextBlock _Level;
    public TMButton TMButton_TongGuo;
    public TMButton TMButton_JuJue;
    public PrefabWidget FriendApplyAddMeItem;
    
    public FriendAddMeItem()
    {
        FriendApplyAddMeItem = PrefabWidget.LoadUI("/Game/UI/FuBen/DuoRenJieSuan/ShenQing", false, false);
        TMText_Name = FriendApplyAddMeItem.GetWidgetByName("TMText_Name") as TMTextBlock;
        ProgressBar_105 = FriendApplyAddMeItem.GetWidgetByName("ProgressBar_105") as ProgressBar;
        _Head = FriendApplyAddMeItem.GetWidgetByName("_Head") as TMButton;
        _Level = FriendApplyAddMeItem.GetWidgetByName("_Level") as TMTextBlock;
        TMButton_TongGuo = FriendApplyAddMeItem.GetWidgetByName("TMButton_TongGuo") as TMButton;
        TMButton_JuJue = FriendApplyAddMeItem.GetWidgetByName("TMButton_JuJue") as TMButton;
    }
    
  
    public PrefabWidget Init(VerticalBox vertivalBox, Server.Data.JieSuanRoleItem data)
    {
        // A null item returns the row unfilled and not added to the box.
        if (data == null)
        {
            return FriendApplyAddMeItem;
        }

        TMText_Name.text = data.RoleName;
        ProgressBar_105.value = 0.0f;
        _Head.SetSprite(AldaRix.GameLogic.OccupationVO.GetHeadIcon(data.Occ, data.Sex), false, false);
        // A SchoolID of 0 or less shows Lv. followed by the region-formatted level; otherwise
        // GetShowLevel2 builds the text from school, level and occupation.
        if (data.SchoolID <= 0)
            _Level.text = string.Format("Lv.{0}", AldaRix.GameFramework.Global.ToString_Region(data.Lev));
        else
        {
            _Level.text =
                AldaRix.GameFramework.Global.GetShowLevel2(data.SchoolID, data.Lev, data.Occ);
        }

        // The handlers are assigned, not added, so a second Init replaces them; their closures
        // hold data and vertivalBox, so replies use the item and box from the latest call.
        TMButton_TongGuo.OnClick = delegate ()
        {
            AldaRix.GameLogic.FriendHotfixGameInterface.SendFriendAgreeApplyFriend(data.RoleID, data.ServerId, data.RoleName);
            vertivalBox.RemoveChild(FriendApplyAddMeItem);
        };
        TMButton_JuJue.OnClick = delegate ()
        {
            AldaRix.GameLogic.FriendHotfixGameInterface.SendFriendDisAgreeApplyFriend(data.RoleID, data.ServerId, data.RoleName);
            vertivalBox.RemoveChild(FriendApplyAddMeItem);
        };
        vertivalBox.AddChildToVerticalBox(FriendApplyAddMeItem, ESlateSizeRule.Automatic, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);
                
        return FriendApplyAddMeItem;
    }

}
