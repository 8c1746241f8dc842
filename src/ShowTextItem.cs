/*
 * Wraps a widget holding a rich text block and an image. One constructor loads the prefab from its
 * asset path, the other adopts a widget already in a layout, and both look up the same two
 * children by name. EndTime is only stored.
 */
using PELLAREX;

public class ShowTextItem
{
    public PrefabWidget mMainWidget;
    public RichTextBlock mText;
    public TMImage mDianImage;
    public int mEndTime;

    public PrefabWidget MainWidget
    {
        get
        {
            return mMainWidget;
        }
    }

    public int EndTime
    {
        get
        {
            return mEndTime;
        }
        set
        {
            mEndTime = value;
        }
    }

    public ShowTextItem()
    {
        mMainWidget = PELLAREX.PrefabWidget.LoadUI("/Game/UI/XueSe/XueSeMuBiaoItem.XueSeMuBiaoItem", false, false);
        mText = mMainWidget.GetWidgetByName("RichTextBlock_dian1") as RichTextBlock;
        mDianImage = mMainWidget.GetWidgetByName("TMImage_dian1") as TMImage;
    }
    public ShowTextItem(PELLAREX.PrefabWidget mainWidget) 
    {
        mMainWidget = mainWidget;
        mText = mMainWidget.GetWidgetByName("RichTextBlock_dian1") as RichTextBlock;
        mDianImage = mMainWidget.GetWidgetByName("TMImage_dian1") as TMImage;
    }

	public void SetContent(string content)
    {
        // Returns without writing when there is no main widget.
        if (mMainWidget == null) return;
        mText.text = content;
    }

}
