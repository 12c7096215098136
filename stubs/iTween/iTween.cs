// Stand-in for iTween (camera fades only): no overlay is drawn, so a fade does nothing.
public static class iTween
{
    public static void CameraFadeAdd()
    {
    }

    public static void CameraFadeTo(float amount, float time)
    {
    }

    public static void CameraFadeFrom(float amount, float time)
    {
    }
}
