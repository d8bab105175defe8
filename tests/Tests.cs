using com.unity3d.player;
using UnityEngine;
using Xunit;

// One class, as the stand-ins hold static state
public class Tests
{
    /// <summary>
    /// Unlike the example's helper, the panel starts fully transparent and no Start is sent.
    /// </summary>
    private static T MenuItem<T>() where T : IMenuTween, new()
    {
        GameObject item = new GameObject();
        item.AddComponent<UIPanel>().alpha = 0f;
        return item.AddComponent<T>();
    }

    private static int Flags { get { return UnityPlayer.currentActivity.getSystemUiVisibility(); } }

    private static GameObject StartImmersiveMode(int sdkVersion, string runtime)
    {
        android.os.Build.VERSION.SDK_INT = sdkVersion;
        android.os.SystemProperties.properties["persist.sys.dalvik.vm.lib"] = runtime;
        // Cleared first so that flags left by an earlier fact cannot satisfy an assertion.
        UnityPlayer.currentActivity.setSystemUiVisibility(0);
        GameObject app = new GameObject();
        app.AddComponent<ImmersiveMode>().gameObject.SendMessage("Start");
        return app;
    }

    [Fact]
    public void PanelAlphaTweenShowReplacesARunningHide()
    {
        PanelAlphaTween tween = MenuItem<PanelAlphaTween>();
        tween.SnapShow();
        Assert.Equal(0.3f, tween.Hide());
        Go.update(0.1f);
        tween.Show();
        Go.update(0.1f);
        // With a 0.3 s QuintOut, the hide leaves 1 − (1 − (2/3)^5) ≈ 0.132 after 0.1 s; a show
        // from there by 0.868 reaches 0.132 + 0.868 × 0.868 ≈ 0.886, which holds only if the hide
        // stopped ticking.
        Assert.Equal(0.886f, tween.GetComponent<UIPanel>().alpha, 3);
        Go.update(0.3f);
        Assert.Equal(1f, tween.GetComponent<UIPanel>().alpha);
    }

    [Fact]
    public void PanelAlphaFlashSnapsShownThenFades()
    {
        PanelAlphaFlash flash = MenuItem<PanelAlphaFlash>();
        flash.Show();
        Assert.Equal(1f, flash.GetComponent<UIPanel>().alpha);
        Go.update(0.3f);
        Assert.Equal(0f, flash.GetComponent<UIPanel>().alpha);
    }

    [Fact]
    public void TranslateTweenLocalShows()
    {
        TranslateTweenLocal slide = MenuItem<TranslateTweenLocal>();
        slide.ShowLocalPos = new Vector3(0f, 100f, 0f);
        slide.Show();
        Go.update(0.3f);
        Assert.Equal(100f, slide.transform.localPosition.y);
    }

    [Fact]
    public void TranslateTweenScreenRelativeUsesItsLayersCameraAndDepth()
    {
        // Added first and masked to layer 9 only, so a lookup for layer 8 must pass over it.
        new GameObject().AddComponent<Camera>().cullingMask = 1 << 9;
        Camera camera = new GameObject().AddComponent<Camera>();
        camera.cullingMask = 1 << 8;
        camera.transform.position = new Vector3(2f, 3f, -10f);
        TranslateTweenScreenRelative slide = MenuItem<TranslateTweenScreenRelative>();
        slide.gameObject.layer = 8;
        slide.ShowScreenPos = new Vector3(1f, 0f, 0f);
        slide.Show();
        Go.update(0.3f);
        // Matches ViewportToWorldPoint of the layer-8 camera for (1, 0, 10): x 2 + 0.5 × 2 = 3, y
        // 3 − 0.5 × 2 = 2, z −10 + 10 = 0, where 10 is the slide's depth from WorldToViewportPoint
        // of the origin.
        Assert.Equal("(3.00, 2.00, 0.00)", slide.transform.position.ToString());
    }

    [Fact]
    public void ImmersiveModeSetsTheFlagsAndAgainOnFocus()
    {
        GameObject app = StartImmersiveMode(19, "libdvm.so");
        Assert.Equal(4103, Flags);
        UnityPlayer.currentActivity.setSystemUiVisibility(0);
        app.SendMessage("OnApplicationFocus", false);
        Assert.Equal(0, Flags);
        app.SendMessage("OnApplicationFocus", true);
        Assert.Equal(4103, Flags);
    }

    [Fact]
    public void ImmersiveModeLeavesTheFlagsOnArtAndBelowSdk19()
    {
        StartImmersiveMode(19, "libart.so");
        Assert.Equal(0, Flags);
        StartImmersiveMode(18, "libdvm.so");
        Assert.Equal(0, Flags);
    }
}
