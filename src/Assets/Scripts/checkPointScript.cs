/*
 * Handles one race checkpoint. When the player's car or a competitor enters its trigger, it hides
 * itself, asks the camera to show the checkpoint notice, and adds one to the matching counter on
 * the selected car's CarDriver. After each pass, levelUp1 reads the saved level and car index from
 * PlayerPrefs and stores that car's CarDriver in c. alertShow then compares the two counters with
 * the level's totals and opens either the level-complete or the level-failed canvas. Ending a
 * level also saves progress and diamonds, fills the result texts, requests an interstitial and
 * stops the engine sound.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class checkPointScript : MonoBehaviour {



	//for save Scene

	public Canvas pushMenu;
	/// <summary>
	/// alertShow switches these canvases: when a result is reached it enables either levelUpMEnu or
	/// levelFaildMenu and disables mainMenu in the same step.
	/// </summary>
	public Canvas levelUpMEnu;
	public Canvas levelFaildMenu;
	public Canvas mainMenu;

	/// <summary>
	/// These hold copies of the saved Level and car_seleted values. levelUp1 refreshes them on
	/// every checkpoint pass, and alertShow reads Leveltemp to choose that level's thresholds.
	/// </summary>
	public int Leveltemp;
	public int Cartemp;



	// for text assign on alert box

	// on failed
	public Text fyou;

	/// <summary>
	/// setLevelFaildScore fills the failed-menu texts: the player count, the competitor count, and
	/// the level's total checkpoint count, which it receives as a string.
	/// </summary>
	public Text fcompititor;
	public Text ftarget;
	// on win 
	public Text wyou;
	public Text wcompititor ;

	/// <summary>
	/// setLevelCompleteScore writes the selected car's diamond count into wdaimond, next to the
	/// player and competitor counts in wyou and wcompititor.
	/// </summary>
	public Text wdaimond;
	public Text wLscore;
	public Text wTscore;

	//for effect on player
	public CarDriver c;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {



	}


	/// <summary>
	/// Unity calls this when a collider enters the checkpoint's trigger. Only objects tagged Player
	/// or Enemy count, and anything else is ignored. Both branches deactivate the checkpoint first,
	/// so a deactivated checkpoint gets no further trigger calls and each one is counted at most
	/// once. Each branch then ends with levelUp1, so the result check runs right after the counter
	/// changes.
	/// </summary>
	void OnTriggerEnter(Collider other){
	
		if(other.gameObject.tag == "Player"){
			//check sound sould on 

			int soundImage = PlayerPrefs.GetInt("soundImage",0);

			// A saved soundImage of 1 means sound is off, so the checkpoint sound is skipped. A
			// missing key reads as 0, and the sound plays.
			if(soundImage != 1){
				// This expects an object named SoundMaster that carries a BGSound component.
				GameObject sound = GameObject.Find("SoundMaster");
				BGSound  b = sound.GetComponent<BGSound>();
				
				//call player scrip function and play the checkpoint sound
				
				b.playCheckPoint();

			}
			

			//for disable checkpont
			gameObject.SetActive (false);


			//for enable activeCheckPoint on camera
			GameObject cam = GameObject.Find("Main Camera");
			// This expects the camera object to be named Main Camera and to carry activeSuv.
			// activeCheckPoint is called for both player and competitor passes.
			activeSuv a = cam.GetComponent<activeSuv>();


			//call camra scrip function and show 3 sec checkPoint on view
			
			a.activeCheckPoint ();

			//for incres player score

			incresPlayerScore ();
			
			//level score dicisison part


			levelUp1 ();

		}

		//i or  other detact  compitition 
		else if(other.gameObject.tag =="Enemy"){


			// A competitor pass plays no checkpoint sound. Otherwise it keeps the player branch's
			// order: hide, notify the camera, count, then check the level result.
			gameObject.SetActive (false);

			//for enable activeCheckPoint on camera
			
			GameObject cam = GameObject.Find("Main Camera");
			activeSuv a = cam.GetComponent<activeSuv>();
			
			//call camra scrip function and show 3 sec checkPoint on view
			
			a.activeCheckPoint ();
			
			//for incres competitition as enemy
			
			incresEnemyScore ();

			//level score dicisison part

			levelUp1 ();


		}
	}

	//for player effect

	public void incresPlayerScore(){

		// Both counters live on the selected car's CarDriver, which is found by the object name
		// that matches the saved car_seleted index. Indexes 0 to 4 each map to their own name, and
		// any other value, including 5, falls to the last name. A missing key reads as 0, the
		// first car.
		int selectedCar = PlayerPrefs.GetInt("car_seleted");

		if(selectedCar == 0){

			GameObject player = GameObject.Find("final Suv 1");
			CarDriver c = player.GetComponent<CarDriver>();
			
			
			// The count goes up first, and then the new total is written into youText. For
			// example, a third player pass shows "3".
			c.countCheckPointPlayer++;
			c.youText.text = c.countCheckPointPlayer.ToString("0");
		
		}

		else if(selectedCar == 1){


			GameObject player = GameObject.Find("fianl suv 2");
			CarDriver c = player.GetComponent<CarDriver>();
			
			
			c.countCheckPointPlayer++;
			c.youText.text = c.countCheckPointPlayer.ToString("0");




		}
		else if(selectedCar == 2){


			GameObject player = GameObject.Find("3rd fianl Suv");
			CarDriver c = player.GetComponent<CarDriver>();
			
			
			c.countCheckPointPlayer++;
			c.youText.text = c.countCheckPointPlayer.ToString("0");

		}
		else if(selectedCar == 3){

			GameObject player = GameObject.Find("car 4 final");
			CarDriver c = player.GetComponent<CarDriver>();
			
			
			c.countCheckPointPlayer++;
			c.youText.text = c.countCheckPointPlayer.ToString("0");



		}
		else if(selectedCar == 4){

			GameObject player = GameObject.Find("car 5 suv final");
			CarDriver c = player.GetComponent<CarDriver>();
			
			
			c.countCheckPointPlayer++;
			c.youText.text = c.countCheckPointPlayer.ToString("0");

	

		}
		else {
			GameObject player = GameObject.Find("car Suv final 6");
			CarDriver c = player.GetComponent<CarDriver>();


			c.countCheckPointPlayer++;
			c.youText.text = c.countCheckPointPlayer.ToString("0");


		}



		}



	/// <summary>
	/// This uses the same car lookup as incresPlayerScore but raises countCheckPointEnemy and
	/// updates compititorText. Competitor passes are tallied on the player's own CarDriver, not on
	/// the competitor's object.
	/// </summary>
	public void incresEnemyScore(){

		int selectedCar = PlayerPrefs.GetInt("car_seleted");
		
		if(selectedCar == 0){

		
		
		GameObject player = GameObject.Find("final Suv 1");
		CarDriver c = player.GetComponent<CarDriver>();
		
		
		// The competitor tally and its text are kept in step here, as the result check reads the
		// same counter.
		c.countCheckPointEnemy++;
		c.compititorText.text = c.countCheckPointEnemy.ToString("0");
		
		
		
			
		}
		
		else if(selectedCar == 1){
			
			
			GameObject player = GameObject.Find("fianl suv 2");
			CarDriver c = player.GetComponent<CarDriver>();
			
			
			c.countCheckPointEnemy++;
			c.compititorText.text = c.countCheckPointEnemy.ToString("0");
		
			
			
			
			
		}
		else if(selectedCar == 2){
			
			
			GameObject player = GameObject.Find("3rd fianl Suv");
			CarDriver c = player.GetComponent<CarDriver>();
			
			
			c.countCheckPointEnemy++;
			c.compititorText.text = c.countCheckPointEnemy.ToString("0");

			
			
		}
		else if(selectedCar == 3){
			
			GameObject player = GameObject.Find("car 4 final");
			CarDriver c = player.GetComponent<CarDriver>();
			
			
			c.countCheckPointEnemy++;
			c.compititorText.text = c.countCheckPointEnemy.ToString("0");
		
		
			
			
			
		}
		else if(selectedCar == 4){
			
			GameObject player = GameObject.Find("car 5 suv final");
			CarDriver c = player.GetComponent<CarDriver>();
			
			
			c.countCheckPointEnemy++;
			c.compititorText.text = c.countCheckPointEnemy.ToString("0");

		
			
			
		}
		else {
			GameObject player = GameObject.Find("car Suv final 6");
			CarDriver c = player.GetComponent<CarDriver>();
			
			
			c.countCheckPointEnemy++;
			c.compititorText.text = c.countCheckPointEnemy.ToString("0");
		
			
			
		}


	}


	// level check section and we decide to change the level 

	public void levelUp1(){
		// Both cached values are re-read from PlayerPrefs on every checkpoint pass, before any
		// result check uses them.
		Leveltemp = PlayerPrefs.GetInt ("Level"); 
		Cartemp = PlayerPrefs.GetInt ("car_seleted"); 


		// This stores the selected car's CarDriver in the field c, which alertShow reads instead
		// of doing its own lookup, so alertShow must run after this assignment. Indexes other than
		// 0 to 5 leave c unchanged and skip the result check entirely.
		if(Cartemp == 0){
			GameObject player = GameObject.Find("final Suv 1");
			c = player.GetComponent<CarDriver>();
			alertShow ();
		}
		else if(Cartemp == 1){
			GameObject player = GameObject.Find("fianl suv 2");
			c = player.GetComponent<CarDriver>();
			alertShow ();
		}
		else if(Cartemp == 2){
			GameObject player = GameObject.Find("3rd fianl Suv");
			c = player.GetComponent<CarDriver>();
			alertShow ();
		}
		else if(Cartemp == 3){
			GameObject player = GameObject.Find("car 4 final");
			c = player.GetComponent<CarDriver>();
			alertShow ();
		}
		else if(Cartemp == 4){
			GameObject player = GameObject.Find("car 5 suv final");
			c = player.GetComponent<CarDriver>();
			alertShow ();
		}else if(Cartemp == 5){
			GameObject player = GameObject.Find("car Suv final 6");
			c = player.GetComponent<CarDriver>();
			alertShow ();
		}

		
	}

	/// <summary>
	/// Decides whether the level in Leveltemp is over. Each level from 1 to 20 has a total
	/// checkpoint count and a required player share. A result fires only when player plus
	/// competitor passes equal the total exactly, and the player count then picks win or fail. For
	/// level 1, player 3 and competitor 2 make 5 and win; player 2 and competitor 3 also make 5 and
	/// fail; any total below 5 does nothing. A level outside 1 to 20 never shows a result.
	/// </summary>
	public void alertShow(){
		
		if (Leveltemp == 1) {

			if(c.countCheckPointPlayer >=3 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 5){


				// The win path first saves the next level and unlock, then swaps the canvases,
				// fills the win texts, banks the diamonds, requests the interstitial and stops the
				// engine sound.
				levelUpValueSet ();

				levelUpMEnu.enabled = true ;

				mainMenu.enabled = false;

				setLevelCompleteScore();

				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();


			} 

			else if(c.countCheckPointPlayer <3 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 5 ){

				

				// The fail path leaves Level and unlockLevel untouched, so the saved level stays
				// the same. It still calls storeDaimand, so diamonds from a lost race are kept
				// too.
				levelFaildMenu.enabled = true;
				 // The target text is passed as a literal equal to this level's total, here 5,
				 // rather than being computed.
				 setLevelFaildScore("5");

				mainMenu.enabled = false;


				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();



			}
			
		}


		//lvl 2

		else if(Leveltemp == 2){
			
			// Level 2 needs 4 of 7 passes. For example, 4 player and 3 competitor passes win, and
			// 3 player and 4 competitor passes fail.
			if(c.countCheckPointPlayer >=4 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 7){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;
				setLevelCompleteScore();
				mainMenu.enabled = false;

				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <4 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 7 ){

				
				
				levelFaildMenu.enabled = true;
				setLevelFaildScore("7");
				mainMenu.enabled = false;

				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
				
			}
			
		}

		//lvl3
		else if(Leveltemp == 3){
			
			if(c.countCheckPointPlayer >=5 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 9){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;

				setLevelCompleteScore();
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <5 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 9 ){

				
				
				levelFaildMenu.enabled = true;
				setLevelFaildScore("9");
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
				
			}
			
		}
		//4
		else if(Leveltemp == 4){
			
			if(c.countCheckPointPlayer >=6 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 10){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;
				setLevelCompleteScore();
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <6 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 10 ){
				
				
				
				levelFaildMenu.enabled = true;
				setLevelFaildScore("10");
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
				
			}
			
		}

		//5
		else if(Leveltemp == 5){
			
			if(c.countCheckPointPlayer >=7 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 11){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;
				setLevelCompleteScore();
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <7 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 11 ){
				
				
				
				levelFaildMenu.enabled = true;
				
				setLevelFaildScore("11");
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
				
			}
			
		}


		//6
		else if(Leveltemp == 6){
			
			// From level 6 the required share rises faster than the total: 9 of 14 here and 11 of
			// 16 at level 7.
			if(c.countCheckPointPlayer >=9 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 14){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;
				
				setLevelCompleteScore();
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <9 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 14 ){
				
				
				
				levelFaildMenu.enabled = true;
				
				setLevelFaildScore("14");
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
				
			}
			
		}

		//lvl 7
		else if(Leveltemp == 7){
			
			if(c.countCheckPointPlayer >=11 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 16){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;
				
				setLevelCompleteScore();
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <11 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 16){
				

				levelFaildMenu.enabled = true;		
				setLevelFaildScore("16");
				mainMenu.enabled = false;

				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
				
			}
			
		}

		//8
		else if(Leveltemp == 8){
			
			if(c.countCheckPointPlayer >=12 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 17){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;
				
				setLevelCompleteScore();
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <12 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 17 ){
				
				
				
				levelFaildMenu.enabled = true;

				setLevelFaildScore("17");
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
				
			}
			
		}

		//9
		else if(Leveltemp == 9){
			
			if(c.countCheckPointPlayer >=13 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 19){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;
				
				setLevelCompleteScore();
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <13 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 19){
				
				
				
				levelFaildMenu.enabled = true;

				setLevelFaildScore("19");
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
				
			}
			
		}

		//10
		else if(Leveltemp == 10){
			
			if(c.countCheckPointPlayer >=14 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 20){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;
				
				setLevelCompleteScore();
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <14 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 20){
				
				
				
				levelFaildMenu.enabled = true;
				
				setLevelFaildScore("20");
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
				
			}
			
		}
		//11
		else if(Leveltemp == 11){
			
			// Level 11 wins from 15 of 22 passes. The fail test below uses a bound of 16, but this
			// branch is tested first, so a player count of exactly 15 still takes the win path.
			if(c.countCheckPointPlayer >=15 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 22){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;
				
				setLevelCompleteScore();
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <16 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 22){
				
				
				
				levelFaildMenu.enabled = true;

				setLevelFaildScore("22");
				mainMenu.enabled = false;	//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
				
			}
			
		}


		//12
		else if(Leveltemp == 12){
			
			if(c.countCheckPointPlayer >= 16 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 24){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;
				
				setLevelCompleteScore();
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <16 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 24){
				
				
				
				levelFaildMenu.enabled = true;
				
				setLevelFaildScore("24");
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
				
			}
			
		}


		//13
		else if(Leveltemp == 13){
			
			if(c.countCheckPointPlayer >=17 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 26){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;
				
				setLevelCompleteScore();
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <17 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 26){
				
				
				
				levelFaildMenu.enabled = true;

				setLevelFaildScore("26");
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
				
			}
			
		}
		//14
		else if(Leveltemp == 14){
			
			if(c.countCheckPointPlayer >=18 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 28){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;
				
				setLevelCompleteScore();
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <18 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 28){


				levelFaildMenu.enabled = true;

				setLevelFaildScore("28");
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();

				
			}
			
		}
		//15
		else if(Leveltemp == 15){
			
			// Level 15 needs 20 of 29 passes, and level 16 then jumps to a total of 35 with 21
			// required.
			if(c.countCheckPointPlayer >=20 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 29){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;
				
				setLevelCompleteScore();
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <20 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 29){
				
				
				
				levelFaildMenu.enabled = true;

				setLevelFaildScore("29");
				mainMenu.enabled = false;

				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
				
			}
			
		}

		//16
		else if(Leveltemp == 16){
			
			if(c.countCheckPointPlayer >=21 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 35){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;
				
				setLevelCompleteScore();
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <21 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 35){
				
				levelFaildMenu.enabled = true;
				
				setLevelFaildScore("35");
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
				
			}
			
		}
		//17
		else if(Leveltemp == 17){
			
			if(c.countCheckPointPlayer >=22 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 36){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;
				setLevelCompleteScore();
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <22 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 36 ){
				
				
				
				levelFaildMenu.enabled = true;
				
				setLevelFaildScore("36");
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
				
			}
			
		}

		//18

		else if(Leveltemp == 18){
			
			// Level 18 needs 23 of 38, and level 19 needs 24 of 40.
			if(c.countCheckPointPlayer >=23 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 38){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;
				setLevelCompleteScore();
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <23 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 38){
				
				
				
				levelFaildMenu.enabled = true;
				
				setLevelFaildScore("38");
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
				
			}
			
		}
		//19
		else if(Leveltemp == 19){
			
			if(c.countCheckPointPlayer >=24 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 40){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;
				
				setLevelCompleteScore();
				mainMenu.enabled = false;

				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <24 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 40){
				
				
				
				levelFaildMenu.enabled = true;

				setLevelFaildScore("40");
				mainMenu.enabled = false;

				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
				
			}
			
		}

		//20
		else if(Leveltemp == 20){
			
			// Level 20 is the last level handled. When this branch wins, levelUpValueSet leaves
			// the saved Level at 20, while the menu, texts, diamonds and ad steps still run.
			if(c.countCheckPointPlayer >= 26 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 45){
				
				
				levelUpValueSet ();
				
				levelUpMEnu.enabled = true ;
				
				setLevelCompleteScore();
				mainMenu.enabled = false;
				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
			} 
			
			else if(c.countCheckPointPlayer <26 && (c.countCheckPointPlayer + c.countCheckPointEnemy) == 45){

				
				
				levelFaildMenu.enabled = true;

				setLevelFaildScore("45");
				mainMenu.enabled = false;

				//coin store
				storeDaimand();
				//call i add
				showIadd();
				engineSoundoff();
				
				
				
			}
			
		}
	
	}


	//stop engione sound
	private void engineSoundoff(){

		//check sound sould on 
		
		int soundImage = PlayerPrefs.GetInt("soundImage",0);
		
		// This uses the same mute check as the checkpoint sound, so with soundImage set to 1 the
		// engine stop call is skipped as well.
		if(soundImage != 1){
		GameObject sound = GameObject.Find("SoundMaster");
		BGSound  b = sound.GetComponent<BGSound>();
		
		//call player scrip function for engine sound
		
		b.StopCarEngineSound();
		}
		
		
	}
	//if  add show
	private void showIadd(){

		// The ad object is optional. If no object named addMaster is found, Unity's bool
		// conversion of the result is false and no interstitial is requested.
		GameObject add = GameObject.Find("addMaster");
		if(add){
		// This expects a GoogleMobileAdsDemoScript component on that object. showI is called
		// without checking here whether an ad has loaded.
		GoogleMobileAdsDemoScript  d = add.GetComponent<GoogleMobileAdsDemoScript>();
		
		//call add scrip function and show the interstitial
		
		d.showI();

		}
	 


	}

	/// <summary>
	/// Copies the selected car's player count, competitor count and diamond count into the win-menu
	/// texts. It uses the same name lookup as the other methods, so any index above 4 falls to the
	/// last car.
	/// </summary>
	public void setLevelCompleteScore(){


		
		int carTemp = PlayerPrefs.GetInt ("car_seleted");

		if(carTemp == 0){
		GameObject player = GameObject.Find("final Suv 1");
		CarDriver c = player.GetComponent<CarDriver>();

			
			wyou.text = c.countCheckPointPlayer.ToString("0");
			wcompititor.text = c.countCheckPointEnemy.ToString("0");
			wdaimond.text = c.countDaimond.ToString("0");
			
		
		}
		
		else if(carTemp== 1){
			
			
			GameObject player = GameObject.Find("fianl suv 2");
			CarDriver c = player.GetComponent<CarDriver>();

			
			wyou.text = c.countCheckPointPlayer.ToString("0");
			wcompititor.text = c.countCheckPointEnemy.ToString("0");
			wdaimond.text = c.countDaimond.ToString("0");
			
			
		}else if(carTemp == 2){
			
			
			GameObject player = GameObject.Find("3rd fianl Suv");
			CarDriver c = player.GetComponent<CarDriver>();

			
			wyou.text = c.countCheckPointPlayer.ToString("0");
			wcompititor.text = c.countCheckPointEnemy.ToString("0");
			wdaimond.text = c.countDaimond.ToString("0");
			
			
		}else if(carTemp == 3){
			
			GameObject player = GameObject.Find("car 4 final");
			CarDriver c = player.GetComponent<CarDriver>();

			
			wyou.text = c.countCheckPointPlayer.ToString("0");
			wcompititor.text = c.countCheckPointEnemy.ToString("0");
			wdaimond.text = c.countDaimond.ToString("0");
			
			
			
		}else if(carTemp == 4){
			
			GameObject player = GameObject.Find("car 5 suv final");
			CarDriver c = player.GetComponent<CarDriver>();
			

			
			wyou.text = c.countCheckPointPlayer.ToString("0");
			wcompititor.text = c.countCheckPointEnemy.ToString("0");
			wdaimond.text = c.countDaimond.ToString("0");
			
		}else {
			GameObject player = GameObject.Find("car Suv final 6");
			CarDriver c = player.GetComponent<CarDriver>();

			
			wyou.text = c.countCheckPointPlayer.ToString("0");
			wcompititor.text = c.countCheckPointEnemy.ToString("0");
			wdaimond.text = c.countDaimond.ToString("0");
			
			
		}
	}

	/// <summary>
	/// Fills the failed menu from the selected car's counters. target is written unchanged, which
	/// is why alertShow passes each level's total as text.
	/// </summary>
	public void setLevelFaildScore(string target){
		

		int carTemp = PlayerPrefs.GetInt ("car_seleted");

		if(carTemp == 0){
			GameObject player = GameObject.Find("final Suv 1");
			CarDriver c = player.GetComponent<CarDriver>();

			fyou.text = c.countCheckPointPlayer.ToString("0");
			fcompititor.text = c.countCheckPointEnemy.ToString("0");

			ftarget.text = target;
			
			
		}
		
		else if(carTemp== 1){
			
			
			GameObject player = GameObject.Find("fianl suv 2");
			CarDriver c = player.GetComponent<CarDriver>();

			fyou.text = c.countCheckPointPlayer.ToString("0");
			fcompititor.text = c.countCheckPointEnemy.ToString("0");

			ftarget.text = target;

			
		}else if(carTemp == 2){
			
			
			GameObject player = GameObject.Find("3rd fianl Suv");
			CarDriver c = player.GetComponent<CarDriver>();

			fyou.text = c.countCheckPointPlayer.ToString("0");
			fcompititor.text = c.countCheckPointEnemy.ToString("0");
			ftarget.text = target;

			
		}else if(carTemp == 3){
			
			GameObject player = GameObject.Find("car 4 final");
			CarDriver c = player.GetComponent<CarDriver>();

			
			fyou.text = c.countCheckPointPlayer.ToString("0");
			fcompititor.text = c.countCheckPointEnemy.ToString("0");
			ftarget.text = target;

			
		}else if(carTemp == 4){
			
			GameObject player = GameObject.Find("car 5 suv final");
			CarDriver c = player.GetComponent<CarDriver>();

			fyou.text = c.countCheckPointPlayer.ToString("0");
			fcompititor.text = c.countCheckPointEnemy.ToString("0");
			ftarget.text = target;

			
		}else {
			GameObject player = GameObject.Find("car Suv final 6");
			CarDriver c = player.GetComponent<CarDriver>();

			
			fyou.text = c.countCheckPointPlayer.ToString("0");
			fcompititor.text = c.countCheckPointEnemy.ToString("0");
			ftarget.text = target;

			
		}
	}


	/// <summary>
	/// Advances the saved Level by one unless it is already 20, and raises unlockLevel by one only
	/// when the new level is higher. For example, Level 4 with unlockLevel 4 saves Level 5 and
	/// unlockLevel 5, while with unlockLevel 7 only Level changes. unlockLevel is incremented
	/// rather than set, so an unlockLevel of 2 at Level 4 becomes 3.
	/// </summary>
	public void levelUpValueSet(){

		int level = PlayerPrefs.GetInt ("Level");
		// Level 20 is the cap: neither key is written, so saved progress stays at 20.
		if (level == 20) {
			return;
				}else{
		PlayerPrefs.SetInt("Level",level+1);

		// A missing unlockLevel key reads as 0, so the first win at level 1 sets it to 1.
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel",0);
		if (level + 1 > unlockLevel) {
			PlayerPrefs.SetInt ("unlockLevel",unlockLevel+1);
		}
		}

		
		}


	/// <summary>
	/// Adds the selected car's countDaimond to the saved totalDaimand. alertShow calls it once on
	/// both the win path and the fail path, and each call adds the full race count again.
	/// </summary>
	public void storeDaimand(){
		
		//we can fount diaman
		
		
		int coin = PlayerPrefs.GetInt ("totalDaimand",0);
		int selectedCar = PlayerPrefs.GetInt("car_seleted");
		
		if(selectedCar == 0){
			
			GameObject player = GameObject.Find("final Suv 1");
			CarDriver c = player.GetComponent<CarDriver>();
			// For example, a saved total of 40 and 6 diamonds from this race saves 46. The saved
			// total is read once before the branch, so only the selected car's count is added.
			PlayerPrefs.SetInt ("totalDaimand",coin+ c.countDaimond);
			
		}
		
		else if(selectedCar == 1){
			
			
			GameObject player = GameObject.Find("fianl suv 2");
			CarDriver c = player.GetComponent<CarDriver>();
			
			PlayerPrefs.SetInt ("totalDaimand",coin+ c.countDaimond);
			
			
			
			
		}
		else if(selectedCar == 2){
			
			
			GameObject player = GameObject.Find("3rd fianl Suv");
			CarDriver c = player.GetComponent<CarDriver>();
			
			PlayerPrefs.SetInt ("totalDaimand",coin+ c.countDaimond);
		}
		else if(selectedCar == 3){
			
			GameObject player = GameObject.Find("car 4 final");
			CarDriver c = player.GetComponent<CarDriver>();
			
			PlayerPrefs.SetInt ("totalDaimand",coin+ c.countDaimond);
			
			
			
		}
		else if(selectedCar == 4){
			
			GameObject player = GameObject.Find("car 5 suv final");
			CarDriver c = player.GetComponent<CarDriver>();
			
			PlayerPrefs.SetInt ("totalDaimand",coin+ c.countDaimond);
			
			
			
		}
		else {
			GameObject player = GameObject.Find("car Suv final 6");
			CarDriver c = player.GetComponent<CarDriver>();
			
			
			PlayerPrefs.SetInt ("totalDaimand",coin+ c.countDaimond);
			
			
		}
		
		
		
	}


}
