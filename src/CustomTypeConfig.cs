/*
 * Holds per-GarageState UI settings and switches a list of them to one target state. ChangeToState
 * sorts each config's button and tween ids into chosen/shown or other/hidden groups and marks the
 * buttons. It then animates the tweens through UITween, or sets them instantly, using the target's
 * withoutTween and ignorePreState flags. GetCustomConfig returns the first config that matches a
 * state.
 */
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

	public static void ChangeToState(List<CustomTypeConfig> customTypes, GarageState targetCustomType) {
		bool withoutTween = false;
		bool ignorePreState = false;
		List<ThreeStateButton> chosenButtons = new List<ThreeStateButton>();
		List<ThreeStateButton> otherButtons = new List<ThreeStateButton>();
		List<string> showTweenIds = new List<string>();
		List<string> hideTweenIds = new List<string>();
		// If no config matches, both flags stay false, so tweens animate. If several match, the
		// last match's flags win.
		for (int i = 0; i < customTypes.Count; i++) {
			bool isTarget = customTypes[i].customType == targetCustomType;
			if (isTarget) {
				withoutTween = customTypes[i].withoutTween;
				ignorePreState = customTypes[i].ignorePreState;
			}
			if (customTypes[i].customButton != null) {
				AddToList(ref chosenButtons, ref otherButtons, isTarget, customTypes[i].customButton);
			}
			if (!string.IsNullOrEmpty(customTypes[i].customPanelTweenId)) {
				AddToList(ref showTweenIds, ref hideTweenIds, isTarget, customTypes[i].customPanelTweenId);
			}
			// Button tweens are the reverse of panels. A non-target's button tween goes to the
			// show list. The target's button tween goes into neither list, so it keeps its current
			// state.
			if (!isTarget && !string.IsNullOrEmpty(customTypes[i].customButtonTweenId)) {
				AddToList(ref showTweenIds, ref hideTweenIds, !isTarget, customTypes[i].customButtonTweenId);
			}
		}
		ThreeStateButton.SetChoosed(chosenButtons, true);
		ThreeStateButton.SetChoosed(otherButtons, false);
		if (!withoutTween) {
			UITween.ShowTween(showTweenIds, ignorePreState);
			UITween.HideTween(hideTweenIds, ignorePreState);
		} else {
			UITween.SetTweenTarget(showTweenIds);
			UITween.SetTweenHide(hideTweenIds);
		}
	}

	/// <summary>
	/// Every item gets a trailing comma, so [a, b] gives "a,b," and an empty list gives "".
	/// </summary>
	public static string GetString(List<string> list) {
		string joined = string.Empty;
		for (int i = 0; i < list.Count; i++) {
			joined += list[i];
			joined += ",";
		}
		return joined;
	}

	public static void AddToList<T>(ref List<T> showList, ref List<T> hideList, bool toShow, T item) {
		List<T> list = toShow ? showList : hideList;
		list.Add(item);
	}

	public static CustomTypeConfig GetCustomConfig(List<CustomTypeConfig> customTypes, GarageState targetCustomType) {
		for (int i = 0; i < customTypes.Count; i++) {
			if (customTypes[i].customType == targetCustomType) {
				return customTypes[i];
			}
		}
		// On a miss it logs the state and time and returns null, so callers must check.
		Debug.LogError("Null Custom Config :" + targetCustomType + " -> " + Time.time);
		return null;
	}
}
