using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class PanelAlphaFlash : PanelAlphaTween
{
	//inherits from PanelAlphaTween and just overrides the Show function
	public override float Show()
	{
		// Jumps to ShowAlpha first so the inherited Hide always fades from it, giving a flash.
		SnapShow();
		Hide();
		return tweenTime + m_initialDelay;
	}
}
