/*
 * Shows one chat line loaded by ID from the AnimationsChatVO config table and, when its button is
 * clicked, passes that line's text and speed to OnClickHanHuaItem through Global.SafeRunAction.
 */
using AldaRix.GameFramework;
using System;

namespace AldaRix.GameLogic
{
    public class HanHuaItemWidget
    {
        PELLAREX.PrefabWidget mMainWindow;
        PELLAREX.RichTextBlock mRichText_HanHua;
        PELLAREX.TMButton mXuanZe;

        public Action<string,float> OnClickHanHuaItem;
        private string Cantent;
        float Speed;
        public HanHuaItemWidget(int ID)
        {
            mMainWindow = PELLAREX.PrefabWidget.LoadUI("/Game/UI/LuoLanChengZhan/Item/HanHuaItem");
            mRichText_HanHua = mMainWindow.GetWidgetByName("RichText_HanHua") as PELLAREX.RichTextBlock;
            mXuanZe = mMainWindow.GetWidgetByName("XuanZe") as PELLAREX.TMButton;
            mXuanZe.OnClick = OnClickHanHuaBtn;
            AnimationsChatVO vo = ConfigVO<AnimationsChatVO>.Instance.GetData(ID);
            // If no row exists for the ID, the text block keeps its prefab content and a click
            // passes a null text and a speed of 0.
            if (vo != null)
            {
                this.Cantent = vo.Chat;
                mRichText_HanHua.text = Cantent;
                this.Speed = vo.Speed;

            }

        }

        public void OnClickHanHuaBtn()
        {
            Global.SafeRunAction(OnClickHanHuaItem, Cantent, Speed);
        }

        public PELLAREX.PrefabWidget MainWindow => mMainWindow;
    }
}
