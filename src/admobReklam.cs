/*
 * Requests an interstitial ad when the object starts, checks once a second until it reports ready,
 * shows it, and destroys its own object one second later.
 */
using UnityEngine;
using System.Collections;
public class admobReklam : MonoBehaviour
{
   
   void Start () 
   {
       StartCoroutine("ReklamGetir");       
   }
   
   IEnumerator ReklamGetir()
   {
        print("ghkftkhgfkhgf");
    	bool wait = true;
    	AdMob.requestInterstital("YOUR_ADMOB_INTERSTITIAL_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
    	while(wait)
    	{
    		wait = !AdMob.isInterstitalReady();
    		yield return new WaitForSeconds(1);
    	}
    
   	 	if(!wait)
    	{
    		AdMob.displayInterstital(); 		
		}
		
		yield return new WaitForSeconds(1);
		Destroy(gameObject);		
     	
   }
	
}
