/*
 * Creates a smart-size AdMob banner at the bottom center on start.
 */
using UnityEngine;

public class kucukBanner : MonoBehaviour
{
   
	void Start () 
	{
	   AdMob.createBanner("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_BANNER_ID", AdMobBanner.SMART_BANNER, AdMobLocation.BOTTOM_CENTER);
	}
	
}
