/*
 * Builds one element tab from a prefab. The constructor loads it and caches two name texts, the
 * selected background and the button; Init sets the label and position and wires the button;
 * ShowXuanZhong toggles the selected background.
 */
using System;
using Server;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 角色属性界面的元素小模块的元素页签模块
    /// </summary>
    public class YuanSuYeQianItem
    {
        public PELLAREX.PrefabWidget mMainWidget;
        
        /// <summary>
        /// 选中后的面板的背景图片
        /// </summary>
        public PELLAREX.CanvasPanel mPanel_Selected;
        
        /// <summary>
        /// 名字组件
        /// </summary>
        private PELLAREX.TMTextBlock mTextBlock_Selected;
        
        private PELLAREX.TMTextBlock mTextBlock_Normal;
        
        /// <summary>
        /// 点击按钮组件
        /// </summary>
        private PELLAREX.TMButton mBtn_XuanZhong;
        /// <summary>
        /// 该元素页签选项在选项列表里的位置序号
        /// </summary>
        private int Index;
        
        /// <summary>
        /// 该元素页签对应于属性表中元素类型的序号
        /// </summary>
        public int IndexOfItem;
        
        //对外给出对元素页签组件的访问接口
        public PELLAREX.PrefabWidget MainWidget
        {
            get { return mMainWidget; }
        }

        /// <summary>
        /// Reset to 0 by each Init call.
        /// </summary>
        public float offset = 0;
        //构造函数，加载元素页签资源
        public YuanSuYeQianItem()
        {
            mMainWidget = PELLAREX.PrefabWidget.LoadUI("/Game/UI/BagUI/YuanSu_YeQianR.YuanSu_YeQianR",false,false);
            mTextBlock_Selected = mMainWidget.GetWidgetByName("TMText_Selected") as PELLAREX.TMTextBlock;
            mTextBlock_Normal = mMainWidget.GetWidgetByName("TMText_Normal") as PELLAREX.TMTextBlock;
            mPanel_Selected = mMainWidget.GetWidgetByName("Panel_Selected") as PELLAREX.CanvasPanel;
            mBtn_XuanZhong = mMainWidget.GetWidgetByName("Button") as PELLAREX.TMButton;
        }

        public void Init(string name, int index, int indexOfItem, System.Action<int> action)
        {
            mTextBlock_Selected.text = name;
            mTextBlock_Normal.text = name;
            Index = index;
            IndexOfItem = indexOfItem;
            offset = 0;
            // The delegate reads the Index field at click time, so a later Init call changes the
            // value passed to action; a null action makes the click do nothing.
            mBtn_XuanZhong.OnClick = delegate
            {
                action?.Invoke(Index);
            };
        }

        /// <summary>
        /// Only the background changes; both name texts keep their own visibility.
        /// </summary>
        public void ShowXuanZhong(bool isShow)
        {
                mPanel_Selected.SetVisibility(isShow, false);
        }
    }
}
