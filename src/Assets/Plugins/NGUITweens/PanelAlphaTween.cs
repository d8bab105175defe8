/*
 * Fades a UIPanel's alpha between configurable show and hide values with GoKit tweens, or sets
 * either value instantly through the snap methods. Show and Hide first cancel the tween held in
 * m_currentTween, so only one fade drives the panel at a time. Both report the total time
 * including the start delay.
 */
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class PanelAlphaTween : IMenuTween
{
    // Time for the fade in/out to take
    [SerializeField]
    protected float tweenTime = 0.3f;

    [SerializeField]
    protected float m_initialDelay;

    [SerializeField]
    protected GoEaseType easeType = GoEaseType.QuintOut;

    [SerializeField]
    private float m_hideAlpha;
    public float HideAlpha { get { return m_hideAlpha; } set { m_hideAlpha = value; } }

    [SerializeField]
    private float m_showAlpha = 1f;
    public float ShowAlpha { get { return m_showAlpha; } set { m_showAlpha = value; } }

    /// <summary>
    /// Last tween started by Show or Hide, exposed through currentTween.
    /// </summary>
    private GoTween m_currentTween;

    /// <summary>
    /// Looked up on every access; RequireComponent keeps a UIPanel on this object.
    /// </summary>
    private UIPanel Panel { get { return GetComponent<UIPanel>(); } }

    public override float Show()
    {
        if (m_currentTween != null)
			m_currentTween.destroy();

        m_currentTween = Go.to(
            Panel,
            tweenTime,
            new GoTweenConfig().addTweenProperty(new UIPanelAlphaTweenProperty(m_showAlpha, false))
                .setEaseType(easeType)
                .setDelay(m_initialDelay));

		// Example: a tweenTime of 0.3 and an m_initialDelay of 0.2 return 0.5 seconds until the
		// panel reaches m_showAlpha.
		return tweenTime + m_initialDelay;
    }


    public override float Hide()
    {
		if(m_currentTween != null)
			m_currentTween.destroy();
		
		m_currentTween = Go.to(
			Panel,
			tweenTime,
			new GoTweenConfig().addTweenProperty(new UIPanelAlphaTweenProperty(m_hideAlpha, false))
                .setEaseType(easeType)
                .setDelay(m_initialDelay));

		return tweenTime + m_initialDelay;
    }


    public override void SnapShow()
    {
        Panel.alpha = m_showAlpha;
    }

    public override void SnapHide()
    {
        Panel.alpha = m_hideAlpha;
    }

    public override GoTween currentTween{ get { return m_currentTween; } }
}
