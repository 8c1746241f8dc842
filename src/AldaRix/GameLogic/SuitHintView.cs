/*
 * Pops up a suit activation hint with the suit's name, icon and active/max piece count, and closes
 * itself on the close button or once 3000 ms have passed since opening, checked in OnUpdate.
 */
using Server;
using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 飘出套装激活数量
    /// </summary>
    public class SuitHintView : UIView
    {
        TMButton TMButton_Close = null;
        TMImage TMImage_Icon = null;
        TextBlock Text_Name = null;
        TextBlock Text_Num = null;
        TextBlock Text_Jian = null;
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();

            TMButton_Close = mMainWindow.GetWidgetByName("TMButton_Close") as TMButton;
            TMImage_Icon = mMainWindow.GetWidgetByName("TMImage_Icon") as TMImage;
            Text_Name = mMainWindow.GetWidgetByName("Text_Name") as TextBlock;
            Text_Num = mMainWindow.GetWidgetByName("Text_Num") as TextBlock;
            Text_Jian = mMainWindow.GetWidgetByName("Text_Jian") as TextBlock;
            TMButton_Close.OnClick = () =>
            {
                CloseWindow();
            };
            // Set before the argument check, so the timeout applies even when the argument list is
            // not the expected three items.
            EndTime = Time.milliseconds + 3000;
            if (parameters.Length == 3) 
            {
                EquipSuitConfigVO vo = parameters[0] as EquipSuitConfigVO;
                // A first argument that is not an EquipSuitConfigVO closes the window at once.
                if (vo == null)
                {
                    CloseWindow();
                    return;
                }
                int AtiveCount = (int)parameters[1];
                int AtiveMaxCount = (int)parameters[2];
                Text_Name.text= vo.GetSuitGroupName_Language();
                // Shown as active/max, e.g. 2 of 5 pieces gives 2/5, each number formatted by
                // Global.ToString_Region.
                Text_Num.text = Global.ToString_Region(AtiveCount) + "/" + Global.ToString_Region(AtiveMaxCount);
                TMImage_Icon.SetSprite(vo.SuitIcon);
            }
        }

        public override string GetUIPath()
        {
            return "/Game/UI/BagUI/Bag_TaoZhuang";
        }
        protected override void OnUpdate()
        {
            if (EndTime > 0 && Time.milliseconds > EndTime)
            {
                // Reset to 0 so CloseWindow runs once rather than on every later frame.
                EndTime = 0;
                CloseWindow();
            }
        }
        int EndTime = 0;
    }
}
