/*
 * Wraps one prefab widget and looks up its progress bar, icon and rich text children by name. The
 * parameterless constructor loads its own prefab from a fixed path, while the other constructor
 * wraps a widget it is given. In both cases the child fields are filled once at construction. A
 * field is null when its name isn't found or the widget has a different type.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using Server.Data;
namespace AldaRix.GameLogic
{
  public class BuffProgress
  {
    public PELLAREX.ProgressBar mTMProgressBar_104;
    public PELLAREX.PrefabWidget mBuffIcon;
    public PELLAREX.RichTextBlock mRichTextBlock_94;
    public PELLAREX.PrefabWidget mBuffProgress;
    
    /// <summary>
    /// Exposes the same widget as mBuffProgress. Setting it does not look up the child fields
    /// again.
    /// </summary>
    public PELLAREX.PrefabWidget PrefabWidget_BuffProgress  
    {
        get
        {
            return mBuffProgress;
        }
        set
        {
            mBuffProgress = value;
        }
    }
    
    public BuffProgress ()
    {
        mBuffProgress = PELLAREX.PrefabWidget.LoadUI("/Game/UI/Buff/BuffProgress", false, false);
        mTMProgressBar_104 = mBuffProgress.GetWidgetByName("_TMProgressBar_104") as PELLAREX.ProgressBar;
        mBuffIcon = mBuffProgress.GetWidgetByName("_BuffIcon") as PELLAREX.PrefabWidget;
        mRichTextBlock_94 = mBuffProgress.GetWidgetByName("_RichTextBlock_94") as PELLAREX.RichTextBlock;
    }
    
    public BuffProgress (PELLAREX.PrefabWidget ItemWidget)
    {
        mBuffProgress = ItemWidget;
        mTMProgressBar_104 = mBuffProgress.GetWidgetByName("_TMProgressBar_104") as PELLAREX.ProgressBar;
        mBuffIcon = mBuffProgress.GetWidgetByName("_BuffIcon") as PELLAREX.PrefabWidget;
        mRichTextBlock_94 = mBuffProgress.GetWidgetByName("_RichTextBlock_94") as PELLAREX.RichTextBlock;
    }
  }
}
