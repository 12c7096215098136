/// <summary>
/// The first-purchase pack offer. There is no billing, so it is never bought and stays offered.
/// </summary>
public class FirstPurchaseSingleton
{
    public static readonly FirstPurchaseSingleton instance = new FirstPurchaseSingleton();

    /// <summary>True while the first-purchase button is still shown.</summary>
    public bool CheckButtonState()
    {
        return true;
    }
}
