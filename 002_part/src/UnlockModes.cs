/*
 * At Start, buys each locked mode whose price the TotalGems pref covers, reading the pref afresh
 * for every mode.
 */
using UnityEngine;

public class UnlockModes : MonoBehaviour {

	public GameObject[] Modes;
	void Start () {
		UnlockModesAutomatically ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void UnlockModesAutomatically()
	{
		for (int i = 0; i < Modes.Length; i++) {
			if (Modes [i].GetComponent<LockController>().islocked) {
				if (PlayerPrefs.GetInt ("TotalGems") >= Modes [i].GetComponent<LockController>().price) {
					Modes [i].GetComponent<LockController>().Purchase ();
				}
			}
		}
	}
}
