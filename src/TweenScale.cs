using PELLAREX;
using ZalbeRia;

/// <summary>
/// Scales a widget evenly from From to To over duration seconds, after delay seconds. PlayForward starts it; OnUpdate, called
/// once a frame by its owner, applies the value for the time passed and holds To at the end.
/// </summary>
public class TweenScale
{
    public float From;
    public float To;
    public float duration;
    public float delay;

    private Widget mWidget;
    private float mStartTime;

    public TweenScale(Widget widget)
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
        float s = From + (To - From) * factor;
        mWidget.scale = new Vector2(s, s);
    }
}
