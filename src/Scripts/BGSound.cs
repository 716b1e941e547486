/*
 * Keeps one persistent audio object across scene loads and exposes play and stop calls for music,
 * button clicks, skids, diamonds, checkpoints and landings. Awake keeps the first instance and
 * destroys later copies, so Instance points at the survivor. Engine sound blends four looping
 * sources whose pitch and volume Update derives from CurentSpeed and IsACCELARATING. Both are
 * public fields that nothing here writes, and the blend runs only between StartCarEngineSound and
 * StopCarEngineSound.
 */
using UnityEngine;

public class BGSound : MonoBehaviour
{
	public AudioSource sound1;
	public AudioSource BTSound;
	public AudioSource playarea;
	private bool CarEngineOn;
	private static BGSound instance = null;
	public static BGSound Instance
	{
		get { return instance; }
	}
	public AudioSource skidding;
	public AudioSource daimondSound;
	public AudioSource checkPointSound;
	public AudioSource carLandSound;
	public AudioSource HighAcc, LowAcc, HighDicc, LowDicc;
	private bool EngineSoundOnOff = false;
	public int MAXSPEED = 70;
	public float CurentSpeed;
	public bool IsACCELARATING;
	

	void Awake()
	{
		// A copy arriving with a newly loaded scene destroys its whole GameObject and returns
		// before reaching DontDestroyOnLoad.
		if(instance != null && instance != this)
		{
			Destroy(this.gameObject);
			return;
		}
		else
		{
			instance =this;
		}
		DontDestroyOnLoad(this.gameObject);
	}
	// Use this for initialization
	void Start ()
	{
		HighAcc.minDistance = 5;
		LowAcc.minDistance = 5;
		HighDicc.minDistance = 5;
		LowDicc.minDistance = 5;
		// Doppler stays off until StartCarEngineSound turns it on.
		HighAcc.dopplerLevel = 0;
		LowAcc.dopplerLevel = 0;
		HighDicc.dopplerLevel = 0;
		LowDicc.dopplerLevel = 0;
	}

	// Update is called once per frame
	void Update ()
	{
		#region Derive And Accelerator Sound
		if (EngineSoundOnOff)
		{
			
			// Example with MAXSPEED 70 and CurentSpeed 35: the ratio is 0.5, the low sources get
			// pitch 2.5, the high sources pitch 0.5, and the high accelerate and decelerate
			// volumes cross-fade to 0.5 each.
			LowAcc.pitch = (CurentSpeed / MAXSPEED) * 5;
			LowDicc.pitch = (CurentSpeed / MAXSPEED) * 5;
			HighAcc.pitch = CurentSpeed / MAXSPEED;
			HighDicc.pitch = CurentSpeed / MAXSPEED;
			HighAcc.volume = (CurentSpeed / MAXSPEED);
			HighDicc.volume = (1 - (CurentSpeed / MAXSPEED));
			if (IsACCELARATING)
			{
				// MAXSPEED / 5 is integer division, 14 for 70. At speed 7 the low pair fade to 0.5
				// each; above 14 they keep whatever volume they last had.
				if (CurentSpeed <= (MAXSPEED / 5))
				{
					LowAcc.volume = CurentSpeed / (MAXSPEED / 5);
					LowDicc.volume = (1 - (CurentSpeed / (MAXSPEED / 5)));
				}
			}
			else
			{
				LowAcc.volume = 0;
				LowDicc.volume = 0;
			}
		}
		// Runs whether or not engine sound is on, forcing the high decelerate source to full pitch
		// and volume at low speed.
		if(CurentSpeed<=10){
			HighDicc.pitch = 1;
			HighDicc.volume = 1;
		}
		#endregion
	}

	public void bgPlay()
	{
		sound1.Play();
	}

	public void bgStop()
	{
		sound1.Stop();
	}
	public void playAreaPlay()
	{
		playarea.Play();
	}
	
	public void playAreaStop()
	{
		playarea.Stop();
	}

	public void BTEffect()
	{
		BTSound.Play();
	}

	public void CarEngineStart()
	{
		CarEngineOn = true;
		
	}

	public void CarEngineStop()
	{
		CarEngineOn = false;
	}

	public void skiddingOn()
	{
		skidding.Play();
	}

	public void skiddingOff()
	{
		skidding.Stop();
	}

	public void playDaimond()
	{
		daimondSound.Play();
	}

	public void playCheckPoint()
	{
		checkPointSound.Play();
	}

	public void playCarLand()
	{
		carLandSound.Play();
	}

	public void StartCarEngineSound()
	{
		HighAcc.dopplerLevel = 1;
		LowAcc.dopplerLevel = 1;
		HighDicc.dopplerLevel = 1;
		LowDicc.dopplerLevel = 1;
		HighAcc.Play();
		LowAcc.Play();
		HighDicc.Play();
		LowDicc.Play();
		
		EngineSoundOnOff = true;
	}
	public void  StopCarEngineSound()
	{
		HighAcc.dopplerLevel = 0;
		LowAcc.dopplerLevel = 0;
		HighDicc.dopplerLevel = 0;
		LowDicc.dopplerLevel = 0;
		HighAcc.Stop();
		LowAcc.Stop();
		HighDicc.Stop();
		LowDicc.Stop();
		
		EngineSoundOnOff = false;
	}
}
