/*
 * Opens a head panel for another role and keeps its life display current. OnOpen expects an
 * SC_ClickOtherData as its first parameter. It builds a SceneHeadItem from the head widget and
 * that data only when the role ID is found in Global.Data.OtherRoles. With no parameter or no
 * matching role, it closes the window instead. After setup it listens for the UpdateOtherLife
 * event and asks the head item to refresh its HP. The static helpers are separate entry points:
 * one routes a clicked role sprite to a hint message or a detail interface, and the other closes
 * the window by view ID.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class BuffHeadView : UIView
    {
        private PrefabWidget mHead;
        private SceneHeadItem mHeadItem;
        private TMButton mCloseBtn;
        private SC_ClickOtherData mData;

        protected override internal void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath());
            AddToViewport();

            mHead = mMainWindow.GetWidgetByName("BuffTouXiang") as PrefabWidget;

            if (parameters.Length == 0)
            {
                CloseWindow();
            }
            else
            {
                mData = (SC_ClickOtherData)parameters[0];
                InitPanel();
                RegisterUIEvent(EventType.UpdateOtherLife, UpdateOtherLifeEvent);
            }

        }

        public override string GetUIPath()
        {
            return "/Game/UI/Buff/OtherHeadUI";
        }

        protected override void OnUpdate()
        {

        }

        private void InitPanel()
        {
            RoleData roleData;
            if (Global.Data.OtherRoles.TryGetValue(mData.RoleID, out roleData))
            {
                mHeadItem = new SceneHeadItem(mHead);
                mHeadItem.Init(mData, roleData);
            }
            else
            {
                CloseWindow();
            }
        }

        public void UpdateOtherLifeEvent(EventObject obj)
        {
            DefaultEventObject data = obj as DefaultEventObject;

            // mHeadItem stays null when InitPanel found no role, and OnClose clears it. An event
            // handled after either of these does nothing.
            if (mHeadItem != null)
            {
                mHeadItem.UpdateHp();
            }
        }

        protected override void OnClose()
        {
            mHeadItem = null;       
        }

        public static void ShowOtherHead(RoleSpriteBase roleSprite)
        {
            if (roleSprite == null)
                return;
            if (GameModeBehaviour.HideRoleDetailInfo())
                return;

            // RoleType 5 gets only a hint text formatted with the sprite's name. Any other role
            // type opens the detail interface with the role ID.
            if (roleSprite.CurRoleData.RoleType == 5)
            {
                Super.HintMainText(string.Format(Global.GetLang("Employ_Message14"), roleSprite.VSName));
            }
            else
                RoleDetailInfoHotfixGameInterface.Open1(roleSprite.RoleID,1);
        }

        public static void HideOtherHead()
        {
            UIViewManager.Instance.CloseWindow(UIViewID.SceneOtherHead);
        }

    }
}
