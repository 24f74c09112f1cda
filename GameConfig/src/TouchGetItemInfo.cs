/*
 * Shows the information bar filled in for itemId while this object is pressed, and hides it on
 * release.
 */
using UnityEngine;

public class TouchGetItemInfo : MonoBehaviour
{

	public int itemId;
	public GameObject informationBar;
	
	
	void OnPress (bool state)
	{
		if (state) {
			informationBar.SetActive (true);
			informationBar.GetComponent<InfoTipsBar> ().setValue (itemId);
		} else {
			informationBar.SetActive (false);
		}
	}
}
