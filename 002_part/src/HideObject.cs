using UnityEngine;

public class HideObject : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Deactivates this GameObject and with it all children until something reactivates it.
	/// </summary>
	public void Hide()
	{
		gameObject.SetActive (false);
	}
}
