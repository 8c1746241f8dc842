using PELLAREX;
using ZalbeRia;

/// <summary>
/// Moves a widget's slot position from From to To over duration seconds, after delay seconds. PlayForward starts it; OnUpdate, called
/// once a frame by its owner, applies the value for the time passed and holds To at the end.
/// </summary>
public class TweenPosition
{
    public Vector2 From;
    public Vector2 To;
    public float duration;
    public float delay;

    private Widget mWidget;
    private float mStartTime;

    public TweenPosition(Widget widget)
    {
        mWidget = widget;
    }

    public void PlayForward()
    {
        mStartTime = Time.time + delay;
        OnUpdate();
    }

    public void OnUpdate()
    {
        if (mWidget == null || Time.time < mStartTime)
            return;
        float factor = duration > 0f ? Mathf.Clamp01((Time.time - mStartTime) / duration) : 1f;
        mWidget.slotPosition = From + (To - From) * factor;
    }
}
