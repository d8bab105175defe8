using UnityEngine;

// Designed to be added to any GameObject used as a menu item
public abstract class IMenuTween : MonoBehaviour
{
    // Returns the time taken for the show
    public abstract float Show();

    // Returns the time taken for the hide
    public abstract float Hide();

    // Snap the menu item to the shown/hidden state instantly
    public abstract void SnapShow();
    public abstract void SnapHide();

    // uses GoKit for tweening
    public abstract GoTween currentTween { get; }
}
