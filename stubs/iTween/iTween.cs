// Stand-in for iTween (camera fades only): keeps the fade amount instead of drawing an overlay.
public static class iTween
{
    /// <summary>Opacity of the camera fade overlay (0 clear, 1 dark), as last requested.</summary>
    public static float cameraFadeAmount;

    public static void CameraFadeAdd()
    {
    }

    public static void CameraFadeTo(float amount, float time)
    {
        cameraFadeAmount = amount;
    }

    /// <summary>Jumps to amount, then fades back to clear over time (set at once here).</summary>
    public static void CameraFadeFrom(float amount, float time)
    {
        cameraFadeAmount = 0;
    }
}
