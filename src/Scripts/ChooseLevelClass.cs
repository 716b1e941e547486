/*
 * Runs the level-select screen. Start restores normal time, hides the diamond-ad and no-connection
 * canvases, seeds unlockLevel to 1 the first time, and shows thumbnails for unlocked levels and
 * the stored diamond total. Each level1HitN button loads the ChooseCar scene and stores N under
 * Level only when unlockLevel is at least N; level 1 has no check. The diamond button starts a
 * coroutine that checks connectivity, then either plays an ad or shows the no-connection canvas
 * and disables the buttons until closeInternet.
 */
using UnityEngine;
using System.Collections;

public class ChooseLevelClass : MonoBehaviour
{
	public Animation anim1, anim2;
	public UnityEngine.UI.RawImage[] r1 ;
	public Texture[] t1;
	public UnityEngine.UI.Text textScore;
	public Canvas vAdd;
	public Canvas iConnection;
	public UnityEngine.UI.Button BT1,BT2,BT4,BT5,BT6,BT7,BT8,BT9,BT10,BT11,BT12;
	// Use this for initialization
	void Start ()
	{
		// timeScale is global and persists across scene loads, so it is reset to normal speed
		// here.
		Time.timeScale =1;
		vAdd.enabled =false;
		iConnection.enabled =false;
		// An absent key reads as 0, so this block runs until the key is written, then never again;
		// it gives unlockLevel a starting value of 1.
		if (PlayerPrefs.GetInt("123456") == 0)
		{
			PlayerPrefs.SetInt("unlockLevel",1);		
			PlayerPrefs.SetInt("123456",100);	
		}
		setLevelTexture();
		setScore();
	}
	void setScore()
	{
		int _daimond = PlayerPrefs.GetInt("totalDaimand");
		// The "0" format prints the whole number with no decimals.
		textScore.text = _daimond.ToString("0");
	}

	public void setLevelTexture()
	{
		int getunlock =PlayerPrefs.GetInt("unlockLevel");
		
		// r1 and t1 need at least unlockLevel entries or this throws. Example: unlockLevel 3 sets
		// slots 0, 1 and 2.
		for (int i=0;i<getunlock;i++)
		{
			r1[i].texture = t1[i];
		}
	}

	public void clickSound()
	{
		int _soundValue = PlayerPrefs.GetInt("soundImage");
		// A stored soundImage of 1 mutes clicks; any other value, including an absent key, plays
		// one. An object named SoundMaster carrying BGSound must exist, or the lookup below
		// throws.
		if (_soundValue != 1)
		{
			GameObject go = GameObject.Find("SoundMaster");
			BGSound bg = go.GetComponent<BGSound>();
			bg.BTEffect();
		}
	}

	//*****************************Function*********************************//
	public void playlevelForword()
	{
		clickSound();
		// Plays the forward clip on each of the two Animation components; playlevelBackword plays
		// the reverse pair.
		anim1.animation.Play("bunch1");
		
		anim2.animation.Play("bounch2");
	}
	
	public void playlevelBackword()
	{
		clickSound();
		anim1.animation.Play("Bounch1Revers");
		
		anim2.animation.Play("Bounch2Revers");
	}
	
	
	public void backSplash()
	{
		clickSound();
		Application.LoadLevel("splash");
	}
	
	public void level1Hit1()
	{
		clickSound();
		Application.LoadLevel("ChooseCar");
		PlayerPrefs.SetInt("Level",1);
	}

	public void level1Hit2()
	{
		clickSound();
		// Every level button follows this pattern. Example: with unlockLevel 5, levels 2 to 5
		// load, and higher numbers only play the click.
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=2)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",2);
		}
	}
	public void level1Hit3()
	{
		clickSound();
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=3)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",3);
		}
	}
	
	public void level1Hit4()
	{
		clickSound();
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=4)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",4);
		}

	}
	
	public void level1Hit5()
	{
		clickSound();
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=5)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",5);
		}
	}
	
	public void level1Hit6()
	{
		clickSound();
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=6)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",6);
		}
	}
	
	public void level1Hit7()
	{
	
		clickSound();
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=7)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",7);
		}
	}
	
	public void level1Hit8()
	{

		clickSound();
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=8)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",8);
		}

	}
	
	public void level1Hit9()
	{

		clickSound();
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=9)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",9);
		}

	}
	
	public void level1Hit10()
	{

		clickSound();
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=10)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",10);
		}
	}
	public void level1Hit11()
	{

		clickSound();
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=11)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",11);
		}
	}
	
	public void level1Hit12()
	{

		clickSound();
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=12)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",12);
		}
	}
	
	public void level1Hit13()
	{

		clickSound();
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=13)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",13);
		}
	}
	
	public void level1Hit14()
	{

		clickSound();
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=14)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",14);
		}
	}
	public void level1Hit15()
	{

		clickSound();
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=15)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",15);
		}
	}
	
	public void level1Hit16()
	{

		clickSound();
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=16)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",16);
		}
	}
	public void level1Hit17()
	{

		clickSound();
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=17)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",17);
		}
	}
	public void level1Hit18()
	{

		clickSound();
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=18)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",18);
		}
	}
	
	public void level1Hit19()
	{

		clickSound();
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=19)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",19);
		}
	}
	
	public void level1Hit20()
	{

		clickSound();
		int getLevel =PlayerPrefs.GetInt("unlockLevel");
		if(getLevel>=20)
		{
			Application.LoadLevel("ChooseCar");
			PlayerPrefs.SetInt("Level",20);
		}
	}
	
	
	public void openDaimondAlert()
	{
		clickSound();
		vAdd.enabled = true;
	}
	public void closeDaimondAlert()
	{
		clickSound();
		vAdd.enabled = false;
	}
	
	public void DaimonadClick()
	{
		clickSound();
		// Started by method name, so renaming checkInternetConnection would break this without a
		// compile error.
		StartCoroutine("checkInternetConnection");
	}
	public void closeInternet()
	{
		clickSound();
		// Re-enables the buttons that a failed connection check disabled.
		iConnection.enabled = false;
		BT1.interactable = true;
		BT2.interactable = true;
		BT4.interactable = true;
		BT5.interactable = true;
		BT6.interactable = true;
		BT7.interactable = true;
		BT8.interactable = true;
		BT9.interactable = true;
		BT10.interactable = true;
		BT11.interactable = true;
		BT12.interactable = true;
	}
//*******************************Iinteranl Contion**************************8//
	IEnumerator  checkInternetConnection()
	{
		// Requests a web page and waits for it; any error counts as no connection.
		WWW www = new WWW("http://google.com");
		yield return www;
		if (www.error == null)
		{
			// On success an ad plays through the ad plugin, the diamond alert closes and the
			// buttons are enabled.
			Vungle.playAd(false, string.Empty);
			vAdd.enabled= false;
			BT1.interactable = true;
			BT2.interactable = true;
			BT4.interactable = true;
			BT5.interactable = true;
			BT6.interactable = true;
			BT7.interactable = true;
			BT8.interactable = true;
			BT9.interactable = true;
			BT10.interactable = true;
			BT11.interactable = true;
			BT12.interactable = true;
		}
		else
		{
			// On failure the no-connection canvas appears, and the buttons stay disabled until
			// closeInternet.
			iConnection.enabled= true;
			vAdd.enabled= false;
			BT1.interactable = false;
			BT2.interactable = false;
			BT4.interactable = false;
			BT5.interactable = false;
			BT6.interactable = false;
			BT7.interactable = false;
			BT8.interactable = false;
			BT9.interactable = false;
			BT10.interactable = false;
			BT11.interactable = false;
			BT12.interactable = false;
		}
	}
}
