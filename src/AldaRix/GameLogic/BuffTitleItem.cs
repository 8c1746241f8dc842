/*
 * Wraps a title widget whose rich text shows either a buff or a debuff heading. The constructors
 * either load the prefab from a fixed path or wrap a given widget, then cache its text child. Init
 * picks the heading.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using Server.Data;
namespace AldaRix.GameLogic
{
  public class BuffTitleItem
  {
    public PELLAREX.RichTextBlock mRichTextBlock_223;
    public PELLAREX.PrefabWidget mMainWidget;
    
    public PELLAREX.PrefabWidget MainWidget  
    {
        get => mMainWidget;
        set => mMainWidget = value;
    }
    
    public BuffTitleItem ()
    {
        mMainWidget = PELLAREX.PrefabWidget.LoadUI("/Game/UI/Buff/BuffTitleItem", false, false);
        mRichTextBlock_223 = mMainWidget.GetWidgetByName("_RichTextBlock_223") as PELLAREX.RichTextBlock;
    }
    
    public BuffTitleItem (PELLAREX.PrefabWidget ItemWidget)
    {
        mMainWidget = ItemWidget;
        mRichTextBlock_223 = mMainWidget.GetWidgetByName("_RichTextBlock_223") as PELLAREX.RichTextBlock;
    }

        public void Init(bool isZeng)
        {
            string title = "";
            // True gives the localized Buff label in green markup, and false gives the DeBuff
            // label in red. For example, a label X becomes <green>X</>.
            if (isZeng)
            {
                title = string.Format("<green>{0}</>", Global.GetLang("Buff"));
            }
            else
            {
                title = string.Format("<red>{0}</>", Global.GetLang("DeBuff"));
            }
            mRichTextBlock_223.text = title;
        }
    }
}
