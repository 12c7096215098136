using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using milaTor.Widget;

[Serializable]
public class CustomTypeConfig {
	public GarageState customType;
	public ThreeStateButton customButton;
	public bool withoutTween;
	public bool ignorePreState;
	public string customPanelTweenId;
	public string customButtonTweenId;
	public string changeDataSoundEffect;
	public string refreshDataMessage;
	public string refreshTempDataMessage;

	public UnityEvent additionEffectAction = new UnityEvent(); 

	/// <summary>
	/// Only the first entry matching targetCustomType supplies withoutTween and ignorePreState. If
	/// none matches, both stay false and every button and panel goes to the hide lists.
	/// </summary>
	public static void ChangeToState(List<CustomTypeConfig> customTypes, GarageState targetCustomType) {
		bool withoutTween = false;
		bool ignorePreState = false;
		List<ThreeStateButton> list = new List<ThreeStateButton>();
		List<ThreeStateButton> list2 = new List<ThreeStateButton>();
		List<string> list3 = new List<string>();
		List<string> list4 = new List<string>();
		for (int i = 0; i < customTypes.Count; i++) {
			bool flag = customTypes[i].customType == targetCustomType;
			if (flag) {
				withoutTween = customTypes[i].withoutTween;
				ignorePreState = customTypes[i].ignorePreState;
			}
			bool flag2 = customTypes[i].customButton != null;
			if (flag2) {
				AddToList<ThreeStateButton>(ref list, ref list2, flag, customTypes[i].customButton);
			}
			bool flag3 = !string.IsNullOrEmpty(customTypes[i].customPanelTweenId);
			if (flag3) {
				AddToList<string>(ref list3, ref list4, flag, customTypes[i].customPanelTweenId);
			}
			// Button tweens are the reverse of panels: every other type's button tween is shown
			// and the target's is left untouched. Empty ids are skipped.
			bool flag4 = !flag && !string.IsNullOrEmpty(customTypes[i].customButtonTweenId);
			if (flag4) {
				AddToList<string>(ref list3, ref list4, !flag, customTypes[i].customButtonTweenId);
			}
		}
		ThreeStateButton.SetChoosed(list, true);
		ThreeStateButton.SetChoosed(list2, false);
		bool flag5 = !withoutTween;
		if (flag5) {
			UITween.ShowTween(list3, ignorePreState);
			UITween.HideTween(list4, ignorePreState);
		} else {
			UITween.SetTweenTarget(list3);
			UITween.SetTweenHide(list4);
		}
	}

	/// <summary>
	/// Every item gets a trailing comma, so ["a","b"] gives "a,b,", and an empty list gives an
	/// empty string.
	/// </summary>
	public static string GetString(List<string> list) {
		string text = string.Empty;
		for (int i = 0; i < list.Count; i++) {
			text += list[i];
			text += ",";
		}
		return text;
	}

	public static void AddToList<T>(ref List<T> showList, ref List<T> hideList, bool flag, T item) {
		List<T> list = flag ? showList : hideList;
		list.Add(item);
	}

	/// <summary>
	/// Returns the first matching entry. If none matches, it logs an error and returns null, so
	/// callers must check.
	/// </summary>
	public static CustomTypeConfig GetCustomConfig(List<CustomTypeConfig> customTypes, GarageState targetCustomType) {
		for (int i = 0; i < customTypes.Count; i++) {
			bool flag = customTypes[i].customType == targetCustomType;
			if (flag) {
				return customTypes[i];
			}
		}
		Debug.LogError("Null Custom Config :" + targetCustomType + " -> " + Time.time);
		return null;
	}
}
