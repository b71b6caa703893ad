/*
 * Switches a level button between locked and unlocked: it sets interactable on whichever Button or
 * Toggle the object carries and shows or hides the Lock overlay.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionButton : MonoBehaviour {

	public GameObject Lock;
	private Text t; //Text

	// Use this for initialization
	void Start () {
		
	}

	public void LockButton()
	{
		if(this.gameObject.GetComponent<Button>() != null)
		{
			this.gameObject.GetComponent<Button>().interactable = false;
		}

		if(this.gameObject.GetComponent<Toggle>() != null)
		{
			this.gameObject.GetComponent<Toggle>().interactable = false;
		}

		// Lock must be assigned, or this throws after the interactable change has already been
		// made.
		Lock.SetActive (true);
	}

	public void UnlockButton()
	{
		if(this.gameObject.GetComponent<Button>() != null)
		{
			this.gameObject.GetComponent<Button>().interactable = true;
		}

		if(this.gameObject.GetComponent<Toggle>() != null)
		{
			this.gameObject.GetComponent<Toggle>().interactable = true;
		}

		Lock.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
