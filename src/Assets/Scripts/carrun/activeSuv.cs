/*
 * Sets up the race scene. It picks steering-wheel or left/right controls from control123 and
 * applies the stored sound state. It then turns on a subset of six cars chosen by the selected car
 * and the level, and marks the selected car as the player while the rest become opponents.
 * activeCheckPoint shows one of 36 checkpoint objects at random, never repeating the previous one.
 * The button handlers play a click and load scenes, managing Time.timeScale and the stored Level.
 */
using UnityEngine;
using UnityEngine.UI;

public class activeSuv : MonoBehaviour {

	public GameObject SUV11;
	public GameObject SUV12;
	public GameObject SUV13;
	public GameObject SUV14;
	public GameObject SUV15;
	public GameObject SUV16;

	/// <summary>
	/// activeCheckPoint indexes 0 to 35, so this array must hold at least 36 objects.
	/// </summary>
	public GameObject[] g;
	/// <summary>
	/// Index of the last shown checkpoint; -1 before any is shown, so the first draw is never
	/// adjusted.
	/// </summary>
	public int previous;

	public RawImage steeringHandle;
	public RawImage leftHandle,rightHandle;

	public RawImage r1,r2;
	public Texture volOnIcon,volOffIcon,volOnText,volOffText;

	// Use this for initialization
	void Start () 
	{
		previous = -1;

		int myVal1 = PlayerPrefs.GetInt ("control123");

		// control123 is 1 only after SplashScript.tiltOnOff chose that mode; a missing key reads 0
		// and gives the left/right buttons.
		if(myVal1 == 1)
		{
			steeringHandle.enabled=true;
			leftHandle.enabled=false;
			rightHandle.enabled=false;
		}
		else {
			
			steeringHandle.enabled=false;
			leftHandle.enabled=true;
			rightHandle.enabled=true;
		}
	
		// Needs the "SoundMaster" object to exist in this scene.
		volumeTexture1 ();

		//SELECTED CAR

		int car_seleted = PlayerPrefs.GetInt("car_seleted");


		//ACTIVE CAR

		int current_leval= PlayerPrefs.GetInt("Level");

		// car_seleted comes from buttonClicks and Level is read as stored. Each band of five
		// levels adds one car: 2, 3, 4, then 5 active. The set always includes the selected car
		// and SUV11. For example, car 3 at level 8 activates SUV11, SUV12 and SUV14. A level
		// outside 1 to 20, or a car outside 0 to 5, matches no branch, and the cars keep their
		// scene state.
		if (car_seleted == 0) //SUV1
		{
			//NORMAL SIDE
			if (current_leval >= 1 && current_leval <= 5)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(false);
				SUV14.SetActive(false);
				SUV15.SetActive(false);
				SUV16.SetActive(false);
			}
			else if (current_leval >= 6 && current_leval <= 10)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(true);
				SUV14.SetActive(false);
				SUV15.SetActive(false);
				SUV16.SetActive(false);
				
			}
			else if (current_leval >= 11 && current_leval <= 15)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(true);
				SUV14.SetActive(true);
				SUV15.SetActive(false);
				SUV16.SetActive(false);
				
			}
				
			else if (current_leval >= 16 && current_leval <= 20)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(true);
				SUV14.SetActive(true);
				SUV15.SetActive(true);
				SUV16.SetActive(false);
				
			}
		}
		else if (car_seleted == 1) //SUV2
		{
			//NORMAL SIDE
			if (current_leval >= 1 && current_leval <= 5)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(false);
				SUV14.SetActive(false);
				SUV15.SetActive(false);
				SUV16.SetActive(false);
			}
			else if (current_leval >= 6 && current_leval <= 10)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(true);
				SUV14.SetActive(false);
				SUV15.SetActive(false);
				SUV16.SetActive(false);
				
			}
			else if (current_leval >= 11 && current_leval <= 15)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(true);
				SUV14.SetActive(true);
				SUV15.SetActive(false);
				SUV16.SetActive(false);
				
			}
				
			else if (current_leval >= 16 && current_leval <= 20)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(true);
				SUV14.SetActive(true);
				SUV15.SetActive(true);
				SUV16.SetActive(false);
				
			}
		}
		else if (car_seleted == 2) //SUV3
		{
			//NORMAL SIDE
			if (current_leval >= 1 && current_leval <= 5)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(false);
				SUV13.SetActive(true);
				SUV14.SetActive(false);
				SUV15.SetActive(false);
				SUV16.SetActive(false);
			}
			else if (current_leval >= 6 && current_leval <= 10)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(true);
				SUV14.SetActive(false);
				SUV15.SetActive(false);
				SUV16.SetActive(false);
				
			}
			else if (current_leval >= 11 && current_leval <= 15)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(true);
				SUV14.SetActive(true);
				SUV15.SetActive(false);
				SUV16.SetActive(false);
				
			}
				
			else if (current_leval >= 16 && current_leval <= 20)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(true);
				SUV14.SetActive(true);
				SUV15.SetActive(true);
				SUV16.SetActive(false);
				
			}
		}
		else if (car_seleted == 3) //SUV4
		{
			//NORMAL SIDE
			if (current_leval >= 1 && current_leval <= 5)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(false);
				SUV13.SetActive(false);
				SUV14.SetActive(true);
				SUV15.SetActive(false);
				SUV16.SetActive(false);
			}
			else if (current_leval >= 6 && current_leval <= 10)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(false);
				SUV14.SetActive(true);
				SUV15.SetActive(false);
				SUV16.SetActive(false);
				
			}
			else if (current_leval >= 11 && current_leval <= 15)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(true);
				SUV14.SetActive(true);
				SUV15.SetActive(false);
				SUV16.SetActive(false);
				
			}
				
			else if (current_leval >= 16 && current_leval <= 20)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(true);
				SUV14.SetActive(true);
				SUV15.SetActive(true);
				SUV16.SetActive(false);
				
			}
		}


		else if (car_seleted == 4) //SUV5
		{
			//NORMAL SIDE
			if (current_leval >= 1 && current_leval <= 5)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(false);
				SUV13.SetActive(false);
				SUV14.SetActive(false);
				SUV15.SetActive(true);
				SUV16.SetActive(false);
			}
			else if (current_leval >= 6 && current_leval <= 10)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(false);
				SUV14.SetActive(false);
				SUV15.SetActive(true);
				SUV16.SetActive(false);
				
			}
			else if (current_leval >= 11 && current_leval <= 15)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(true);
				SUV14.SetActive(false);
				SUV15.SetActive(true);
				SUV16.SetActive(false);
				
			}
				
			else if (current_leval >= 16 && current_leval <= 20)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(true);
				SUV14.SetActive(true);
				SUV15.SetActive(true);
				SUV16.SetActive(false);
				
			}
		}

		else if (car_seleted == 5) //SUV6
		{

			// These settings matter only when Level is outside 1 to 20; otherwise the matching
			// band below overrides them.
			SUV11.SetActive(false);
			SUV12.SetActive(false);
			SUV13.SetActive(false);
			SUV14.SetActive(false);
			SUV15.SetActive(false);
			SUV16.SetActive(true);

			//NORMAL SIDE
			if (current_leval >= 1 && current_leval <= 5)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(false);
				SUV13.SetActive(false);
				SUV14.SetActive(false);
				SUV15.SetActive(false);
				SUV16.SetActive(true);
			}
			else if (current_leval >= 6 && current_leval <= 10)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(false);
				SUV14.SetActive(false);
				SUV15.SetActive(false);
				SUV16.SetActive(true);
				
			}
			else if (current_leval >= 11 && current_leval <= 15)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(true);
				SUV14.SetActive(false);
				SUV15.SetActive(false);
				SUV16.SetActive(true);
				
			}
				
			else if (current_leval >= 16 && current_leval <= 20)
			{
				SUV11.SetActive(true);
				SUV12.SetActive(true);
				SUV13.SetActive(true);
				SUV14.SetActive(true);
				SUV15.SetActive(false);
				SUV16.SetActive(true);
				
			}

		}

		//PLAYER AND OPPONENTS

		GameObject[] cars = {SUV11, SUV12, SUV13, SUV14, SUV15, SUV16};
		// The selected index becomes "Player" with CarDriver enabled, and every other car becomes
		// "Enemy". For the first five cars, the EnemyCar(i+1) script is found by name and enabled
		// only for opponents. For example, with car_seleted 2, SUV13 drives and its EnemyCar3 is
		// off. SUV16 has no such script toggled.
		for (int i = 0; i < cars.Length; i++)
		{
			cars[i].tag = (i == car_seleted) ? "Player" : "Enemy";
			cars[i].GetComponent<CarDriver>().enabled = (i == car_seleted);
			if (i < 5)
			{
				((Behaviour)cars[i].GetComponent("EnemyCar" + (i + 1))).enabled = (i != car_seleted);
			}
		}

	}
	public void activeCheckPoint()
	{
		// The int overload excludes the upper bound, so this yields 0 to 35.
		int ransCheck = Random.Range (0, 36);
		
		Debug.Log ("No:" + ransCheck);
		
		
		// A repeat is moved two places, wrapping at the end: 35 becomes 2, 34 becomes 1, and 10
		// becomes 12. The result stays within 0 to 35 and differs from the previous value.
		if (previous == ransCheck) {
			
			if (ransCheck == 35) {
				ransCheck = 2;
			} else if (ransCheck == 34) {
				ransCheck = 1;
			} else {
				ransCheck = ransCheck + 2;
			}
		}
		
		previous = ransCheck;
		
		// Exactly one checkpoint is left active; all others are hidden.
		for (int i = 0; i < 36; i++) {
			
			if (i == ransCheck) {
				
				g [i].SetActive (true);
			} else {
				
				g [i].SetActive (false);
			}
			
		}
		
	}


	public void clickSound()
	{
		int soundCheck = PlayerPrefs.GetInt ("soundImage");
		
		if (soundCheck != 1) 
		{
			
			GameObject go = GameObject.Find("SoundMaster");
			
			BGSound bg = go.GetComponent<BGSound>();
			
			bg.BTEffect();   //for sound
			
		}
	}
	public void goHome()
	{

		clickSound ();
		Application.LoadLevel ("splash");
	}
	public void reStrat()
	{

		clickSound ();
		// Sets time back to normal speed so the reloaded scene runs at normal speed whatever value
		// it had.
		Time.timeScale = 1;

		Application.LoadLevel ("carRun");
	}
	public void reStratForNext()
	{
		clickSound ();
		// Lowers the stored Level by one before reloading, for example from 7 to 6.
		int CurLev = PlayerPrefs.GetInt("Level");
	     	PlayerPrefs.SetInt("Level",CurLev-1);
		
		Time.timeScale = 1;
		
		Application.LoadLevel ("carRun");
	}
	/// <summary>
	/// Reloads carRun without touching Level, so the level played is whatever is already stored.
	/// </summary>
	public void goNext()
	{

		clickSound ();
		Time.timeScale = 1;
		Application.LoadLevel ("carRun");
	}
	/// <summary>
	/// In-game mute toggle using the same keys as SplashScript.soundOnOff. It also stops or starts
	/// the car engine and play-area sounds.
	/// </summary>
	public void pushSoundOnOff()
	{
		int myVal1 = PlayerPrefs.GetInt ("sound1");
		
		if(myVal1 == 0)
		{
			
			GameObject go = GameObject.Find("SoundMaster");
			
			BGSound bg = go.GetComponent<BGSound>();
			
			bg.bgStop();
			bg.CarEngineStop();
			bg.StopCarEngineSound();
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
			
			bg.bgStop();
			bg.BTEffect();
			bg.StartCarEngineSound();
			bg.playAreaPlay();
			
			r1.texture=volOnIcon;
			r2.texture=volOnText;
			PlayerPrefs.SetInt ("sound1",0);
			PlayerPrefs.SetInt ("allSound",1);
			PlayerPrefs.SetInt("soundImage",0);
		}
		
	}
	/// <summary>
	/// Applies the stored mute state without toggling it. Background music is stopped in both
	/// branches, so only race sounds play here.
	/// </summary>
	public void volumeTexture1()
	{
		GameObject go = GameObject.Find("SoundMaster");
		
		BGSound bg = go.GetComponent<BGSound>();
		
		int myVal1 = PlayerPrefs.GetInt ("soundImage");
		
		if(myVal1 != 1)
		{
			r1.texture=volOnIcon;
			r2.texture=volOnText;
			
			
			bg.bgStop();
			bg.playAreaPlay();
			bg.StartCarEngineSound();	//for car sound
		}
		else {
			
			r1.texture=volOffIcon;
			r2.texture=volOffText;
			
		
			
			bg.bgStop();
			bg.CarEngineStop();
			bg.StopCarEngineSound();
		}
		
	}
}
