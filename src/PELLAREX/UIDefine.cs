namespace PELLAREX
{
    /// <summary>
    /// Takes no arguments, so the handler gets no sender or event data.
    /// </summary>
    public delegate void UIEventCallback();

    /// <summary>
    /// 按钮自身普通状态
    /// </summary>
    public enum EUIButtonType
    {
        ENormal = 0,    // 普通
        EHovered = 1,   // 被经过
        EPressed = 2,   // 按下
        EDisabled = 3,  // 禁用
    }

    public enum UIEventType
    {
        OnClick,
        OnPressed,
        OnReleased,
    }

    /// <summary>
    ///  Defines how a child is to clip its contents.
    /// </summary>
    public enum EWidgetClipping
    {
        /// <summary>
        /// Default. Use when creating widgets that don't explicitly wish to participate in clipping.
        /// </summary>
        Inherit = 0,

        /// <summary>
        /// Clip to this widget's bounds. User widget wishes to participate in clipping.
        /// </summary>
        ClipToBounds = 1,

        /// <summary>
        /// No summary here; it keeps the value 2.
        /// </summary>
        ClipToBoundsWithoutIntersecting = 2,

        /// <summary>
        /// Always clip to bounds even if it means completely clipping the widget out.
        /// </summary>
         ClipToBoundsAlways = 3,

        /// <summary>
        /// Also has no summary; it keeps the value 4.
        /// </summary>
        OnDemand = 4
    };

    /// <summary>
    /// Implicit values 0 to 4 follow declaration order, so reordering changes every stored or
    /// compared number. The default is Visible.
    /// </summary>
    public enum UIVisibility
    {
        /// <summary>
        /// Visible, can by hit tested
        /// </summary>
        Visible,

        /// <summary>
        /// Not visible, takes up no space, children are also hidden
        /// </summary>
        Collapsed,

        /// <summary>
        /// Invisible, hit tests to this widget and all children will fail. Takes up space.
        /// </summary>
        Hidden,

        /// <summary>
        /// This widget is not visible, but child widgets may be
        /// </summary>
        HitTestInvisible,

        /// <summary>
        /// Widget is visible, but not children widgets.
        /// </summary>
        SelfHitTestInvisible,
    };

    public enum EHorizontalAlignment
    {
        /// <summary>
        /// Fill is 0, so an unset horizontal alignment fills the slot.
        /// </summary>
        HAlign_Fill = 0,

        HAlign_Left = 1,

        HAlign_Center = 2,

        HAlign_Right = 3
    };

    public enum EVerticalAlignment
    {
        /// <summary>
        /// Fill is 0, so an unset vertical alignment fills the slot.
        /// </summary>
        VAlign_Fill = 0,

        VAlign_Top = 1,

        VAlign_Center = 2,

        VAlign_Bottom = 3
    };

    public enum ESlateSizeRule
    {
        /// <summary>
        /// Automatic is 0 and is therefore the default.
        /// </summary>
        Automatic = 0,

        Fill = 1
    };

    internal enum TextCommitType
    {
        // Enter - text change, pressing ESC
        Default,
        // Enter - pressed enter, 
        OnEnter,
        // Enter - user moved away (via mouse or TAB-key), 
        OnUserMovedFocus,
        // Enter - Cleared, pressed escape
        OnCleared
    }

    public enum EButtonClickType
    {
        DownAndUp = 0,

        MouseDown = 1,

        MouseUp = 2,

        /// <summary>
        /// PreciseClick has no explicit value; it takes 3, following MouseUp.
        /// </summary>
        PreciseClick
    };

    public enum EDescendantScrollDestination
    {
        /**
	     * Scroll the minimum distance to bring the item into view.
	     */
        IntoView = 0,

        /**
         * Scroll the item to the top of the viewport.
         */
        TopOrLeft = 1,

        /**
         * Scroll the item to the center of the viewport.
         */
        Center = 2

    };

}
