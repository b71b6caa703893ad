using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AdvertisementSettingsReadTest : MonoBehaviour 
{
    public AdvertisementHandler Handler;
    public AdvertisementEventType AtEvent;
    public AdvertisementType AdShowingThisTime;
    public string FileData;
    public string url = "http://images.earthcam.com/ec_metros/ourcams/fridays.jpg";


    void Start () 
    {
        // This is how the AdvertisementHandler script is accessed to pull up advertisement methods
        Handler = AdvertisementHandler.GetInstance();

        // The type is tested to have a default value that is at the Game Complete event
        AtEvent = AdvertisementEventType.GameComplete;
	}

    public void GetOnlineFileDataButtonClick()
    {
        Debug.Log("Get File");
        StartCoroutine(GetOnlineFileData());
    }

	/// <summary>
	/// When run as a coroutine, the second log appears only after the WWW download completes. The
	/// response itself is not read.
	/// </summary>
	public IEnumerator GetOnlineFileData () {

        Debug.Log("File Data 1");
        yield return new WWW(url);
        Debug.Log("File Data 2");
    }

    public void ShowAllAds()
    {
        foreach (AdvertisementEventType adEvent in System.Enum.GetValues(typeof(AdvertisementEventType)))
            AdInitializer.ShowAd(adEvent);
    }

    // A test function that tests to see which advertisement type is being shown at the set event
    // Turning on the associated gameObject is not done in this test, but it does store the AdvertisementType that has been selected to view by this method
    public void TestAdToShowAtSelectedEvent()
    {
        // The result depends on whatever AtEvent holds at the moment of the call.
        AdShowingThisTime = Handler.GetAdTypeToShowAtAdEvent(AtEvent);
    }

	void Update () 
    {
		
	}
}
