/// <summary>
/// The timed special offer (the SpecialOfferScroll page of the CompositeShops widget). Nothing
/// starts an offer timer, so none is ever running.
/// </summary>
public class SpecialOfferScroll
{
    public static readonly SpecialOfferScroll Instance = new SpecialOfferScroll();

    public bool inShowingTimer;
}
