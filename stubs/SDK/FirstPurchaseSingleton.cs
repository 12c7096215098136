// Stand-in for the shop's first-purchase pack (FirstPurchaseSingleton): no billing, so it is never bought and stays offered.
public class FirstPurchaseSingleton
{
    public static readonly FirstPurchaseSingleton instance = new FirstPurchaseSingleton();

    /// <summary>True while the first-purchase button is still shown.</summary>
    public bool CheckButtonState()
    {
        return true;
    }
}
