// Stand-in for the shop's timed special offer (SpecialOfferScroll): no shop, so no offer timer is ever running.
public class SpecialOfferScroll
{
    public static readonly SpecialOfferScroll Instance = new SpecialOfferScroll();

    public bool inShowingTimer;
}
