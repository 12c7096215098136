/// <summary>
/// The transition to another scene: FadeEffect fades to black, loads the scene and fades back in.
/// The fade out takes 40% of the time, the black hold 20% and the fade in 40%, so 2 s gives
/// 0.8 + 0.4 + 0.8. A call made while a fade runs is dropped by FadeEffect.
/// </summary>
public static class ChangeScene
{
    public static void StartChange(string scene, float time)
    {
        FadeEffect.DoChangeScene(scene, time * 0.4f, time * 0.2f);
    }
}
