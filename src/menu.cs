/*
 * Handles menu actions. These switch between the menu camera and the game camera object, toggle
 * the pause and menu panels, play a click sound and open external pages. On the first launch, the
 * saved "ilk acilis" flag sends the player to the info panel. The ok action then hides that panel
 * and enables the game camera.
 */
using UnityEngine;

public class menu : MonoBehaviour 
{
	public GameObject menuKamera; 
	public GameObject oyunKamera;

	public GameObject gorsel;
	public GameObject pauseButton;
	public GameObject menuButton;

	public GameObject loading;

	public AudioClip ses;

    public GameObject info;


	void oyunStart()
	{
		audio.PlayOneShot(ses);
		// The banner is removed before play begins.
		AdMob.destroyBanner();
		menuButton.SetActive(false);
		gorsel.SetActive(false);

		// GetInt returns 0 for a missing key, so only the first launch shows info; the flag is
		// stored as 1 right away.
		if(PlayerPrefs.GetInt("ilk acilis") == 0)
		{
			info.SetActive(true);
			PlayerPrefs.SetInt("ilk acilis", 1);

		}
		else
		{
			menuKamera.GetComponent<Camera>().enabled = false;
			oyunKamera.SetActive(true);
		}

	}

	void ok()
	{
		audio.PlayOneShot(ses);
		info.SetActive(false);
		menuKamera.GetComponent<Camera>().enabled = false;
		oyunKamera.SetActive(true);
	}

	void oyunPause()
	{
		audio.PlayOneShot(ses);
		// menü kamerasını aktif, pauseButton ı aktif, oyunButton ve oyun kamerası pasif
		menuKamera.GetComponent<Camera>().enabled = true;
		pauseButton.SetActive(true);
		
		menuButton.SetActive(false);
		oyunKamera.SetActive(false);
		gorsel.SetActive(true);
	}

	void resume()
	{
		audio.PlayOneShot(ses);
		menuKamera.GetComponent<Camera>().enabled = false;
		pauseButton.SetActive(false);
		menuButton.SetActive(false);
		oyunKamera.SetActive(true);
		gorsel.SetActive(false);
	}

	void mainMenu()
	{
		audio.PlayOneShot(ses);
		pauseButton.SetActive(false);
		loading.SetActive(true);
		// Reloads scene 0 while the loading panel is shown.
		Application.LoadLevel(0);
	}

	void rate()
	{
		audio.PlayOneShot(ses);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.spidergame");// Oyun sitesine yönlendirme
	}

	void like()
	{
		audio.PlayOneShot(ses);
		Application.OpenURL("https://www.facebook.com/ExampleGameStudio");// Oyun Facebook sayfasına yönlendirme
	}
	
	void Start () 
	{
	
	}
	
	void Update () 
	{


    }
}
