/*
 * Menu handlers that show a saved integer, wipe the saved prefs, load the scene at build index 1,
 * or test the input label's text.
 */
using UnityEngine;

public class permenuScript : MonoBehaviour
{
	public UILabel statusLabel;
	public UILabel sommatLabel;
	public UILabel inputlabel;
	public int sommatX;
	void OnshowSave ()
	{
		// GetInt returns 0 for an absent key, so a missing or deleted save shows "0".
		statusLabel.text = (PlayerPrefs.GetInt ("firstbornKey")).ToString ();
	}

	void OndeleteSave ()
	{
		// Clears every PlayerPrefs key, not only the one that OnshowSave reads.
		PlayerPrefs.DeleteAll ();
		statusLabel.text = "save deleted";
	}

	void OncontinueX ()
	{
		Application.LoadLevel (1);
	}

	void Ontestint ()
	{
		sommatX = 2;
		// sommatX is 2 at this point, so case 2 runs, and an input of "2" replaces its label.
		switch (sommatX) {
		case 0:
			sommatLabel.text = "Case = 0";
                    if (inputlabel.text == "0")
			{
				sommatLabel.text = "first if loop";
			}
			break;
		case 1:
			sommatLabel.text = "Case = 1";
                    if (inputlabel.text == "1")
			{
				sommatLabel.text = "second if loop";
			}
			break;
		case 2:
			sommatLabel.text = "Case = 2";
                    if (inputlabel.text == "2")
			{
				sommatLabel.text = "third if loop";
			} 
			break;
		}
	
	}
}
