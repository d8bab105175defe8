// Stand-in for NGUI: a panel's alpha and the camera of a layer.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public float alpha = 1f;
}

public static class NGUITools
{
    // The first live camera whose cullingMask holds the layer
    public static Camera FindCameraForLayer(int layer)
    {
        foreach (Camera camera in Camera.allCameras)
            if ((camera.cullingMask & (1 << layer)) != 0)
                return camera;
        return null;
    }
}
