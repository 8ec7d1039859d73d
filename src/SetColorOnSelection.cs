/*
 * Recolors the attached widget when a selection event delivers one of seven color names.
 */
using UnityEngine;

/// <summary>
/// Example script showing how selection events get sent by the UIPopupList.
/// </summary>

[RequireComponent(typeof(UIWidget))]
[AddComponentMenu("NGUI/Examples/Set Color on Selection")]
[ExecuteInEditMode]
public class SetColorOnSelection : MonoBehaviour
{
	UIWidget mWidget;

	void OnSelectionChange (string val)
	{
		// Fetched on the first event, since there is no Start to cache it.
		if (mWidget == null) mWidget = GetComponent<UIWidget>();

		// Names must match exactly, including case; any other value leaves the color unchanged.
		switch (val)
		{
			case "White": mWidget.color = Color.white; break;
			case "Red": mWidget.color = Color.red; break;
			case "Green": mWidget.color = Color.green; break;
			case "Blue": mWidget.color = Color.blue; break;
			case "Yellow": mWidget.color = Color.yellow; break;
			case "Cyan": mWidget.color = Color.cyan; break;
			case "Magenta": mWidget.color = Color.magenta; break;
		}
	}
}
