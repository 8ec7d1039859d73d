/*
 * Fills a popup list with the names of the loaded localization languages and preselects the
 * current one. It switches the active language whenever the popup reports a choice.
 */
using UnityEngine;

/// <summary>
/// Localization selection at run-time. Sample script showing how the language can be changed.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Language Selection")]
[RequireComponent(typeof(UIPopupList))]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;

	void Start()
	{
		mList = GetComponent<UIPopupList>();
		UpdateList();

		// The popup calls OnLanguageSelection on this object by name when the selection changes.
		mList.eventReceiver = gameObject;
		mList.functionName = "OnLanguageSelection";
	}

	void UpdateList()
	{
		// If localization is not ready, the list keeps its existing items.
		if (Localization.instance != null && Localization.instance.languages != null)
		{
			mList.items.Clear();

			for (int i = 0, imax = Localization.instance.languages.Length; i < imax; ++i)
			{
				TextAsset asset = Localization.instance.languages[i];
				if (asset != null) mList.items.Add(asset.name);
			}
			mList.selection = Localization.instance.currentLanguage;
		}
	}

	void OnLanguageSelection (string language)
	{
		if (Localization.instance != null)
			Localization.instance.currentLanguage = language;
	}
}
