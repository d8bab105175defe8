/*
 * Slides the transform between two local positions, using a fixed 0.3-second QuintOut tween after
 * an optional delay, or jumps there directly with the snap methods. Because the positions are
 * local, they are relative to the parent and move with it.
 */
using UnityEngine;

// This represents the position for a target object specified in local co-ordinates
public class TranslateTweenLocal : IMenuTween
{
    /// <summary>
    /// Constant, so unlike PanelAlphaTween the duration can't be changed in the inspector.
    /// </summary>
    private const float tweenTime = 0.3f;


    [SerializeField]
    private float m_initialDelay;

    // defines the show/hide local positions
    [SerializeField]
    private Vector3 m_showLocalPos;
    public Vector3 ShowLocalPos { get { return m_showLocalPos; } set { m_showLocalPos = value; } }

    [SerializeField]
    private Vector3 m_hideLocalPos;
    public Vector3 HideLocalPos { get { return m_hideLocalPos; } set { m_hideLocalPos = value;} }


    private GoTween m_currentTween;

    public override float Show()
    {
        // Stopping the previous tween first keeps a Show issued partway through a Hide from
        // competing for localPosition.
        if (m_currentTween != null)
			m_currentTween.destroy();

        m_currentTween = Go.to(
            transform,
            tweenTime,
            new GoTweenConfig().localPosition(m_showLocalPos, false)
                .setEaseType(GoEaseType.QuintOut)
                .setDelay(m_initialDelay));

		// The returned time includes the delay: with an m_initialDelay of 0.5 this returns 0.8.
		return tweenTime + m_initialDelay;
    }


    public override float Hide()
    {
		if(m_currentTween != null)
			m_currentTween.destroy();
		
		m_currentTween = Go.to(
			transform,
			tweenTime,
			new GoTweenConfig().localPosition(m_hideLocalPos, false)
				.setEaseType(GoEaseType.QuintOut)
                .setDelay(m_initialDelay));

		return tweenTime + m_initialDelay;
    }


    public override void SnapShow()
    {
        transform.localPosition = m_showLocalPos;
    }

    public override void SnapHide()
    {
        transform.localPosition = m_hideLocalPos;
    }

    public override GoTween currentTween{ get { return m_currentTween; } }
}
