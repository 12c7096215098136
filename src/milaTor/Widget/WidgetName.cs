/*
 * Names of UI panels and widgets; None is zero, so default or unset values fall back to it.
 */
namespace milaTor.Widget
{
    public enum WidgetName
    {
        None,

        TopBar,
        ShopPanle,
        GoldShopPanel,
        SettingPanel,
        DailyPanel,
        LevelSelectPanel,
        FirstPurchasePanel,
        FirstPurchaseTipPanel,
        StuntPanel,
        SubmitPanel,
        HighScorePanel,
        GeneraLeaderBoardPanel,
        ModesSelectPanel,
        DialogPanel,
        AchievementPanel,
        ScenePanel,
        SpinPrizeWheelPanel,
        OutletsPanel,
        OutletsTipPanel,
        /// <summary>
        /// Values follow declaration order, so inserting or reordering members shifts the integers
        /// of every later member.
        /// </summary>
        RemoveAdTipPanel, PurchaseRemoveAdPanel,
        PhotoPanel,
        SpecialOfferScroll,
        CompositeShops,
        InfoContact,
        UnlockAniamtion,
    }
}
