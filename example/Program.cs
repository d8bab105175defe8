// The start: does Unity's part as a scene would, and shows each job working.
using System;
using UnityEngine;

public static class Example
{
    public static void Main()
    {
        // The stub's cullingMask of -1 holds every layer, so NGUITools.FindCameraForLayer finds
        // this camera for any layer; it sits at the origin with orthographicSize 1.
        new GameObject().AddComponent<Camera>();
        PanelAlphaTween fade = MenuItem<PanelAlphaTween>();
        PanelAlphaFlash flash = MenuItem<PanelAlphaFlash>();
        TranslateTweenLocal slide = MenuItem<TranslateTweenLocal>();
        slide.ShowLocalPos = new Vector3(0f, 100f, 0f);
        TranslateTweenScreenRelative screen = MenuItem<TranslateTweenScreenRelative>();
        // Through that camera, ViewportToWorldPoint maps viewport (1, 0.5) to world x 0 + (1 −
        // 0.5) × 2 × 1 = 1, y 0.
        screen.ShowScreenPos = new Vector3(1f, 0.5f, 0f);

        fade.Hide();
        flash.Show();
        slide.Show();
        screen.Show();
        // The line is printed before each update, so the first shows the state at 0 s and the last
        // at 0.4 s.
        for (int frame = 0; frame < 5; frame++)
        {
            Console.WriteLine("fade {0}, flash {1}, slide {2}, screen slide {3}",
                fade.GetComponent<UIPanel>().alpha, flash.GetComponent<UIPanel>().alpha, slide.transform.localPosition, screen.transform.position);
            Go.update(0.1f);
        }

        android.os.Build.VERSION.SDK_INT = 19;
        new GameObject().AddComponent<ImmersiveMode>().gameObject.SendMessage("Start");
        Console.WriteLine("ImmersiveMode on SDK 19, Dalvik: system UI visibility " + com.unity3d.player.UnityPlayer.currentActivity.getSystemUiVisibility());
    }

    private static T MenuItem<T>() where T : IMenuTween, new()
    {
        GameObject item = new GameObject();
        item.AddComponent<UIPanel>();
        T tween = item.AddComponent<T>();
        // The stub engine sends no Start by itself. The panel is added first so it is already on
        // the object when Start arrives.
        item.SendMessage("Start");
        return tween;
    }
}
