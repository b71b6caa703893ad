/*
 * Drives the garage menu: browsing vehicles, buying locked ones with coins kept in PlayerPrefs,
 * moving to level selection and granting coins after reward videos. VehicleIndex starts from the
 * saved SelectedVehicleNum and is saved back when Play is pressed. totalCoinsCount caches
 * TotalCoins and is reread from PlayerPrefs after each purchase or reward. VehicleDisplay is where
 * the chosen vehicle is shown and the Select button and lock icon are updated.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;

public class MainMenuGarage : MonoBehaviour
{
	public GameObject MainMenu;
	public GameObject VehicleSelection;
	public GameObject LevelSelection;
	public GameObject BlackOut;
	public Text TotalCoins;
	/// <summary>
	/// Cached copy of the TotalCoins pref. PurchaseHandler compares prices against this value
	/// rather than rereading the pref.
	/// </summary>
	int totalCoinsCount;
	public int VehicleIndex;
	public Transform VehicleTransform;
	public GameObject[] Vehicles;
	public GameObject SelectBtn;
	public GameObject LockIcon;
	public GameObject NextBtn;
	public GameObject PrevBtn;
	public GameObject PurchaseDialog;
	public GameObject NotCoinsDialog;
	public GameObject ReturnDialog;
	[FormerlySerializedAs("addcoi23n")]
	public GameObject AddCoinBtn;
    private void Awake()
    {
		// Hides AddCoinBtn when the SDK object's Honornumber equals "1005". Update repeats the
		// check every frame, so the object stays hidden even if something turns it back on.
		if (FindObjectOfType<SDK>().Honornumber == "1005")
			AddCoinBtn.SetActive(false);
	}
    void Start()
	{
		VehicleIndex = PlayerPrefs.GetInt ("SelectedVehicleNum");
		totalCoinsCount = PlayerPrefs.GetInt("TotalCoins");
		TotalCoins.text = totalCoinsCount.ToString ();
		VehicleDisplay ();
	}
	void Update()
    {
        if (FindObjectOfType<SDK>().Honornumber == "1005")
            AddCoinBtn.SetActive(false);
    }

    #region VEHICLE SELECTION

    public void Nextclick()
	{
		// Advances no further than the last index and hides Next on reaching it. With three
		// vehicles, index 1 becomes 2, Next is hidden and Prev is shown.
		if (VehicleIndex < Vehicles.Length-1) {
			VehicleIndex++;
		}

		if (VehicleIndex == Vehicles.Length-1) {
			NextBtn.SetActive (false);
		}

		if (VehicleIndex > 0) {
			PrevBtn.SetActive (true);
		}

		VehicleDisplay ();
	}

	public void PrevClick()
	{
		if (VehicleIndex > 0) {
			VehicleIndex--;
		}

		if (VehicleIndex == 0) {
			PrevBtn.SetActive (false);
		}

		if (VehicleIndex < Vehicles.Length-1) {
			NextBtn.SetActive (true);
		}

		VehicleDisplay ();
	}

	public void VehicleDisplay()
	{
		
			// Only the vehicle at VehicleIndex stays active and is moved to VehicleTransform's
			// position; every other vehicle is deactivated.
			for(int i=0;i<Vehicles.Length;i++)
			{
				if(i == VehicleIndex)
				{
					Vehicles[i].SetActive(true);
					Vehicles[i].transform.position = VehicleTransform.position;
					VehicleLockController(i);
				}else{
					Vehicles[i].SetActive(false);
				}
			}
	}

	public void VehicleLockController(int i)
	{
		if (Vehicles [i].GetComponent<LockController> ().islocked) {
			SelectBtn.SetActive (false);
			LockIcon.SetActive (true);
		} else {
			SelectBtn.SetActive (true);
			LockIcon.SetActive (false);
		}
	}

	public void PurchaseHandler()
	{
		// With enough coins, the confirmation dialog opens with the price written into the Text at
		// child 0, then child 1. Otherwise the not-enough-coins dialog opens.
		if (totalCoinsCount >= Vehicles [VehicleIndex].GetComponent<LockController>().price) {
			PurchaseDialog.SetActive (true);
			PurchaseDialog.transform.GetChild (0).GetChild (1).GetComponent<Text> ().text = "你确定要花费" + Vehicles[VehicleIndex].GetComponent<LockController>().price + "金币解锁这辆汽车吗?";
		} else {
			NotCoinsDialog.SetActive (true);
		}
	}	

	public void YesClick(){
		PurchaseDialog.SetActive (false);
		Vehicles [VehicleIndex].GetComponent<LockController> ().Purchase ();
		VehicleDisplay ();
		// Rereads coins from PlayerPrefs so that whatever Purchase changed there is shown and used
		// in the next comparison.
		totalCoinsCount = PlayerPrefs.GetInt("TotalCoins");
		TotalCoins.text = totalCoinsCount.ToString ();
	}

	public void NoClick(){
		PurchaseDialog.SetActive (false);
	}

	public void OkClick()
	{
		NotCoinsDialog.SetActive (false);
	}


	#endregion

	#region BUTTONS
	public void BackToVehicleSelection(){
		BlackOut.SetActive (true);
		VehicleSelection.SetActive (true);
		this.LevelSelection.SetActive (false);
		VehicleDisplay ();
	}

	public void PurchaseClick()
	{
		if(Vehicles [VehicleIndex].GetComponent<LockController> ().islocked)
		{
			PurchaseHandler ();
		}
	}

	public void PlayClick()
	{
		PlayerPrefs.SetInt("SelectedVehicleNum",VehicleIndex);
		BlackOut.SetActive (true);
		this.LevelSelection.SetActive (true);
		VehicleSelection.SetActive (false);
	}
	#endregion

	public void RewardVideo()
	{
       
		Reward.ADData aDData;
        aDData = new Reward.ADData();
		aDData.adtype = Reward.ADtype.Vides;
		aDData.ObjectName = this.gameObject.name;
		// The string matches the finishAD method below; RewardVideo2 names addcoin the same way.
		aDData.OperFunName = "finishAD";
		aDData.OperType = Reward.operType.Recharge;
		aDData.OperValue = -1;
		GameObject.Find("MarReceive").GetComponent<SDK>().Video(aDData);
	}

	public void RewardVideo2()
	{
       
		Reward.ADData aDData;
        aDData = new Reward.ADData();
		aDData.adtype = Reward.ADtype.Vides;
		aDData.ObjectName = this.gameObject.name;
		aDData.OperFunName = "addcoin";
		aDData.OperType = Reward.operType.Recharge;
		aDData.OperValue = -1;
		GameObject.Find("MarReceive").GetComponent<SDK>().Video(aDData);
	}
	public void addcoin()
	{
		int coin = PlayerPrefs.GetInt("TotalCoins");
		// Random.Range with int bounds excludes the maximum, so this adds 200 to 499 coins.
		PlayerPrefs.SetInt("TotalCoins", coin + UnityEngine.Random.Range(200,500));
		totalCoinsCount = PlayerPrefs.GetInt("TotalCoins");
		TotalCoins.text = totalCoinsCount.ToString();
	}
    void finishAD()
	{
		int coin = PlayerPrefs.GetInt("TotalCoins");
		// Adds a fixed 200 coins, closes the not-enough-coins dialog and shows the reward
		// confirmation, which ReturnRewardOk closes.
		PlayerPrefs.SetInt("TotalCoins", coin + 200);
		totalCoinsCount = PlayerPrefs.GetInt("TotalCoins");
		TotalCoins.text = totalCoinsCount.ToString();
		NotCoinsDialog.SetActive(false);
		ReturnDialog.SetActive(true);
	}

	public void ReturnRewardOk()
	{
		ReturnDialog.SetActive(false);
	}
}
