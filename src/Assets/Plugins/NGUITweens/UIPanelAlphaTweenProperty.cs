// GoKit tween property for the alpha of an NGUI panel
public class UIPanelAlphaTweenProperty : AbstractTweenProperty
{
    private float m_endValue;
    private float m_startValue;
    private float m_changeValue;

    public UIPanelAlphaTweenProperty(float endValue, bool isRelative) : base(isRelative)
    {
        m_endValue = endValue;
    }

    private UIPanel Panel { get { return (UIPanel)_ownerTween.target; } }

    public override void prepareForUse()
    {
        // Read when the tween first ticks past its delay, not when it is built, so it starts from
        // whatever alpha the panel has then.
        m_startValue = Panel.alpha;
        // Relative takes endValue as the change itself; otherwise, going from alpha 0.3 to
        // endValue 1 gives a change of 0.7.
        m_changeValue = _isRelative ? m_endValue : m_endValue - m_startValue;
    }

    public override void tick(float totalElapsedTime)
    {
        Panel.alpha = _easeFunction(totalElapsedTime, m_startValue, m_changeValue, _ownerTween.duration);
    }
}
