/*
 * Runs the main menu. It signs in to Google Play Games, restores the saved control and sound
 * choices into icons and into the BGSound on "SoundMaster", shows ads after half a second, and
 * handles the menu buttons. All state lives in PlayerPrefs. FTilt and FCheck mark the first
 * launch, control123 and tildImage hold the control mode, and sound1 and soundImage hold mute,
 * with soundImage 1 meaning muted. allTild and allSound flag that a choice has been stored. Most
 * handlers play a click sound only while soundImage is not 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GooglePlayGames; 
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi.SavedGame;

public class SplashScript : MonoBehaviour
{


	/// <summary>
	/// Only one of these two canvases is enabled at a time; OptionHit and optionBackClick swap
	/// them.
	/// </summary>
	public Canvas mainmenu;
	public Canvas optionmenu;
	public RawImage r1,r2;
	public Texture volOnIcon,volOffIcon,volOnText,volOffText;
	/// <summary>
	/// r3 and r4 form a pair that shows which control mode is chosen, using the on/off icons.
	/// </summary>
	public RawImage r3,r4;



	void Start ()
	{

		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate();
		// The callback ignores the result, so the menu runs the same whether or not sign-in
		// succeeds.
		Social.localUser.Authenticate((bool success) => {
		});


		Time.timeScale = 1;

		optionmenu.enabled = false;


		// GetInt returns 0 for a missing key, so 0 means first launch. Here control123 is unset,
		// so tiltOnOff takes its else branch and the lines below store the same values again.
		int checkVal = PlayerPrefs.GetInt ("FTilt");
		if (checkVal == 0) 
		{
			tiltOnOff();
			PlayerPrefs.SetInt ("FTilt", 1);
			PlayerPrefs.SetInt("control123",1);
			PlayerPrefs.SetInt("tildImage",0);
		} 


		// allTild is 1 after any tiltOnOff, so later launches only redraw the control icons from
		// tildImage.
		int myVal = PlayerPrefs.GetInt ("allTild");

		if (myVal == 1) 
		{

			tiltOnOff2 ();


		}
		// On first launch, soundOnOff (sound1 0) stops sounds and stores muted. The next lines
		// then reset sound1 and soundImage to 0, so soundOnOff2 below reads 0, shows the on icons
		// and starts background music.
		int checkVal1 = PlayerPrefs.GetInt ("FCheck");
		if (checkVal1 == 0) {
			soundOnOff ();
			PlayerPrefs.SetInt ("FCheck", 50);
			PlayerPrefs.SetInt("sound1",0);
			PlayerPrefs.SetInt("soundImage",0);
		} 
		
		
		int myVal1 = PlayerPrefs.GetInt ("allSound");
		
		if (myVal1 == 1) {
			
			soundOnOff2 ();
		
		}

		StartCoroutine ("DisplayAds");
	

	}
	IEnumerator DisplayAds()
	{
		
		// The ad object is looked up only after half a second; if "addMaster" is absent, no ad is
		// shown.
		yield return new WaitForSeconds(0.5f);
		
		GameObject go = GameObject.Find ("addMaster");
		
		if (go) {
			
			
			GoogleMobileAdsDemoScript add1 = go.GetComponent<GoogleMobileAdsDemoScript> ();
			add1.showB ();
			add1.showI ();
			
		}
	}





	/// <summary>
	/// Toggles control mode. When control123 is 1 it becomes 0 with tildImage 1; otherwise it
	/// becomes 1 with tildImage 0. activeSuv shows the steering wheel only when control123 is 1.
	/// </summary>
	public void tiltOnOff()
	{
		int soundCheck = PlayerPrefs.GetInt ("soundImage");
		
		if (soundCheck != 1) 
		{
			
			GameObject go = GameObject.Find("SoundMaster");
			
			BGSound bg = go.GetComponent<BGSound>();
			
			bg.BTEffect();   //for sound
			
		}

		int myVal1 = PlayerPrefs.GetInt ("control123");
		
		if(myVal1==1)
		{
				
			r3.texture=volOffIcon;
			r4.texture=volOnIcon;
			PlayerPrefs.SetInt ("control123",0);
			PlayerPrefs.SetInt ("allTild",1);
			PlayerPrefs.SetInt("tildImage",1);
		}
		 else 
		{
		
			r3.texture=volOnIcon;
			r4.texture=volOffIcon;
			PlayerPrefs.SetInt ("control123",1);
			PlayerPrefs.SetInt ("allTild",1);
			PlayerPrefs.SetInt("tildImage",0);
		}

	}

	/// <summary>
	/// Redraws the control icons from tildImage without changing any stored value.
	/// </summary>
	public void tiltOnOff2()
	{
		int myVal1 = PlayerPrefs.GetInt ("tildImage");
		
		if(myVal1 != 1)
		{
			r3.texture=volOnIcon;
			r4.texture=volOffIcon;
			
		}
		else {
			
			r3.texture=volOffIcon;
			r4.texture=volOnIcon;
			
		}

	}

	/// <summary>
	/// Toggles mute. sound1 0 means sound is on, so this branch turns it off and stores 1 in sound1
	/// and soundImage.
	/// </summary>
	public void soundOnOff()
	{
		int myVal1 = PlayerPrefs.GetInt ("sound1");
		
		if(myVal1 == 0)
		{
		
			GameObject go = GameObject.Find("SoundMaster");
			
			BGSound bg = go.GetComponent<BGSound>();
			
			
			
			bg.bgStop();
			bg.CarEngineStop();
			bg.playAreaStop();
			
			r1.texture=volOffIcon;
			r2.texture=volOffText;
			PlayerPrefs.SetInt ("sound1",1);
			PlayerPrefs.SetInt ("allSound",1);
			PlayerPrefs.SetInt("soundImage",1);
		}
		else {
			
			GameObject go = GameObject.Find("SoundMaster");
			
			BGSound bg = go.GetComponent<BGSound>();
			
			bg.bgPlay();
			bg.BTEffect();
			bg.CarEngineStop();
			bg.playAreaStop();
			
			r1.texture=volOnIcon;
			r2.texture=volOnText;
			PlayerPrefs.SetInt ("sound1",0);
			PlayerPrefs.SetInt ("allSound",1);
			PlayerPrefs.SetInt("soundImage",0);
		}
		
	}

	/// <summary>
	/// Reapplies the stored mute state to the icons and the background music without toggling it.
	/// </summary>
	public void soundOnOff2()
	{
		int myVal1 = PlayerPrefs.GetInt ("soundImage");
		
		if(myVal1 != 1)
		{
			r1.texture=volOnIcon;
			r2.texture=volOnText;
			
			GameObject go = GameObject.Find("SoundMaster");
			
			BGSound bg = go.GetComponent<BGSound>();
			
			bg.playAreaStop();
			bg.CarEngineStop();
			bg.bgPlay();
		}
		else {
			
			r1.texture=volOffIcon;
			r2.texture=volOffText;
			
			GameObject go = GameObject.Find("SoundMaster");
			
			BGSound bg = go.GetComponent<BGSound>();
			
			bg.bgStop();
			bg.playAreaStop();
			bg.CarEngineStop();
		}

	}
	public void RateClick()
	{
		int soundCheck = PlayerPrefs.GetInt ("soundImage");
		
		if (soundCheck != 1) 
		{
			
			GameObject go = GameObject.Find("SoundMaster");
			
			BGSound bg = go.GetComponent<BGSound>();
			
			bg.BTEffect();   //for sound
			
		}
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.examplestudio.safaridesert");
	}

	public void playHit()
	{
		int soundCheck = PlayerPrefs.GetInt ("soundImage");

		if (soundCheck != 1) 
		{
			
			GameObject go = GameObject.Find("SoundMaster");
			
			BGSound bg = go.GetComponent<BGSound>();
			
			bg.BTEffect();   //for sound
			
		}

		Application.LoadLevel ("ChooseLevel");
	}

	
	public void OptionHit()
	{
		int soundCheck = PlayerPrefs.GetInt ("soundImage");
		
		if (soundCheck != 1) 
		{
			
			GameObject go = GameObject.Find("SoundMaster");
			
			BGSound bg = go.GetComponent<BGSound>();
			
			bg.BTEffect();   //for sound
			
		}



		mainmenu.enabled = false;
		optionmenu.enabled = true;

	}
	/// <summary>
	/// This handler and the two below only play the click sound.
	/// </summary>
	public void gameCenter()
	{
		int soundCheck = PlayerPrefs.GetInt ("soundImage");
		
		if (soundCheck != 1) 
		{
			
			GameObject go = GameObject.Find("SoundMaster");
			
			BGSound bg = go.GetComponent<BGSound>();
			
			bg.BTEffect();   //for sound
			
		}
	}
	public void rateUs()
	{
		int soundCheck = PlayerPrefs.GetInt ("soundImage");
		
		if (soundCheck != 1) 
		{
			
			GameObject go = GameObject.Find("SoundMaster");
			
			BGSound bg = go.GetComponent<BGSound>();
			
			bg.BTEffect();   //for sound
			
		}
	}
	public void moreGame()
	{
		int soundCheck = PlayerPrefs.GetInt ("soundImage");
		
		if (soundCheck != 1) 
		{
			
			GameObject go = GameObject.Find("SoundMaster");
			
			BGSound bg = go.GetComponent<BGSound>();
			
			bg.BTEffect();   //for sound
			
		}
	}
	public void PrivacyPolicyClick()
	{
		// Unlike the other buttons, this one plays no click sound.
		Application.OpenURL ("http://games.example/Example_Games_Privacy_policy.php");
	}

	public void optionBackClick()
	{
		int soundCheck = PlayerPrefs.GetInt ("soundImage");
		
		if (soundCheck != 1) 
		{
			
			GameObject go = GameObject.Find("SoundMaster");
			
			BGSound bg = go.GetComponent<BGSound>();
			
			bg.BTEffect();   //for sound
			
		}

		mainmenu.enabled = true;
		optionmenu.enabled = false;
	}

}
