/*
 * Controls one side's flag widget: it picks a sprite by side and wires the button so a click
 * path-finds to that side's flag. OnUpdate shows the revive panel with a seconds countdown while
 * both stored end times are still in the future, and hides it once either one has passed.
 * SetRelifeTime loads the two end times from the module; until then the zero defaults keep the
 * panel hidden.
 */
using System;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameLogic;
using AldaRix.GameData;
using AldaRix.GameCore;
using Server.Data;
using Mellalia.Contract;
using AldaRix.GameFramework;
using AldaRix.Grid;
namespace AldaRix.GameLogic
{
    public class TaiLaZhanQi
    {
        public TMImage mImage_Liang;
        public CanvasPanel mCanvas_FuHuo;
        public TMTextBlock mText_Time;
        public bool IsAn = false;
        public int Side;
        public int currentSeconds;

        /// <summary>
        /// Two millisecond end times, indexes 0 and 1; the module must return an array with at
        /// least two entries.
        /// </summary>
        public long[] endTimeArray = new long[2];

        public TaiLaZhanQi(PrefabWidget widget, int side)
        {
            mImage_Liang = widget.GetWidgetByName("TMImage_Qi") as TMImage;
            mCanvas_FuHuo = widget.GetWidgetByName("CanvasPanel_FuHuo") as CanvasPanel;
            mCanvas_FuHuo.SetVisibility(false, false, false);
            mText_Time = widget.GetWidgetByName("TMText_Time") as TMTextBlock;

            Side = side;
            // Side 1 uses one sprite path and every other side value uses the other.
            string path = side == 1 ? "/Game/UI/Atlas/0_20/TaiLaShiLian/Frames/SGDJ_hong_png" : "/Game/UI/Atlas/0_20/TaiLaShiLian/Frames/SGDJ_lan_png";
            mImage_Liang.SetSprite(path, true, false, 1);
            var qiFu = widget.GetWidgetByName("TMImage_Qi_1") as TMImage;
            qiFu.SetSprite(path, true, false, 1);
            var btn = widget.GetWidgetByName("TMButton_161") as TMButton;
            btn.OnClick = () =>
            {
                TaiLaShiLianModule.Instance.AutoFindRoadToQiZhi(Side);
            };
        }
        public void OnUpdate()
        {
            long now = Global.GetCorrectLocalTime();
            // If either end time has passed, the panel is hidden, and it is toggled only when its
            // state changes.
            if (endTimeArray[0] - now < 0 || endTimeArray[1] - now < 0)
            {

                if (IsAn)
                {
                    IsAn = false;
                    mCanvas_FuHuo.SetVisibility(false, false, false);
                }
            }
            else
            {
                // The remaining milliseconds are truncated to seconds and the smaller is shown.
                // For example, 12,900 ms and 30,000 ms give 12 and 30, so 12 is displayed.
                int sec1 = (int)((endTimeArray[0] - now) / 1000);
                int sec2 = (int)((endTimeArray[1] - now) / 1000);
                if (!IsAn)
                {
                    IsAn = true;
                    mCanvas_FuHuo.SetVisibility(true, false, false);
                }
                int sec = Math.Min(sec1, sec2);
                // The label is rewritten only when the whole-second value changes.
                if (currentSeconds != sec)
                {
                    currentSeconds = sec;
                    mText_Time.text = string.Format(Global.GetLang("STR_101618"), Global.ToString_Region(currentSeconds));
                }
           
            }
        }
        public void SetRelifeTime()
        {
            endTimeArray = TaiLaShiLianModule.Instance.GetFakeMonsterEndTimeBySide(Side);
            // Resetting to 0 forces a text refresh on the next update, unless the new value is
            // itself 0.
            currentSeconds = 0;
        }
    }
}
