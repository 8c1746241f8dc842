/*
 * Shows a combat-power change popup: it picks one of two layouts, rolls a number from the old
 * total to the new one, and shows the signed amount of change in a bitmap font. A positive change
 * uses the up styling, and zero or a negative change uses the down styling. Callers run OnOpen,
 * then InitView, and optionally PlayAnimation, while OnUpdate advances the roll each frame.
 */
using AldaRix.Audio;
using AldaRix.GameFramework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{

    public class ZhanLiChangeUIView : UIView
    {
        /// <summary>
        /// 显示蓝条
        /// </summary>
        private BMTextBlock textBlock;
        /// <summary>
        /// 显示绿条
        /// </summary>
        private BMTextBlock textBlock1;
        /// <summary>
        /// 战力上升飘字
        /// </summary>
        private CanvasPanel PowerUp;
        /// <summary>
        /// 战力下降飘字
        /// </summary>
        private CanvasPanel PowerDown;

        private TMGridCanvasPanel TMGridCanvasPanel_95;
        private TMGridCanvasPanel TMGridCanvasPanel_100;

        private RollNumberView mRollNumberView;

        /// <summary>
        /// Maps each change direction to the character-code offset that ResetChar adds.
        /// </summary>
        private Dictionary<int, int> FontIndexOffsetMap = new Dictionary<int, int>();

        protected internal override void OnOpen(params object[] parameters)
        {
            // A first parameter of 1 picks one layout, and any other int picks the other. With no
            // parameters, no layout is loaded here.
            if (parameters != null && parameters.Length > 0)
            {
                int s = (int)parameters[0];
                if (s == 1)
                {
                    mMainWindow = LoadUI("/Game/UI/CommonUI/ZhanLiChangeView", true,true);
                }
                else
                {
                    mMainWindow = LoadUI("/Game/UI/CommonUI/JLZhanLiChangeView", true, true);
                }
            }
            AddToViewport();
            textBlock = mMainWindow.GetWidgetByName("text") as BMTextBlock;
            textBlock1 = mMainWindow.GetWidgetByName("text1") as BMTextBlock;
            PowerUp = mMainWindow.GetWidgetByName("PowerUp") as CanvasPanel;
            PowerDown = mMainWindow.GetWidgetByName("PowerDown") as CanvasPanel;

            // Dictionary.Add throws if a key already exists, so OnOpen must run only once per
            // instance.
            FontIndexOffsetMap.Add((int)ZhanLiType.UP, 200);
            FontIndexOffsetMap.Add((int)ZhanLiType.Down, 300);

            TMGridCanvasPanel_95 = mMainWindow.GetWidgetByName("TMGridCanvasPanel_95") as TMGridCanvasPanel;
            TMGridCanvasPanel_100 = mMainWindow.GetWidgetByName("TMGridCanvasPanel_100") as TMGridCanvasPanel;
        }

        /// <summary>
        /// 重置字符为ZiShu里面的字体类型
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="zhanLiType"></param>
        private void ResetChar(StringBuilder sb, ZhanLiType zhanLiType)
        {
            // Shifts every character code by the offset for the direction. For example, '5' (code
            // 53) with the up offset of 200 becomes code 253, which the styled bitmap font uses
            // for that digit.
            int nOffset = FontIndexOffsetMap[(int)zhanLiType];
            for (int i = 0; i < sb.Length; i++)
            {
                sb[i] = (char)(sb[i] + nOffset);
            }
        }
        public void InitView(int Value, int TotalValue)
        {
            // Value is the change and TotalValue is the new total, so the roll starts at the
            // previous total. For example, Value 150 and TotalValue 1000 roll from 850 to 1000,
            // and Value -30 with TotalValue 970 rolls from 1000 to 970.
            if (Value > 0)
            {
                mRollNumberView = RollNumberView.AddRollNumber(TMGridCanvasPanel_95, TotalValue - Value, RollNumberView.ItemStyle.ZhanLiUp);
                mRollNumberView.UpdataNumber(TotalValue);
            }
            else
            {
                mRollNumberView = RollNumberView.AddRollNumber(TMGridCanvasPanel_100, TotalValue - Value, RollNumberView.ItemStyle.ZhanLiDown);
                mRollNumberView.UpdataNumber(TotalValue);
            }
            StringBuilder builder = new StringBuilder();
            // The text shows only the size of the change; its direction comes from which panel is
            // shown and which glyph offset is used.
            if (Value > 0)
            {
                builder.Append(Math.Abs(Value));
                ResetChar(builder, ZhanLiType.UP);

                // HitTestInvisible keeps the panel visible without catching input, while Hidden
                // hides the other panel.
                PowerUp.Visibility = UIVisibility.HitTestInvisible;
                PowerDown.Visibility = UIVisibility.Hidden;
            }
            else
            {
                builder.Append(Math.Abs(Value));
                ResetChar(builder, ZhanLiType.Down);
                PowerUp.Visibility = UIVisibility.Hidden;
                PowerDown.Visibility = UIVisibility.HitTestInvisible;
            }
            // Both text blocks get the same string.
            textBlock.text = builder.ToString();
            textBlock1.text = builder.ToString();
        }

        public void PlayAnimation(int Value)
        {
            // Uses the same sign rule as InitView, so a zero change plays the down animation and
            // sound.
            if (Value > 0)
            {
                mMainWindow.PlayUMGAnimationByName("PowerUp_Animation", 0f, 1, 0, 1f, false);
                TMAudioManager.PlayCue2D("PowerUp", 1f);
            }
            else
            {
                mMainWindow.PlayUMGAnimationByName("PowerDown_Animation", 0f, 1, 0, 1f, false);
                TMAudioManager.PlayCue2D("PowerDown", 1f);
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            // mRollNumberView stays null until InitView runs, so this check skips the frames
            // before it.
            if (mRollNumberView != null)
                mRollNumberView.OnUpdate();
        }
    }
}
