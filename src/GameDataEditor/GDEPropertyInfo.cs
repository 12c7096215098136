/*
 * Declares one single-property interface per data field, each with a getter and a setter, so a
 * type can implement just the fields it carries and callers can read or write a field through that
 * interface alone. Field types are string, int, float, bool, UnityEngine Color, or the data
 * classes GDEItemTypeData, GDEItemData, GDEUnLockItemData and GDEUnlockTypeData. The file ends
 * with three key enums that count from 0 with None first, so None is each one's default.
 */
using UnityEngine;
using System;
using GameDataEditor;

namespace GameDataEditor
{
	#region GDE Property Interface

	public interface IGDEPropertyAvailable { bool available { get; set; } }

	#endregion

	#region Other property 
	

	/// <summary>
	/// The backup keys are plain strings, unlike the typed GDEUnLockItemData members of unLockItem
	/// and upgradeItem.
	/// </summary>
	public interface IGDEPropertyBackupRewardItemKey {	string backupRewardItemKey { get; set; } }
	

	public interface IGDEPropertyBackupUnlockItemKey {	string backupUnlockItemKey { get; set; } }
	

	public interface IGDEPropertyBottomTexture {	string bottomTexture { get; set; } }
	

	public interface IGDEPropertyCliffTexture {	string cliffTexture { get; set; } }
	

	public interface IGDEPropertyCn {	string cn { get; set; } }
	

	public interface IGDEPropertyCnname {	string cnname { get; set; } }
	

	/// <summary>
	/// coin, gold and money are three separate int fields, so a type holding all three implements
	/// three interfaces.
	/// </summary>
	public interface IGDEPropertyCoin {	int coin { get; set; } }
	

	public interface IGDEPropertyCompleteLevels {	int completeLevels { get; set; } }
	

	public interface IGDEPropertyEn {	string en { get; set; } }
	

	public interface IGDEPropertyEnglishName {	string EnglishName { get; set; } }
	

	public interface IGDEPropertyFirstPurchaseIcon {	string firstPurchaseIcon { get; set; } }
	

	public interface IGDEPropertyFirstPurchaseListOrder {	int firstPurchaseListOrder { get; set; } }
	

	public interface IGDEPropertyFirstPurchaseUnlock {	string firstPurchaseUnlock { get; set; } }
	

	public interface IGDEPropertyGesture {	string gesture { get; set; } }
	

	public interface IGDEPropertyGold {	int gold { get; set; } }
	

	public interface IGDEPropertyGoodCount {	int goodCount { get; set; } }
	

	public interface IGDEPropertyGroundTexture {	string groundTexture { get; set; } }
	

	public interface IGDEPropertyHadRewarded {	bool hadRewarded { get; set; } }
	

	public interface IGDEPropertyHotFlag {	bool hotFlag { get; set; } }
	

	public interface IGDEPropertyIcon {	string icon { get; set; } }
	

	public interface IGDEPropertyIconPath {	string iconPath { get; set; } }
	

	public interface IGDEPropertyInfo {	string info { get; set; } }
	

	public interface IGDEPropertyIsunlock {	bool isunlock { get; set; } }
	

	public interface IGDEPropertyItemSkin {	int itemSkin { get; set; } }
	

	public interface IGDEPropertyItemType {	GDEItemTypeData itemType { get; set; } }
	

	/// <summary>
	/// IGDEPropertyKeepTime and IGDEPropertyKeeptime differ only in letter case, as do keepTime and
	/// keeptime; C# treats them as distinct, so a type implementing both needs two float
	/// properties.
	/// </summary>
	public interface IGDEPropertyKeepTime {	float keepTime { get; set; } }
	

	public interface IGDEPropertyKeeptime {	float keeptime { get; set; } }
	

	public interface IGDEPropertyLevelType {	string levelType { get; set; } }
	

	public interface IGDEPropertyLight {	float light { get; set; } }
	

	/// <summary>
	/// Color here is UnityEngine.Color, which the using directive at the top supplies; lightColor,
	/// paintcolor and skyColor all use it.
	/// </summary>
	public interface IGDEPropertyLightColor {	Color lightColor { get; set; } }
	

	public interface IGDEPropertyListOrder {	int listOrder { get; set; } }
	

	public interface IGDEPropertyLotteryListOrder {	int lotteryListOrder { get; set; } }
	

	public interface IGDEPropertyMass {	float mass { get; set; } }
	

	public interface IGDEPropertyMaxLevel {	int maxLevel { get; set; } }
	

	public interface IGDEPropertyMedal1st {	int medal1st { get; set; } }
	

	public interface IGDEPropertyMedal2st {	int medal2st { get; set; } }
	

	public interface IGDEPropertyMedal3st {	int medal3st { get; set; } }
	

	public interface IGDEPropertyMoney {	int money { get; set; } }
	

	public interface IGDEPropertyMoneykey {	string moneykey { get; set; } }
	

	/// <summary>
	/// A UnityEngine.Object subclass already has a public string name with get and set, which
	/// satisfies this interface without new code.
	/// </summary>
	public interface IGDEPropertyName {	string name { get; set; } }
	

	public interface IGDEPropertyNeedMedal {	int needMedal { get; set; } }
	

	public interface IGDEPropertyNeedMedalType {	string needMedalType { get; set; } }
	

	public interface IGDEPropertyNeedProps {	int needProps { get; set; } }
	

	public interface IGDEPropertyNeedStunt {	int needStunt { get; set; } }
	

	public interface IGDEPropertyNeedTime {	float needTime { get; set; } }
	

	/// <summary>
	/// needmoney is a string, while money is an int, so arithmetic on it needs a parse first.
	/// </summary>
	public interface IGDEPropertyNeedmoney {	string needmoney { get; set; } }
	

	/// <summary>
	/// normalWaitTime and purchaseWaitTime are ints, whereas keepTime, keeptime and needTime are
	/// floats.
	/// </summary>
	public interface IGDEPropertyNormalWaitTime {	int normalWaitTime { get; set; } }
	

	public interface IGDEPropertyNos {	float nos { get; set; } }
	

	public interface IGDEPropertyNosadd {	float nosadd { get; set; } }
	

	/// <summary>
	/// nowEngine, nowNos, nowpaint and nowwheel have the same GDEItemData type as tempEngine,
	/// tempNos, temppaint and tempwheel, so values move between them by plain assignment.
	/// </summary>
	public interface IGDEPropertyNowEngine {	GDEItemData nowEngine { get; set; } }
	

	/// <summary>
	/// nowLevel and nowlevel differ only in case and are separate int members, as with the
	/// keep-time pair.
	/// </summary>
	public interface IGDEPropertyNowLevel {	int nowLevel { get; set; } }
	

	public interface IGDEPropertyNowMedal {	int nowMedal { get; set; } }
	

	public interface IGDEPropertyNowNos {	GDEItemData nowNos { get; set; } }
	

	public interface IGDEPropertyNowNosLevel {	int nowNosLevel { get; set; } }
	

	public interface IGDEPropertyNowScene {	string nowScene { get; set; } }
	

	/// <summary>
	/// nowcar is a string, unlike the GDEItemData now-members.
	/// </summary>
	public interface IGDEPropertyNowcar {	string nowcar { get; set; } }
	

	public interface IGDEPropertyNowlevel {	int nowlevel { get; set; } }
	

	public interface IGDEPropertyNowpaint {	GDEItemData nowpaint { get; set; } }
	

	public interface IGDEPropertyNowwheel {	GDEItemData nowwheel { get; set; } }
	

	public interface IGDEPropertyOutletsPurchaseListOrder {	int outletsPurchaseListOrder { get; set; } }
	

	public interface IGDEPropertyPaintcolor {	Color paintcolor { get; set; } }
	

	public interface IGDEPropertyPoint {	int point { get; set; } }
	

	public interface IGDEPropertyPrice {	int price { get; set; } }
	

	public interface IGDEPropertyProbability {	float probability { get; set; } }
	

	public interface IGDEPropertyPurchaseId {	string purchaseId { get; set; } }
	

	public interface IGDEPropertyPurchaseWaitTime {	int purchaseWaitTime { get; set; } }
	

	/// <summary>
	/// resouce and resouceNormalMap keep this spelling; any implementing property must match it
	/// exactly.
	/// </summary>
	public interface IGDEPropertyResouce {	string resouce { get; set; } }
	

	public interface IGDEPropertyResouceNormalMap {	string resouceNormalMap { get; set; } }
	

	public interface IGDEPropertyRoadTexture {	string roadTexture { get; set; } }
	

	public interface IGDEPropertyScene {	string scene { get; set; } }
	

	public interface IGDEPropertyScore {	int score { get; set; } }
	

	public interface IGDEPropertyScoreRewardRatio {	float scoreRewardRatio { get; set; } }
	

	public interface IGDEPropertyShowDuration {	int showDuration { get; set; } }
	

	public interface IGDEPropertyShowName {	string showName { get; set; } }
	

	public interface IGDEPropertySkyColor {	Color skyColor { get; set; } }
	

	public interface IGDEPropertySkymat {	string skymat { get; set; } }
	

	public interface IGDEPropertySpeed {	float speed { get; set; } }
	

	public interface IGDEPropertySpeedChange {	float speedChange { get; set; } }
	

	public interface IGDEPropertyStabilize {	float stabilize { get; set; } }
	

	public interface IGDEPropertyTempEngine {	GDEItemData tempEngine { get; set; } }
	

	public interface IGDEPropertyTempNos {	GDEItemData tempNos { get; set; } }
	

	public interface IGDEPropertyTemppaint {	GDEItemData temppaint { get; set; } }
	

	public interface IGDEPropertyTempwheel {	GDEItemData tempwheel { get; set; } }
	

	public interface IGDEPropertyTexturePath {	string texturePath { get; set; } }
	

	public interface IGDEPropertyTotalMedal {	int totalMedal { get; set; } }
	

	public interface IGDEPropertyTwoTexture {	string twoTexture { get; set; } }
	

	/// <summary>
	/// type, TypeName and Typekey are three distinct string members.
	/// </summary>
	public interface IGDEPropertyType {	string type { get; set; } }
	

	public interface IGDEPropertyTypeName {	string TypeName { get; set; } }
	

	public interface IGDEPropertyTypekey {	string Typekey { get; set; } }
	

	public interface IGDEPropertyTyrePath {	string tyrePath { get; set; } }
	

	/// <summary>
	/// unLockItem and upgradeItem share GDEUnLockItemData, while unlockType uses GDEUnlockTypeData,
	/// a name that differs only in the case of "Lock".
	/// </summary>
	public interface IGDEPropertyUnLockItem {	GDEUnLockItemData unLockItem { get; set; } }
	

	public interface IGDEPropertyUnlockType {	GDEUnlockTypeData unlockType { get; set; } }
	

	public interface IGDEPropertyUpgradeItem {	GDEUnLockItemData upgradeItem { get; set; } }
	

	public interface IGDEPropertyUsd {	string usd { get; set; } }

#endregion
   
    #region Data Enum Definition
	
	/// <summary>
	/// Combinations are separate members, not flags, so a check for coin must list Coin,
	/// CoinAndDollar, CoinAndWatchAd and GoldAndCoin.
	/// </summary>
	public enum GDEUnlockTypeDataKeys
	{
		None,
		Coin,
		Dollar,
		WatchAd,
		CoinAndDollar,
		CoinAndWatchAd,
		WatchAdAndDollar,
		Gift,
		Tip,
		RemoveAd,
		/// <summary>
		/// Gold and its combinations come after RemoveAd, taking 10 to 13; adding keys at the end
		/// keeps these numbers, while inserting a key shifts every later one.
		/// </summary>
		Gold,
		GoldAndCoin,
		GoldAndWatchAd,
		GoldAndDollar
	}
	/// <summary>
	/// Members shared with GDEUnlockTypeDataKeys have the same numbers, 3 for WatchAd through 8 for
	/// Tip, but 1 and 2 differ: IgnoreNullUnlockItem and LotteryChanceUnlock here, Coin and Dollar
	/// there.
	/// </summary>
	public enum GDEUnLockItemDataKeys
	{
		None,
		IgnoreNullUnlockItem,
		LotteryChanceUnlock,
		WatchAd,
		CoinAndDollar,
		CoinAndWatchAd,
		WatchAdAndDollar,
		Gift,
		Tip
	}
	/// <summary>
	/// RemoveAd is 10 here but 9 in GDEUnlockTypeDataKeys, so converting between the two must go by
	/// name, not number.
	/// </summary>
	public enum GDEItemTypeDataKeys
	{
		None,
		Vehicle,
		Wheel,
		Board,
		Paint,
		Scene,
		CashPack,
		GameMode,
		LotteryChance,
		SpecialOffer,
		RemoveAd,
		GoldPack
	}
	#endregion
	
}
