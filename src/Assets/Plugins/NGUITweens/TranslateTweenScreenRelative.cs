/*
 * Moves the object between two points given in the viewport coordinates of a UI camera. Each point
 * is converted to a world position at the object's current depth before tweening or snapping. The
 * camera comes from the inspector or, when unset, from NGUITools.FindCameraForLayer for the
 * object's layer. The tweens cancel any running tween and then start with fixed 0.3-second
 * QuintOut timing.
 */
using UnityEngine;

// This will transition between two screen co-ordinates
public class TranslateTweenScreenRelative : IMenuTween
{
    private const float tweenTime = 0.3f;


    [SerializeField]
    private Camera m_uiCamera;
    public Camera Camera { get { return m_uiCamera; } set { m_uiCamera = value; } }

    [SerializeField]
    private float m_initialDelay;

    // defines the show/hide viewport positions
    [SerializeField]
    private Vector3 m_showScreenPos;
    public Vector3 ShowScreenPos { get { return m_showScreenPos; } set { m_showScreenPos = value; } }

    [SerializeField]
    private Vector3 m_hideScreenPos;
    public Vector3 HideScreenPos { get { return m_hideScreenPos; } set { m_hideScreenPos = value; } }


    private GoTween m_currentTween;

    private void Start()
    {
        SetupCamera();
    }

    /// <summary>
    /// Searches only when no camera is assigned, so a camera set in the inspector or through the
    /// Camera property is kept.
    /// </summary>
    private void SetupCamera()
    {
        if (m_uiCamera == null)
        {
            m_uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
        }
    }

    public override float Show()
    {
        if (m_currentTween != null)
			m_currentTween.destroy();

        // The world target is computed once here, so moving the camera during the tween doesn't
        // change where the object ends up.
        m_currentTween = Go.to(
            transform,
            tweenTime,
            new GoTweenConfig().position(ScreenPosToWorld(m_showScreenPos), false)
                .setEaseType(GoEaseType.QuintOut)
                .setDelay(m_initialDelay));

		return tweenTime + m_initialDelay;
    }

    public override float Hide()
    {
		if(m_currentTween != null)
			m_currentTween.destroy();
		
		m_currentTween = Go.to(
			transform,
			tweenTime,
			new GoTweenConfig().position(ScreenPosToWorld(m_hideScreenPos), false)
				.setEaseType(GoEaseType.QuintOut)
                .setDelay(m_initialDelay));

		return tweenTime + m_initialDelay;
    }

    /// <summary>
    /// x and y run from 0 to 1 across the camera view and the incoming z is ignored; for example,
    /// (0.5, 0.5) maps to the view centre at the object's current distance from the camera.
    /// </summary>
    private Vector3 ScreenPosToWorld(Vector3 screenPos)
    {
        SetupCamera();

        // Keep the same z depth as this object from the camera
        screenPos.z = m_uiCamera.WorldToViewportPoint(transform.position).z;
        return m_uiCamera.ViewportToWorldPoint(screenPos);
    }

    public override void SnapShow()
    {
        transform.position = ScreenPosToWorld(m_showScreenPos);
    }

    public override void SnapHide()
    {
        transform.position = ScreenPosToWorld(m_hideScreenPos);
    }

    public override GoTween currentTween{ get { return m_currentTween; } }
}
