/*
 * Drives the car-selection screen. The SUV click handlers set current_id. Every frame, Update
 * stores current_id in PlayerPrefs under "car_seleted" and shows only the matching car model.
 * goClick loads carRun, where activeSuv reads that key to choose the player car.
 */
using UnityEngine;
using UnityEngine.UI;

public class buttonClicks : MonoBehaviour 
{
	/// <summary>
	/// Defaults to 0, so SUV11 is shown and saved even if no car button is clicked.
	/// </summary>
	private int current_id;
	public GameObject SUV11;
	public GameObject SUV12;
	public GameObject SUV13;
	public GameObject SUV14;
	public GameObject SUV15;
	public GameObject SUV16;


	void Start () 
	{
	
	
	}


	void Update ()
	{

		// Written every frame, so the key always holds the latest choice by the time goClick loads
		// the race.
		PlayerPrefs.SetInt ("car_seleted",current_id);

		if (current_id == 0) 
		{
			SUV11.SetActive(true);
			SUV12.SetActive(false);
			SUV13.SetActive(false);
			SUV14.SetActive(false);
			SUV15.SetActive(false);
			SUV16.SetActive(false);
		}

		else if (current_id == 1) 
		{
			SUV11.SetActive(false);
			SUV12.SetActive(true);
			SUV13.SetActive(false);
			SUV14.SetActive(false);
			SUV15.SetActive(false);
			SUV16.SetActive(false);
			
			
		}

		else if (current_id == 2) 
		{
			SUV11.SetActive(false);
			SUV12.SetActive(false);
			SUV13.SetActive(true);
			SUV14.SetActive(false);
			SUV15.SetActive(false);
			SUV16.SetActive(false);
			
			
		}

		else if (current_id == 3) 
		{
			SUV11.SetActive(false);
			SUV12.SetActive(false);
			SUV13.SetActive(false);
			SUV14.SetActive(true);
			SUV15.SetActive(false);
			SUV16.SetActive(false);
			
			
		}
		else if (current_id == 4) 
		{
			SUV11.SetActive(false);
			SUV12.SetActive(false);
			SUV13.SetActive(false);
			SUV14.SetActive(false);
			SUV15.SetActive(true);
			SUV16.SetActive(false);
			
			
		}
		else if (current_id == 5) 
		{
			SUV11.SetActive(false);
			SUV12.SetActive(false);
			SUV13.SetActive(false);
			SUV14.SetActive(false);
			SUV15.SetActive(false);
			SUV16.SetActive(true);
		
		
		}
		else{
		
			// Reached only for values outside 0 to 5, which the click handlers here never set.
			SUV11.SetActive(true);
			SUV12.SetActive(false);
			SUV13.SetActive(false);
			SUV14.SetActive(false);
			SUV15.SetActive(false);
			SUV16.SetActive(false);

		}
	}

	public void suv11Click()
	{
		current_id = 0;
	}

	public void suv12Click()
	{
		current_id = 1;
	}

	public void suv13Click()
	{
		current_id = 2;
	}

	public void suv14Click()
	{
		current_id = 3;
	}
	public void suv15Click()
	{
		current_id = 4;
	}
	public void suv16Click()
	{
		current_id = 5;
	}

	/// <summary>
	/// No save is needed here because Update has already stored the selection.
	/// </summary>
	public void goClick()
	{
		Application.LoadLevel ("carRun");
	}

}
